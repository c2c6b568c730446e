/*
 * Reacts to the player touching a farm animal. On the first hit with an object tagged Sheep, Goat,
 * Chicken or Rabbit, it sets the shared pause flags, turns the player to face the animal, spawns a
 * blood effect and adds score. It then sends the kill to MainCam as messages that match handlers
 * in LevelController and LevelManager. The collided flag blocks further hits until resumeGame,
 * invoked 0.2 seconds later, clears it along with the pause flags, while the bite animation
 * returns to idle after 0.1 seconds.
 */
using UnityEngine;

public class AnimalHit : MonoBehaviour 
{
	public Camera MainCam;
	public Camera HUDCam;

	public GameObject redBlood;
	public GameObject TargetBlood;

	public GameObject Player;

	public GameObject scoreTime;
	
	private MusicSoundState MSState;


	public AudioClip attackSequence;

	public AnimationClip PlayerBiteAnimation;
	public AnimationClip PlayerIdleAnimation;
	
	private GameObject animal;
	/// <summary>
	/// True from a hit until resumeGame runs, so one touch counts as one kill.
	/// </summary>
	private bool collided = false;
	private int killCount;
	private bool Jump = false;

	/// <summary>
	/// Per-species totals. Each hit sends the new total, which LevelController stores by
	/// overwriting its own copy.
	/// </summary>
	private int ChickenCount ;
	private int RabbitCount  ;
	private int  GoatCount   ;
	private int SheepCount   ;

	// Use this for initialization
	void Start () 
	{
		
	}

	private float yaxisRot;

	void Update()
	{
		// Stores the y component of the rotation quaternion, not an angle in degrees.
		yaxisRot = Player.transform.rotation.y;
	}
	void OnCollisionEnter(Collision ObjectCol)
	{
		if(ObjectCol.gameObject.tag == "Sheep" || ObjectCol.gameObject.tag == "Goat" ||
		   ObjectCol.gameObject.tag == "Chicken" || ObjectCol.gameObject.tag == "Rabbit")
		{
			animal = ObjectCol.gameObject;

			if(!collided)
			{
				
				Jump = true;

				MSState = GameObject.Find("HUDCamera").GetComponent<MusicSoundState>();
				MSState.AudioCheckSound(4);
				
				StaticVariables.isHorseAnimatingJumporRearUp = true;
				StaticVariables.game_Pause = true;
				
				
				Player.transform.LookAt(animal.transform);
				
				collided = true;
				
				GameObject blood = (GameObject)Instantiate(redBlood, new Vector3(animal.transform.position.x,animal.transform.position.y+3,animal.transform.position.z) , animal.transform.rotation);
				Destroy(blood, 1.0f);		
				scoreTime.SendMessage("setScore", StaticVariables.score_increment);
				
				
				
				if(animal.tag == "Sheep")
				{
					SheepCount++;
					MainCam.SendMessage("setSheepC", SheepCount);
					
					// getPathNum is one-based, so subtracting 1 gives the index into
					// LevelManager's pathCovered.
					int pathNum = animal.GetComponent<VicinityCheck>().getPathNum()-1;
					animal.SendMessage("setPercentageToZero");
					// Sent before setSheepCount because that handler may respawn the animal
					// through getFreePath, which first frees the path index stored here.
					MainCam.SendMessage("setCurrentObjectPath", pathNum);
					MainCam.SendMessage("setSheepCount", animal);	
				}
				if(animal.tag == "Goat")
				{
					GoatCount++;
					MainCam.SendMessage("setGoatC", GoatCount);
					
					int pathNum = animal.GetComponent<VicinityCheck>().getPathNum()-1;
					animal.SendMessage("setPercentageToZero");
					MainCam.SendMessage("setCurrentObjectPath", pathNum);
					MainCam.SendMessage("setGoatCount", animal);
				}
				if(animal.tag == "Chicken")
				{
					ChickenCount++;
					MainCam.SendMessage("setChickenC", ChickenCount);
					
					int pathNum = animal.GetComponent<VicinityCheck>().getPathNum()-1;
					animal.SendMessage("setPercentageToZero");
					MainCam.SendMessage("setCurrentObjectPath", pathNum);
					MainCam.SendMessage("setChickenCount", animal);
				}
				if(animal.tag == "Rabbit")
				{
					RabbitCount++;
					MainCam.SendMessage("setRabbitC", RabbitCount);
					
					int pathNum = animal.GetComponent<VicinityCheck>().getPathNum()-1;
					animal.SendMessage("setPercentageToZero");
					MainCam.SendMessage("setCurrentObjectPath", pathNum);
					MainCam.SendMessage("setRabbitCount", animal);
				}
				
				// Invoke delays run in scaled time, so any change to Time.timeScale, such as
				// slowMo, stretches them.
				Player.animation.Play(PlayerBiteAnimation.name);
				Invoke("playerChangeAnimation", 0.1f);
				Invoke("resumeGame", 0.2f);
			}
		}
			
	}
	
	void slowMo()
	{
		Time.timeScale = 0.2f;
	}

	void playerChangeAnimation()
	{
		Player.animation.Play(PlayerIdleAnimation.name);
	}

	void resumeGame()
	{
		StaticVariables.isStandAnimRunning = false;
		StaticVariables.isHorseAnimatingJumporRearUp = false;
		StaticVariables.game_Pause = false;
		collided = false;
	}

	void bloodSplash()
	{
		print ("feather");
		GameObject blood = (GameObject)Instantiate(redBlood, animal.transform.position, animal.transform.rotation);
		Destroy(blood, 1.0f);
	}
	
	void MoveTowardsTarget()
	{
		if(!Jump) { return; }
		// Get Distance between the center and the closest point
		
		Vector3 posColl = Player.collider.ClosestPointOnBounds(animal.transform.position);
		
		float currDist = Vector3.Distance(Player.transform.position, posColl);
		// Stops once the animal's centre is no more than 3.1 beyond the player's collider bounds,
		// measured from the player's centre. For example, 5 against a bounds point 2 away stops,
		// as 5 is at most 5.1.
		if( Vector3.Distance(Player.transform.position, animal.transform.position)
		   <= currDist + 3.1f )
		{
			Jump = false;
			return;
		}
		
		float speed = 18;
		
		Vector3 animalpos = animal.transform.position;
		
		Vector3 playerpos = Player.transform.position;
		
		
		if (Vector3.Distance(playerpos, animalpos) > 0.1f)
		{
			StaticVariables.isStandAnimRunning = true;
			StaticVariables.isHorseAnimatingJumporRearUp = true;
			StaticVariables.game_Pause = true;
			
			
			Vector3 heading = (animalpos - playerpos);
			heading.Normalize();
			
			// Moves 18 units per second along the world-space heading, however the player is
			// rotated.
			Player.transform.Translate(heading.x * speed * Time.deltaTime, heading.y * speed * Time.deltaTime, heading.z * speed * Time.deltaTime, Space.World);
		}
		
		
	}
}
