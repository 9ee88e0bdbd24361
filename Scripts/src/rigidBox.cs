/*
 * Pushes this rigidbody by raw tilt times 10 each physics step, ignoring the ball's calibration
 * and sensitivity.
 */
using UnityEngine;

[System.Serializable]
public class rigidBox : MonoBehaviour
	{
	private Rigidbody thisRigidbody;
	
	public void Start()
		{
		thisRigidbody = GetComponent<Rigidbody>();
		}

	public void FixedUpdate()
		{
		thisRigidbody.AddForce(new Vector3(iPhoneInput.acceleration.x, 0, iPhoneInput.acceleration.y) * 10);
		}

	public void Main()
		{
		}
}
