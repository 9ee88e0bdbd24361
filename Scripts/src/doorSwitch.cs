/*
 * When the object named ball enters, hides the scene's door and the assigned laser, playing the
 * open sound the first time; afterwards it reacts again only if canReEnter is set.
 */
using UnityEngine;

[System.Serializable]
public class doorSwitch : MonoBehaviour
	{
	private GameObject doorToOpen;
	public GameObject laserObject;
	public bool canReEnter;
	public bool soundPlayed;
	public static AudioClip doorOpenSound;
	private GameObject ballObj;

	public void Start()
		{
		doorToOpen = GameObject.Find("door");
		ballObj = GameObject.Find("ball");
		}

	public void OnTriggerEnter(Collider collision)
		{
		if (collision.gameObject != ballObj || (soundPlayed && !canReEnter))
			return;
		doorToOpen.active = false;
		laserObject.active = false;
		if (!soundPlayed && mainMenu.soundFxEnabled)
			AudioSource.PlayClipAtPoint(doorOpenSound, transform.position);
		soundPlayed = true;
		}
		
	public void Main()
		{
		}
}
