/*
 * Rescales this object's GUITexture pixel inset once at start, from an 800x480 layout to the
 * current screen.
 */
using UnityEngine;

public class MultiResolutionObject : MonoBehaviour 
{
	GUITexture texture;
	
	void Start () 
	{		
		texture = transform.GetComponent<GUITexture>();

		texture.pixelInset = new Rect(Utils.getX(texture.pixelInset.x), Utils.getY(texture.pixelInset.y),Utils.getX(texture.pixelInset.width),Utils.getY(texture.pixelInset.height));

	}
}
