using UnityEngine;

[System.Serializable]
public class laserDoorClose : MonoBehaviour
	{
	private GameObject doorToClose;
	public GameObject laserObject;
	/// <summary>
	/// Static so every door shares one clip.
	/// </summary>
	public static AudioClip doorCloseSound;
	private GameObject ballObj;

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
