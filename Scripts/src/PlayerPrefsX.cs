/*
 * A component with no fields and an empty Main method.
 */
using UnityEngine;

[System.Serializable]
public class PlayerPrefsX : MonoBehaviour
	{
	
	public void Main()
		{
		}
}
