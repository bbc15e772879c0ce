/// <summary>
/// Every Update asks Unity to destroy this game object four seconds later.
/// </summary>
[System.Serializable]
public class DestroyZombieNewDeath : UnityEngine.MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		Destroy(gameObject, 4);
	}

	public virtual void Main()
	{
	}

	public DestroyZombieNewDeath()
	{
	}
}
