/*
 * Holds the object on terrain by casting down from range units above it against layer 8 only. A
 * Terrain hit snaps it to the ground, and no hit within range plus 0.5 lets it fall at speed units
 * per second.
 */
using UnityEngine;

public class GravityScript : MonoBehaviour 
{
	public float range = 10;
	private float speed = 15;
	
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		RaycastHit hit;
		int layerMask = 1<<8;
		
		Vector3 rayStart = new Vector3(transform.position.x,transform.position.y + range, transform.position.z);
		
		if (Physics.Raycast (rayStart, transform.TransformDirection (Vector3.down), out hit, range, layerMask)) 
		{
			if(hit.transform.tag == "Terrain")
			{
				
				float groundY = rayStart.y - hit.distance;
				transform.position = new Vector3(transform.position.x, groundY,  transform.position.z);
				// A hit nearer than range minus 0.5 lifts it one more unit.
				if(hit.distance < range-0.5)
				{
					transform.Translate(Vector3.up);
				}
			}
			
		} 
		else
		{
			if (!Physics.Raycast (rayStart, transform.TransformDirection (Vector3.down), out hit, range+0.5f, layerMask)) 
			{
				transform.Translate(Vector3.down*speed*Time.deltaTime);
				
			}
			
		}
	}
}
