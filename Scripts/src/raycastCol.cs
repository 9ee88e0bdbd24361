/*
 * Holds a layer mask setting; the component has no behaviour of its own.
 */
using UnityEngine;

[System.Serializable]
public class raycastCol : MonoBehaviour
	{
	public LayerMask layerMask;
	
	public void Main()
		{
		}
}
