/*
 * Turns a sprite into a button that works with the mouse or with touch. Each frame, Update casts a
 * ray from the pointer through the camera. A press on this object's own collider shrinks it with
 * an elastic iTween scale and shows the pressed sprite. On release, the size and sprite return to
 * normal. If the release ray still hits the pressed collider, TouchDown_Click_Event fires and a
 * click sound plays. Start first adapts the scale and x position to the screen ratio, then stores
 * the result as the rest size that every release tween returns to.
 */
using UnityEngine;
using System;


/// <summary>
/// Runs in edit mode too, but Start rescales and repositions the button only at play time, so the
/// editor never saves an adapted transform to be adapted again.
/// </summary>
[ExecuteInEditMode]
public class DialogButton : MonoBehaviour {
	
		/// <summary>
		/// texture1 is the normal sprite and texture2 the pressed one. They are applied only when
		/// hasTexture is set.
		/// </summary>
		public Sprite texture1;
		public Sprite texture2;
		private bool isActive=true;
		private bool isTouchDown;
		/// <summary>
		/// These offsets are taken off the rest scale while the button is pressed. With a rest
		/// scale of 1.0 and offsets of 0.1, the press tweens to 0.9 and the release tweens back to
		/// 1.0.
		/// </summary>
		public float offsetX=0.1f;
		public float offsetY=0.1f;
		public bool hasTexture;
		/// <summary>
		/// While disabled, press and release are still tracked and the click event still fires, but
		/// the shrink and the sprite swap are skipped.
		/// </summary>
		private bool disabled;
		private SpriteRenderer render;
		/// <summary>
		/// Subscribers receive this button's GameObject. The event fires only when the release
		/// lands on the same collider that was pressed.
		/// </summary>
		public event Action<GameObject> TouchDown_Click_Event;
		public Camera cam;
	
		/// <summary>
		/// Holds this transform from a press that hit the button until the release. While it is
		/// null, move and release input is ignored.
		/// </summary>
		private Transform selected;
		private float restScaleX,restScaleY;
		public int Tagging;
		public AudioClip buttonSound;
	//-----------------------------------------calculating------------------------------------------------------
	public bool MultiresPosition=true;
	public bool MultiresScale=true;
	public bool maintainAspectRation=true;
	
	/// <summary>
	/// This is the reference resolution that the scale and position factors in makeMultiresolution
	/// compare against.
	/// </summary>
	public int DefaultScreenWidth=1024;
	public int DefaultScreenHeight=768;
	//------------------------------------------------------------------------------------------------
	void Start()
	{
		// With no camera assigned, the button uses the camera on the object tagged "HUDCamera".
		if(cam==null)
		{
		cam = GameObject.FindGameObjectWithTag("HUDCamera").GetComponent<Camera>();
		}
		// Picks which adaptations to apply. When both flags are off, makeMultiresolution is not
		// called.
		if(MultiresScale && MultiresPosition)
		{
			makeMultiresolution(true,true);
		}
		else if(MultiresPosition)
		{
			makeMultiresolution(false,true);
		}
		else if(MultiresScale)
		{
			makeMultiresolution(true,false);
		}
		
		// Read after makeMultiresolution, so every tween returns to the adapted size and not the
		// authored one.
		restScaleX = transform.localScale.x;
		restScaleY = transform.localScale.y;
		
		// Normal and Selected use this renderer, so they need Start to have run first.
		render = GetComponent<SpriteRenderer>();
	}
	
	public void SetActive(bool s)
	{
		isActive=s;
	}
	
	public bool GetActive()
	{
		return isActive;
	}
	
	public void SetDisable(bool s)
	{
		disabled=s;
	}
	
	public bool isDisabled()
	{
		return disabled;
	}
	
	public void Normal()
	{
		if( hasTexture )
		{
			render.sprite = texture1;
		}
	}
	
	public void Selected()
	{
		if( hasTexture )
		{
			render.sprite = texture2;
		}
	}
	//-----------------------------------------------------------------------------------------
	void Update()
	{
		if(isActive)
		{
			
			Ray ray;
			RaycastHit hit;
			ray = cam.ScreenPointToRay(Input.mousePosition);
			
			Vector2 p=new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
			// On Android each touch is checked in turn. On every other platform the mouse path
			// below is used.
			if(Application.platform==RuntimePlatform.Android)
			{	
				for(int i=0;i<Input.touchCount;i++)
				{
					Touch t=Input.GetTouch(i);
					ray = cam.ScreenPointToRay(new Vector3(t.position.x, t.position.y, 0.0f));
					
					// A press counts only in the Began phase, and only when the ray hits this
					// object's own collider within 100 units.
					if( t.phase == TouchPhase.Began && Physics.Raycast(ray,out hit,100) && hit.collider.transform == transform)
					{	
						selected = transform;
						isTouchDown = true;
					
						if( !disabled )
						{
							if( hasTexture )
							{	
								render.sprite = texture2;
							}
							iTween.ScaleTo (gameObject, iTween.Hash ("x", restScaleX-offsetX, "y", restScaleY-offsetY, "time", 0.4f, "easetype", iTween.EaseType.easeOutElastic));
						}
					}
					
					
					// While the finger stays on the pressed collider, the pressed look is applied
					// again. Sliding off changes nothing, so the button stays shrunk until
					// release.
					if( t.phase == TouchPhase.Moved && selected && !disabled )
					{	
						if(Physics.Raycast(ray,out hit,100) && selected == hit.collider.transform)
						{
						
							if( isTouchDown )
							{
								if( hasTexture )
								{
									render.sprite = texture2;
								}
								iTween.ScaleTo (gameObject, iTween.Hash ("x", restScaleX-offsetX, "y", restScaleY-offsetY, "time", 0.4f, "easetype", iTween.EaseType.easeOutElastic));
							}
							else
							{
								iTween.ScaleTo (gameObject, iTween.Hash ("x", restScaleX, "y", restScaleY, "time", 0.4f, "easetype", iTween.EaseType.easeOutElastic));
							}
						}
					}
					else if( t.phase == TouchPhase.Ended && selected) 
					{	
						// The size and sprite are restored on release even if the finger ended off
						// the button.
						if( isTouchDown )
						{
							isTouchDown = false;
							
							if( !disabled )
							{
								iTween.ScaleTo (gameObject, iTween.Hash ("x", restScaleX, "y", restScaleY, "time", 0.4f, "easetype", iTween.EaseType.easeOutElastic));
								if( hasTexture )
								{	
									render.sprite = texture1;
								}
							}
						}
						
						// Releasing over a different collider, or over nothing, cancels the click.
						// The sound plays only when the "sound" preference is 0, and it needs an
						// AudioSource on this object.
						if( Physics.Raycast(ray,out hit,100) && TouchDown_Click_Event != null  && selected == hit.collider.transform) 
						{
							TouchDown_Click_Event(gameObject);
							if(PlayerPrefs.GetInt("sound") == 0)
							{
								GetComponent<AudioSource>().PlayOneShot(buttonSound);
							}
						}
						
						// Clearing this ends the press, so later Moved or Ended touches do nothing
						// until a new Began hits the button.
						selected = null;
					}
				}
			}
			else
			{
				
				// The mouse path follows the same press, hold and release steps as the touch path.
				if( Input.GetMouseButtonDown(0) && Physics.Raycast(ray,out hit,100) && hit.collider.transform == transform)
				{
					selected = transform;
					isTouchDown = true;
					
					if( !disabled )
					{
						if( hasTexture )
						{	
							render.sprite = texture2;
						}
						iTween.ScaleTo (gameObject, iTween.Hash ("x", restScaleX-offsetX, "y", restScaleY-offsetY, "time", 0.4f, "easetype", iTween.EaseType.easeOutElastic));
					}
				}
						
				// GetMouseButton is also true in the frame the button goes down, so the pressed
				// tween restarts in that frame and in every frame the pointer stays over the
				// object.
				if( Input.GetMouseButton(0) && selected && !disabled )
				{	
					
					if(Physics.Raycast(ray,out hit,100) && selected == hit.collider.transform)
					{
						
						if( isTouchDown )
						{
							if( hasTexture )
							{
								render.sprite = texture2;
							}
							iTween.ScaleTo (gameObject, iTween.Hash ("x", restScaleX-offsetX, "y", restScaleY-offsetY, "time", 0.4f, "easetype", iTween.EaseType.easeOutElastic));
						}
						else
						{
							iTween.ScaleTo (gameObject, iTween.Hash ("x", restScaleX, "y", restScaleY, "time", 0.4f, "easetype", iTween.EaseType.easeOutElastic));
						}
					}
				}
				else if( Input.GetMouseButtonUp(0) && selected) 
				{	
					if( isTouchDown )
					{
						isTouchDown = false;
							
						if( !disabled )
						{
							iTween.ScaleTo (gameObject, iTween.Hash ("x", restScaleX, "y", restScaleY, "time", 0.4f, "easetype", iTween.EaseType.easeOutElastic));
							if( hasTexture )
							{	
								render.sprite = texture1;
							}
						}
					}
						
					// The click rules here match the touch path: same collider on release, a
					// subscriber present, and the "sound" preference at 0.
					if( Physics.Raycast(ray,out hit,100) && TouchDown_Click_Event != null  && selected == hit.collider.transform) 
					{
						TouchDown_Click_Event(gameObject);
						if(PlayerPrefs.GetInt("sound") == 0)
						{
							GetComponent<AudioSource>().PlayOneShot(buttonSound);
						}
					}
						
					selected = null;
				}
			}
		}
	}
	//--------------Rectangle for touch based on sprite rectangle-------------
	
	Rect createRect () 
	{
		return new Rect(cam.WorldToScreenPoint(transform.position).x - Utils.getX(render.sprite.rect.width) / 2,
						Screen.height - cam.WorldToScreenPoint(transform.position).y - Utils.getY(render.sprite.rect.height) / 2,
						Utils.getX(render.sprite.textureRect.width), 
						Utils.getY(render.sprite.textureRect.height));
	}
	
	//---------------------------------------Calculating--------------------------------
	
    public void makeMultiresolution(bool MultiresScale,bool MultiresPosition)
    {
		if (!Application.isPlaying)
		{
			return;
		}
		float screen_width = Screen.width;
        float screen_height = Screen.height;

        float original_scaleX = transform.localScale.x;
        float original_scaleY = transform.localScale.y;

        if (MultiresScale)
        {

            // Factor = (768/1024) × (screen width/screen height). At 1024×768 it is 1. At 1280×720
            // it is 0.75 × 1.778 ≈ 1.333, so an x scale of 1 becomes about 1.333.
            float scale_x_landscape = original_scaleX * DefaultScreenHeight / DefaultScreenWidth * screen_width / screen_height;
            float scale_xy_landscape = original_scaleY * DefaultScreenHeight / DefaultScreenWidth * screen_width / screen_height;

            // Without aspect keeping, only x is stretched. With it, y is scaled by the same
            // factor, so the sprite keeps its shape.
            if (!maintainAspectRation)
            {
                transform.localScale = new Vector3(scale_x_landscape, transform.localScale.y, transform.localScale.z);
            }
            else
            {
                transform.localScale = new Vector3(scale_x_landscape, scale_xy_landscape, transform.localScale.z);
            }
           
        }

        if (MultiresPosition)
        {
           // Only x is moved, by the same factor as the scale, so buttons spread wider on wider
           // screens. y is left as it is.
           float position_x = transform.localPosition.x * DefaultScreenHeight / DefaultScreenWidth * screen_width / screen_height;
           transform.localPosition = new Vector3(position_x, transform.localPosition.y, transform.localPosition.z);

		}

    }
}
