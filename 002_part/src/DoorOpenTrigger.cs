using UnityEngine;

[System.Serializable]
public class DoorOpenTrigger : MonoBehaviour
	{
	/// <summary>
	/// Assigned in the Inspector; this trigger opens that door.
	/// </summary>
	public GameObject doorToOpen;

	public void OnTriggerEnter(Collider collision) 
		{
		}
		
	public void Main()
		{
		}
}
