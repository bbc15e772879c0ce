/// <summary>
/// Writes a fixed line to the log on every call to OnUpdate.
/// </summary>
[System.Serializable]
public class PrintJanOnUpdate : UnityEngine.MonoBehaviour
{
	public virtual void OnUpdate()
	{
		print("jan");
	}

	public virtual void Main()
	{
	}

	public PrintJanOnUpdate()
	{
	}
}
