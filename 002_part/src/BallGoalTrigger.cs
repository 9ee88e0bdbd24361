using UnityEngine;

[System.Serializable]
public class BallGoalTrigger : MonoBehaviour
	{
	/// <summary>
	/// Static count shared by all goal triggers; it persists across scene loads unless reset.
	/// </summary>
	public static int ballsEntered;
	private bool entered;
	private GameObject doorObject;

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
