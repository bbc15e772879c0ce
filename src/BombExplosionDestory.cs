/// <summary>
/// Every Update asks Unity to destroy this game object five seconds later.
/// </summary>
[System.Serializable]
public class BombExplosionDestory : UnityEngine.MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		Destroy(gameObject, 5);
	}

	public virtual void Main()
	{
	}

	public BombExplosionDestory()
	{
	}
}
