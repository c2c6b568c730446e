/*
 * Drives a player character from an on-screen joystick GUITexture, using touches on Android and
 * iPhone and the left mouse button elsewhere. Each frame Update decides whether the stick is held.
 * moveJoyStick turns the pointer into a clamped offset, a speed tier and a walk clip, and
 * moveHorseWithRotation turns the player and moves its CharacterController. Releasing the stick
 * resets it and advances the idle clip cycle.
 */
using UnityEngine;

public class PlayerJoyStickMouse : MonoBehaviour {
	public Transform player;
	
	bool rot = true;
	float speed = 3f;
	public float playerSpeed = 0.5f;
	public bool isMovingBackWard;
	public GameObject MainCamera;
	
	Vector3 joystickOriginalPos;
	Vector3 joyDelta;
	Transform joyTrans;
	bool isJoyStickTouched;
	public float maxJoyDelta = 0.05f;
	float distanceSpeed;
	int animIndex = 3;
	string[] AnimationClipsIdle;
	string[] AnimationClipsWalk;
	Vector3 TouchPosition;
	CharacterController controller;
	int fingerId = -1;
	bool isAnimation = true;
	bool isHowl;
	MusicSoundState MSState;
	// Use this for initialization
	void Start () {
		MSState = GameObject.Find("HUDCamera").GetComponent<MusicSoundState>();
		joyTrans = transform;
		joystickOriginalPos = transform.position;
		AnimationClipsIdle = new string[] { "idle1", "idle2", "idle1", "idle2", "idle1", "idle2" };
		AnimationClipsWalk = new string[] { "run", "walk", "walk" };
	
		controller = player.GetComponent<CharacterController>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(isHowl && !player.animation.IsPlaying("howl")){
			isHowl = false;
			runIdleAnim();
		}
		if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
		{
			// Touch state is rebuilt every frame. The first touch that hits the texture claims the
			// stick, and that finger keeps it wherever it moves.
			isJoyStickTouched = false;
			
			for(int i = 0; i < Input.touchCount; ++i) {
				
				if (guiTexture != null)
				{
					// Once one touch has claimed the stick this frame, later touches are ignored,
					// even the owner's. So another finger hitting the texture earlier in the list
					// takes over both fingerId and TouchPosition.
					if ((guiTexture.HitTest(Input.GetTouch(i).position) || Input.GetTouch(i).fingerId == fingerId) && !isJoyStickTouched)
					{
						TouchPosition = Input.GetTouch(i).position;
						isJoyStickTouched = true;
						fingerId = Input.GetTouch(i).fingerId;
					}
				}
				
				// An Ended phase releases the stick only for the finger that owns it; other
				// fingers lifting leave it held.
				if(Input.GetTouch(i).phase == TouchPhase.Ended)
				{	
					if (Input.GetTouch(i).fingerId == fingerId)
					{
						isJoyStickTouched = false;
						joyTrans.position = joystickOriginalPos;
						fingerId = -1;
						StaticVariables.isHorseMoving = false;
						runIdleAnim();
					}
				}
			}
		}
		else
		{
			// On desktop, the held state lasts across frames from a press over the texture until
			// the button is released anywhere.
			if (Input.GetMouseButtonDown(0))
			{
				if (guiTexture != null)
				{
					if (guiTexture.HitTest(Input.mousePosition))
					{
						isJoyStickTouched = true;	
					}
				}
			}
			else if (Input.GetMouseButtonUp(0))
			{
				isJoyStickTouched = false;
				joyTrans.position = joystickOriginalPos;
				StaticVariables.isHorseMoving = false;
				
				runIdleAnim();
			}	
		}
		
		if (isJoyStickTouched)
		{
			if (Input.mousePosition.x < Screen.width)
			{
				joyTrans.position = moveJoyStick();
				moveHorseWithRotation();
			}
			else
			{
				isJoyStickTouched = false;
				joyTrans.position = joystickOriginalPos;
				runIdleAnim();
			}
		}
	}
	
	Vector3 moveJoyStick()
	{
		// Desktop reads the live mouse position, while mobile uses the touch position stored in
		// Update; both are divided into 0 to 1 screen units.
		float xPos = Input.mousePosition.x / Screen.width;
		float yPos = Input.mousePosition.y / Screen.height;
		
		if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
		{
			xPos = TouchPosition.x / Screen.width;
			yPos = TouchPosition.y / Screen.height;
		}
		
		// On 800x480 with origin (0.1,0.1), a pointer at (400,240) gives offset (0.4,0.4), cut to
		// length 0.05.
		Vector3 clampedPos = Vector3.ClampMagnitude(new Vector3(xPos - joystickOriginalPos.x, yPos - joystickOriginalPos.y, 0), maxJoyDelta) + joystickOriginalPos;
		joyDelta = new Vector3(-1 * (clampedPos.y - joystickOriginalPos.y), 0, ( clampedPos.x - joystickOriginalPos.x));
		distanceSpeed = Vector3.Distance(clampedPos, joystickOriginalPos);
		
		// Uses the previous frame's stick position. Backward is set only below the origin with x
		// strictly between 0.12 and 0.15, and cleared only at or above the origin's height.
		if(joyTrans.position.y < joystickOriginalPos.y)
		{
			if(joyTrans.position.x > 0.12f)
			{
				if(joyTrans.position.x < 0.15f)
				{
					isMovingBackWard = true;
				}
			}
		}
		else
		{
			isMovingBackWard = false;
		}
		
		// Below 0.04 walks at speed 0.5, 0.04 to 0.07 runs at 1.5, and above 0.07 runs at 3; with
		// the default limit of 0.05 the top tier is out of reach.
		if (distanceSpeed < 0.04f)
		{
			speed = 0.5f;
			runWalkAnim(1);
		}
		else if(distanceSpeed >= 0.04f && distanceSpeed <= 0.07f)
		{
			speed = 1.5f;
			runWalkAnim(0);
		}
		else if(distanceSpeed > 0.07f)
		{
			speed = 3;
			runWalkAnim(0);
		}
		
		return clampedPos;
	}
	
	public void runIdleAnim()
	{
		if (!isAnimation)
		{
			return;
		}
		
		if( !StaticVariables.isHorseAnimatingJumporRearUp && !StaticVariables.isHorseDead)
		{
			if(animIndex == 2 &&  !isHowl){
				isHowl = true;
				MSState.AudioCheckSound(1);
			}
			// Starting from index 3, the cycle runs 3,4,5,1,2 and repeats. Reaching 2 also plays
			// sound 1, once, until Update sees no howl clip playing.
			player.animation.Play(AnimationClipsIdle[animIndex]);
			animIndex++;
			if(animIndex > 5)
			{
				animIndex = 1;
			}
		}
	}
	public void runWalkAnim(int animIndexX)
	{
		if(!StaticVariables.isHorseAnimatingJumporRearUp && !StaticVariables.isHorseDead)
		{
			player.animation.Play(AnimationClipsWalk[animIndexX]);
		}
	}
	
	
	public void moveHorseWithRotation()
	{
		if(!StaticVariables.isStandAnimRunning && !StaticVariables.isHorseDead)
		{
			{
				player.Rotate(player.up * joyDelta.z * speed * 50);
				
				if(isMovingBackWard)
				{
					// Backward moves at a fixed 20 units per second with a negative z scale.
					// Forward scales by playerSpeed and the tier, e.g. 0.5*3 = 1.5 units per
					// second.
					controller.Move(player.TransformDirection(Vector3.forward * Time.deltaTime * 20 * (-1)));
					player.localScale = new Vector3(9.555258f, 9.555258f, -9.555258f);
					print("in If");
				}
				else
				{	
					player.localScale = new Vector3(9.555258f, 9.555258f ,9.555258f);
					controller.Move(player.TransformDirection(Vector3.forward * Time.deltaTime * playerSpeed * speed));
					print("in Else");
				}
			}
			
			// Set only when the guard allowed movement.
			StaticVariables.isHorseMoving = true;
		}
	}
	
	void setAnimationState(bool animationState)
	{
		isAnimation = animationState;
	}
	
	
}
