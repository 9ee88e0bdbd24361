using UnityEngine;

[System.Serializable]
public class checkpoint : MonoBehaviour
	{
	//On trigger enter keep a track for checkpoints
	public void OnTriggerEnter(Collider collision)
		{
		if (collision.gameObject.tag == "ball")
			PlayerPrefs.SetString("checkpoint", gameObject.name);
		}
		
	public void Main()
		{
		}
}
