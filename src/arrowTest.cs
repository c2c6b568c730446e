/*
 * Draws a 50-pixel arrow for goTarget at its Camera.main screen position, pushed to the edge when
 * off screen and rotated by angle.
 */
using UnityEngine;

public class arrowTest : MonoBehaviour 
{

	public Transform goTarget ;
	public Texture targetArrow;

	private Vector2 pivot;
	private Vector3 screenPos;
	public float angle;

	void OnGUI()
	{
		if(goTarget.gameObject != null)
		{
			screenPos = Camera.main.WorldToScreenPoint(goTarget.position);
			
			if(screenPos.x < 0)
			{
				screenPos.x = 0;
				angle = 180;
			}
			else if(screenPos.x > Screen.width)
			{
				screenPos.x = Screen.width-50;
				angle = 0;
			}
			else if(screenPos.y < 0)
			{
				screenPos.y = 50;
			}
			else if(screenPos.y > Screen.height)
			{
				screenPos.y = Screen.height;
			}
			
			// True for any x except exactly half the width, so y is nearly always set to the top
			// edge.
			if(screenPos.x < Screen.width/2f || screenPos.x > Screen.width/2f)
			{
				print("Y Less than 0"+screenPos.y);
				
				screenPos.y = Screen.height;
			}

			Rect rect = new Rect(screenPos.x, Screen.height-screenPos.y, 50, 50);
			pivot = new Vector2(rect.xMin + rect.width * 0.5f, rect.yMin + rect.height * 0.5f);
			// angle changes only when x is off screen; otherwise it keeps its last value.
			GUIUtility.RotateAroundPivot(angle, pivot);
			GUI.DrawTexture(rect, targetArrow);
		}
	}

	void Update () 
	{
		
	}
}
