using UnityEngine;

[System.Serializable]
public class rigidBox : MonoBehaviour
	{
	private Rigidbody thisRigidbody;
	
	public void Start()
		{
		}

	/// <summary>
	/// Runs at the fixed physics rate, matching rigidbody simulation.
	/// </summary>
	public void FixedUpdate()
		{
		}

	public void Main()
		{
		}
}
