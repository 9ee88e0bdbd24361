/*
 * Hides the assigned door whenever any object tagged ball enters this trigger.
 */
using UnityEngine;

[System.Serializable]
public class DoorOpenTrigger : MonoBehaviour
	{
	public GameObject doorToOpen;

	public void OnTriggerEnter(Collider collision) 
		{
		if (collision.gameObject.tag == "ball")
			doorToOpen.active = false;
		}
		
	public void Main()
		{
		}
}
