/*
 * Slides the main texture horizontally by 0.1 per second, one full texture width every ten
 * seconds.
 */
using UnityEngine;

[System.Serializable]
public class scrollTexture : MonoBehaviour
	{
	public void Update()
		{
		GetComponent<Renderer>().material.mainTextureOffset = new Vector2(Time.time * 0.1f, 0);
		}
		
	public void Main()
		{
		}
}
