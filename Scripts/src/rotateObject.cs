/*
 * Spins the object about its Y axis, one turn every four seconds.
 */
using UnityEngine;

[System.Serializable]
public class rotateObject : MonoBehaviour
	{
	public void Update()
		{
		transform.Rotate(0, 90 * Time.deltaTime, 0);
		}

	public void Main()
		{
		}
}
