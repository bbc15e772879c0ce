/// <summary>
/// An empty component: it has no fields, and every method body is empty.
/// </summary>
[System.Serializable]
public class GrnadeCollision : UnityEngine.MonoBehaviour
{
	public virtual void Main()
	{
	}
	public GrnadeCollision()
	{
	}
}
