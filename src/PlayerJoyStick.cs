/*
 * Drives a player character from an on-screen touch joystick drawn by this object's GUITexture.
 * Each frame Update claims or releases a touch by its fingerId. moveJoyStick then turns the touch
 * into a clamped stick offset, a speed tier and a walk clip, and moveHorseWithRotation turns the
 * player and moves its CharacterController. Idle clips cycle through runIdleAnim when the stick is
 * let go, and shared StaticVariables flags gate animation and movement.
 */
using UnityEngine;

public class PlayerJoyStick : MonoBehaviour
{
    public Transform player;
    CharacterController controller;

    bool rot = true;
    float speed = 3f;
    public float playerSpeed = 0.5f;
    public GameObject MainCamera;
    bool isMovingBackWard;

    Vector3 joystickOriginalPos;
    Vector3 joyDelta;
    Transform joyTrans;
    bool isJoyStickTouched;
    public float maxJoyDelta = 0.05f;
    float distanceSpeed;
    int touchToWatch = -1;
    int animIndex = 3;
    string[] AnimationClipsIdle;
    string[] AnimationClipsWalk;
    bool isAnimation = true;
    bool isHowl;
    MusicSoundState MSState;

    void Start()
    {
        MSState = GameObject.Find("HUDCamera").GetComponent<MusicSoundState>();
        joyTrans = transform;
        // Resting position in the same 0 to 1 screen units as the touch, so every stick offset and
        // every release reset is measured from it.
        joystickOriginalPos = transform.position;
        controller = player.gameObject.GetComponent<CharacterController>();

        // Starting from animIndex 3, the idle cycle plays indices 3,4,5,1,2 and repeats, so index
        // 0 is never reached.
        AnimationClipsIdle = new string[] { "idle1", "idle2", "idle1", "idle2", "idle1", "idle2" };
        AnimationClipsWalk = new string[] { "run", "walk", "walk" };
    }

    void Update()
    {
        // Once no clip named howl is playing, the flag clears and the idle cycle advances.
        if(isHowl && !player.animation.IsPlaying("howl")){
            isHowl = false;
            runIdleAnim();
        }
        if (!StaticVariables.game_Pause)
        {
            // A new touch is only looked for while none is tracked. The first touch that hits the
            // joystick texture is remembered by its fingerId; indices shift when other fingers lift.
            if (Input.touchCount > 0 && !isJoyStickTouched)
            {
                for (int i = 0; i < Input.touchCount; i++)
                {
                    if (guiTexture != null)
                    {
                        if (guiTexture.HitTest(Input.GetTouch(i).position))
                        {
                            isJoyStickTouched = true;
                            touchToWatch = Input.GetTouch(i).fingerId;
                            break;
                        }
                    }
                }
            }
            else if (Input.touchCount == 0 && isJoyStickTouched)
            {
                // A release is seen only when every finger is up, so while any other touch remains
                // the stick stays claimed.
                isJoyStickTouched = false;
                joyTrans.position = joystickOriginalPos;
                touchToWatch = -1;
                StaticVariables.isHorseMoving = false;
                runIdleAnim();
                print("JoystickTouch");
            }

            if (isJoyStickTouched)
            {
                if (Input.GetTouch(0).position.x < Screen.width)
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
    }

    Vector3 moveJoyStick()
    {
        // Falls back to touch index 0 when no touch carries the watched fingerId.
        Touch watched = Input.GetTouch(0);
        for (int i = 0; i < Input.touchCount; i++)
        {
            if (Input.GetTouch(i).fingerId == touchToWatch)
            {
                watched = Input.GetTouch(i);
            }
        }
        float xPos = watched.position.x / Screen.width;
        float yPos = watched.position.y / Screen.height;

        // The offset is clamped to maxJoyDelta: with origin (0.1,0.1), a touch at (200,100) on
        // 800x480 gives offset (0.15,0.108), length about 0.185, scaled down to length 0.05.
        Vector3 clampedPos = Vector3.ClampMagnitude(new Vector3(xPos - joystickOriginalPos.x, yPos - joystickOriginalPos.y, 0), maxJoyDelta) + joystickOriginalPos;
        // The vertical offset becomes -x and the horizontal offset becomes z, and only z is read
        // later, as the turn amount.
        joyDelta = new Vector3(-1 * (clampedPos.y - joystickOriginalPos.y), 0, (clampedPos.x - joystickOriginalPos.x));
        distanceSpeed = Vector3.Distance(clampedPos, joystickOriginalPos);

        // Reads the stick position from the previous frame, since the new clamped position is
        // assigned only after this returns. Backward is set only below the origin with x strictly
        // between 0.12 and 0.15, and cleared only at or above the origin's height.
        if (joyTrans.position.y < joystickOriginalPos.y)
        {
            if (joyTrans.position.x > 0.12f)
            {
                if (joyTrans.position.x < 0.15f)
                {
                    isMovingBackWard = true;
                }
            }
        }
        else
        {
            isMovingBackWard = false;
        }

        // Below 0.04 gives speed 0.5 with walk, 0.04 to 0.07 gives 1.5 with run, and above 0.07
        // gives 3 with run. The last tier is reached only if maxJoyDelta exceeds 0.07.
        if (distanceSpeed < 0.04)
        {
            speed = 0.5f;
            runWalkAnim(1);
        }
        else if (distanceSpeed >= 0.04 && distanceSpeed <= 0.07)
        {
            speed = 1.5f;
            runWalkAnim(0);
        }
        else if (distanceSpeed > 0.07)
        {
            speed = 3;
            runWalkAnim(0);
        }
        else
        {
            speed = 3f;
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

        // Skipped while a jump or rear-up is flagged or the player is dead, which leaves animIndex
        // unchanged.
        if (!StaticVariables.isHorseAnimatingJumporRearUp && !StaticVariables.isHorseDead)
        {
            if(animIndex == 2 &&  !isHowl){
                isHowl = true;
                MSState.AudioCheckSound(1);
            }
            player.animation.Play(AnimationClipsIdle[animIndex]);
            animIndex++;
            if (animIndex > 5)
            {
                animIndex = 1;
            }
        }
    }

    public void runWalkAnim(int animIndexX)
    {
        player.animation.Play(AnimationClipsWalk[animIndexX]);
    }

    public void moveHorseWithRotation()
    {
        if (!StaticVariables.isStandAnimRunning && !StaticVariables.isHorseDead)
        {
            {
                // Turn per frame is joyDelta.z*speed*50, e.g. 0.05*1.5*50 = 3.75 with the stick
                // fully right.
                player.Rotate(player.up * joyDelta.z * speed * 50f);

                if (isMovingBackWard)
                {
                    // Backward ignores speed and playerSpeed and moves at a fixed 20 units per
                    // second; the negative z scale mirrors the model along its local forward axis.
                    controller.Move(player.TransformDirection(Vector3.forward * Time.deltaTime * 20 * (-1)));
                    player.localScale = new Vector3(9.555258f, 9.555258f, -9.555258f);
                }
                else
                {
                    controller.Move(player.TransformDirection(Vector3.forward * Time.deltaTime * playerSpeed * speed));
                    player.localScale = new Vector3(9.555258f, 9.555258f, 9.555258f);
                }
            }
        }

        // Set even when the guard above blocked the movement.
        StaticVariables.isHorseMoving = true;
    }

    void setAnimationState(bool animationState)
    {
        // When false, runIdleAnim returns at once without playing a clip or advancing the cycle.
        isAnimation = animationState;
    }
}
