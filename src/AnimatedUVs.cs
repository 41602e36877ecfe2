/*
 * Scrolls a material's texture offset at uvAnimationRate units per second, and runs only while the
 * renderer is visible, since Start disables it and the visibility callbacks toggle it.
 */
using UnityEngine;

public class AnimatedUVs : MonoBehaviour {

	public int materialIndex = 0;
	public Vector2 uvAnimationRate = new Vector2( 1.0f, 0.0f );
	public string textureName = "_MainTex";
	
	Vector2 uvOffset = Vector2.zero;
	
	void Start(){
		enabled = false;
	}
	
	void LateUpdate() 
	{
		// The offset keeps growing without wrapping; at the default rate of (1, 0) it rises by 1
		// each second.
		uvOffset += ( uvAnimationRate * Time.deltaTime );
		
		if (GetComponent<Renderer>().enabled)
		{
			GetComponent<Renderer>().materials[ materialIndex ].SetTextureOffset( textureName, uvOffset );
		}
	}
	void OnBecameVisible(){
		enabled = true;
	}
	void OnBecameInvisible(){
		enabled = false;
	}
}
