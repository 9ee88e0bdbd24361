/*
 * Each physics step pushes any rigidbody inside the trigger directly away from the fan's centre
 * with force 20.
 */
using UnityEngine;

[System.Serializable]
public class fanTrigger : MonoBehaviour
	{
	//Called directly from fan trigger
	public void OnTriggerStay(Collider collider)
		{
		collider.GetComponent<Rigidbody>().AddForce((collider.transform.position - transform.position).normalized * 20);
		}
		
	public void Main()
		{
		}
}
