/*
 * Whenever the object named ball enters, reactivates the scene's door and the assigned laser and
 * plays the close sound if effects are on, reversing what doorSwitch does to the door.
 */
using UnityEngine;

[System.Serializable]
public class laserDoorClose : MonoBehaviour
	{
	private GameObject doorToClose;
	public GameObject laserObject;
	public static AudioClip doorCloseSound;
	private GameObject ballObj;

	public void Start()
		{
		doorToClose = GameObject.Find("door");
		ballObj = GameObject.Find("ball");
		}

	public void OnTriggerEnter(Collider collision)
		{
		if (collision.gameObject != ballObj)
			return;
		doorToClose.active = true;
		laserObject.active = true;
		if (mainMenu.soundFxEnabled)
			AudioSource.PlayClipAtPoint(doorCloseSound, transform.position);
		}

	public void Main()
		{
		}
}
