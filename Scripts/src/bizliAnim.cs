/*
 * Cycles the renderer through the textures ballScript.Awake loads, five seconds each; at 12 s the
 * index is (12/5) % 2 = 0.
 */
using UnityEngine;

[System.Serializable]
public class bizliAnim : MonoBehaviour
	{
	public static Texture[] bizliTex;
	private float changeInterval;

       public bizliAnim(){
               changeInterval = 5f;
       }

	public void Update()
		{
		GetComponent<Renderer>().material.mainTexture = bizliTex[(int)(Time.time / changeInterval) % bizliTex.Length];
		}

	public void Main()
		{
		}
}
