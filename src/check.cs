/// <summary>
/// An empty component: it has no fields, and every method body is empty.
/// </summary>
[System.Serializable]
public class check : UnityEngine.MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}

	public check()
	{
	}
}
