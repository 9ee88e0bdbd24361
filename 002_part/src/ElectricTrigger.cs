using UnityEngine;

[System.Serializable]
public class ElectricTrigger : MonoBehaviour
	{
	/// <summary>
	/// Static, so the count is shared by every trigger in the scene and must be reset between
	/// levels.
	/// </summary>
	public static int triggersEntered;
	/// <summary>
	/// Per-instance flag so one trigger counts toward the total only once.
	/// </summary>
	private bool entered;
	private GameObject electricObject;
	private GameObject ballObj;
	
	public void Start()
		{
		}

	public void OnTriggerEnter(Collider collision) 
		{
		}
		
	public void Main()
		{
		}
}
