/*
 * Draws a 30-pixel marker for the object it sits on. When the object is in front of cam and on
 * screen, the marker goes over its screen position; otherwise it is pinned near the screen edge in
 * the object's direction. Nothing is drawn while camObject is inactive or after an animalCollided
 * message passes true.
 */
using UnityEngine;

public class AnimalPointer : MonoBehaviour 
{
	public Texture targetArrow;
	public Camera cam;
	public GameObject camObject;
	public float angle;
	private Vector2 pivot;
	private Vector3 screenPos;
	private bool collisionCheck;
	private Rect rect2;
	private Rect rect;
	
	// Use this for initialization
	void Start () 
	{
		
	}
	
	void OnGUI()
	{
		if(camObject.activeSelf == false)
		{
			return;
		}
		
		if(collisionCheck == true)
		{
			return;
		}
		
		if(gameObject != null)
		{
			
			screenPos = cam.WorldToScreenPoint(gameObject.transform.position);
			
			if(screenPos.z > 0 && screenPos.x > 0 && screenPos.x < Screen.width &&
			   screenPos.y > 0 && screenPos.y < Screen.height)
			{
				// GUI y grows downward, so screen y is flipped, and subtracting 50 lifts the
				// marker above the object.
				rect = new Rect(screenPos.x, Screen.height-screenPos.y-50, 30, 30);
				pivot = new Vector2(rect.xMin + rect.width * 0.5f, rect.yMin + rect.height * 0.5f);
				GUI.DrawTexture(rect, targetArrow);
				
			}
			
			else
			{
				if(screenPos.z < 0) {
					// Points behind the camera project mirrored, so negating them keeps the marker
					// on the correct side.
					screenPos *= -1;
				}
				
				Vector3 screenMiddle = new Vector3(Screen.width, Screen.height, 0) / 2;
				screenPos -= screenMiddle;
				
				float angle = Mathf.Atan2(screenPos.y, screenPos.x);
				// Rotating by 90 degrees swaps roles, so below the negated sin gives x and cos gives y.
				angle -= 90 * Mathf.Deg2Rad;
				
				float cos = Mathf.Cos(angle);
				float sin = -Mathf.Sin(angle);
				
				screenPos = screenMiddle + new Vector3(sin * 150, cos * 150, 0);
				
				// m is the slope of the direction. The point goes on the top or bottom of a box at
				// 90% of the half-screen, and moves to a side of that box if it would pass it.
				float m = cos / sin;
				
				Vector3 sMiddle = screenMiddle*0.9f;
				if(cos > 0)
				{
					screenPos = new Vector3(sMiddle.y/m, sMiddle.y, 0);
				}
				else
				{
					screenPos = new Vector3(-sMiddle.y/m, -sMiddle.y, 0);
				}
				
				if(screenPos.x > sMiddle.x) {
					screenPos = new Vector3(sMiddle.x, sMiddle.x*m, 0);
				}
				else if(screenPos.x < -sMiddle.x) {
					screenPos = new Vector3(-sMiddle.x,-sMiddle.x*m, 0);
				}
				
				screenPos += screenMiddle;
				
				rect2 = new Rect(screenPos.x, Screen.height-screenPos.y, 30, 30);
				pivot = new Vector2(rect2.xMin + rect2.width * 0.5f, rect2.yMin + rect2.height * 0.5f);	
				GUI.DrawTexture(rect2, targetArrow);
			}
		}
	}
	
	private void animalCollided(bool collided)
	{
		collisionCheck = collided;
	}
}
