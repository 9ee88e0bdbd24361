/*
 * Disables the object named electric once the object named ball has entered every electric trigger
 * in the scene. triggersEntered is shared by all instances, and each instance adds to it only
 * once.
 */
using UnityEngine;

[System.Serializable]
public class ElectricTrigger : MonoBehaviour
	{
	public static int triggersEntered;
	private bool entered;
	private GameObject electricObject;
	private GameObject ballObj;
	
	public void Start()
		{
		triggersEntered = 0;
		electricObject = GameObject.Find("electric");
		ballObj = GameObject.Find("ball");
		}

	public void OnTriggerEnter(Collider collision) 
		{
		if (entered || collision.gameObject != ballObj)
			return;
		entered = true;
		triggersEntered++;
		if (triggersEntered == FindObjectsOfType(typeof(ElectricTrigger)).Length)
			electricObject.active = false;
		}
		
	public void Main()
		{
		}
}
