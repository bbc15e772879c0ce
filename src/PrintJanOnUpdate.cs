/// <summary>
/// Writes a fixed line to the log on every call to Update, once a frame.
/// </summary>
[System.Serializable]
public class PrintJanOnUpdate : UnityEngine.MonoBehaviour
{
	public virtual void Update()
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
