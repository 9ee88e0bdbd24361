/*
 * Opens the scene's door once a ball-tagged object has entered every goal trigger in the scene,
 * and each goal counts only its first entry.
 */
using UnityEngine;

[System.Serializable]
public class BallGoalTrigger : MonoBehaviour
	{
	public static int ballsEntered;
	private bool entered;
	private GameObject doorObject;

	public void Start()
		{
		ballsEntered = 0;
		doorObject = GameObject.Find("door");
		}

	public void OnTriggerEnter(Collider collision) 
		{
		if (entered || collision.gameObject.tag != "ball")
			return;
		entered = true;
		ballsEntered++;
		if (ballsEntered == FindObjectsOfType(typeof(BallGoalTrigger)).Length)
			doorObject.active = false;
		}

	public void Main()
		{
		}
}
