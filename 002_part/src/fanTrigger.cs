using UnityEngine;

[System.Serializable]
public class fanTrigger : MonoBehaviour
	{
	//Called directly from fan trigger
	public void OnTriggerStay(Collider collider)
		{
		}
		
	public void Main()
		{
		}
}
