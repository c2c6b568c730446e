/*
 * Makes an animal flee along its iTween path while the player is near. Each frame it measures the
 * distance to player. Within ScareDist it steps percentage by speed along the path, or back along
 * it when orientChange is set, with the running clip and scare audio on. Outside that range it
 * pauses tweens and goes idle. The path number comes from the path object's name, and on the first
 * frame camObject is active the animal marks that path as taken in LevelManager.
 */
using UnityEngine;

public class VicinityCheck : MonoBehaviour 
{
	public GameObject player;
	public AnimationClip IdleAnimation;
	public AnimationClip RunningAnimation;
public GameObject camObject;
	public float speed = 0.003f;
	public float ScareDist = 30.0f;
	public float percentage;

	public GameObject pathGameObj;
	private iTweenPath path;
	private bool istween = false;
	private bool isStopTween = false;
	
	private float dist;
	
	private AudioSource audioScareComponent;
	
	private bool orientChange;
	private int pathNum;
	private bool onceActive = false;
	
	void Start () 
	{
		path = pathGameObj.GetComponentInChildren<iTweenPath>();
		
		
		audioScareComponent = gameObject.GetComponent<AudioSource>();
		
		// Parses everything after the fourth character of the path name; int.Parse throws if that
		// is not a number. The result is one-based, so callers subtract 1.
		string nameStr = path.name.Substring(4);
		
		pathNum = int.Parse(nameStr);
		
	}

	void setPathInLevelManager()
	{
		if(camObject.activeSelf == true && onceActive == false)
		{
			onceActive = true;

			camObject.GetComponent<LevelManager>().setPathCover(pathNum-1);
		}
	}

	public int getPathNum()
	{
		// Parsed again because setPath replaces path when the animal respawns.
		string nameStr = path.name.Substring(4);
		
		pathNum = int.Parse(nameStr);

		return pathNum;
	}

	// Update is called once per frame
	void Update () 
	{

	setPathInLevelManager();
		dist = Vector3.Distance(player.transform.position, transform.position);
		
		Vector3 fromPlayer = transform.position - player.transform.position;
		
		// Small angles mean the player is ahead of where the animal faces.
		float angle = Vector3.Angle(-transform.forward, fromPlayer);
		
		
		if(!istween && Mathf.Abs(angle) < 100)
		{
			if(dist <= ScareDist)
			{
				Debug.Log("target is in front of me");

				print("Orientation "+orientChange);
				// Flips only while the animal is not yet running, and the move below sets istween
				// in that same frame, so each new approach flips at most once.
				orientChange = !orientChange;
			}
		}

		

		if(!orientChange)
		{
			moveAnimalForward();
		}
		else if(orientChange)
		{
			moveAnimalReverse();
		}


	}

	void moveAnimalForward()
	{
		if(isStopTween == false)
		{
			if( dist <= ScareDist)
			{
				print("Forward");
				if(transform.animation.IsPlaying(IdleAnimation.name))
				{
					transform.animation.Stop(IdleAnimation.name);
					
				}

				if(!transform.animation.isPlaying)
				{
					transform.animation.Play(RunningAnimation.name);
				}
				audioScareComponent.enabled = true;
				// While running the range is 40, so the animal keeps going until the player is
				// more than 40 away; the idle branch sets it back to 30.
				ScareDist = 40;
				istween = true;
				
				percentage = percentage + speed;
				iTween.PutOnPath(gameObject, iTweenPath.GetPath(path.name),percentage);
				
				transform.LookAt(iTween.PointOnPath(iTweenPath.GetPath(path.name), percentage+0.05f));
				
				
				if(percentage >= 1)
				{
					percentage = 0;
				}
				
			}
			
			else
			{
				if(istween)
				{
					// With no arguments, iTween pauses every tween in the scene, not only this
					// object's.
					iTween.Pause();
					
					if(transform.animation.IsPlaying(RunningAnimation.name))
					{
						transform.animation.Stop(RunningAnimation.name);
						transform.animation.Play(IdleAnimation.name);
					}
					ScareDist = 30;
					
					audioScareComponent.enabled = false;
					istween = false;
				}
			}
		}

	}

	void moveAnimalReverse()
	{

		if(isStopTween == false)
		{
			if( dist <= ScareDist)
			{
				print("backwards");
				if(transform.animation.IsPlaying(IdleAnimation.name))
				{
					transform.animation.Stop(IdleAnimation.name);
					
				}
				
				if(!transform.animation.isPlaying)
				{
					transform.animation.Play(RunningAnimation.name);
				}
				
				// From the start, reverse motion begins at the far end: percentage 0 becomes 1,
				// then 0.997 with speed 0.003.
				if(percentage <= 0)
				{
					percentage = 1;

				}
				audioScareComponent.enabled = true;
				ScareDist = 40;
				istween = true;
				
				percentage = percentage - speed;
				
				if(percentage < 0)
				{
					percentage = 0;
				}
				
				iTween.PutOnPath(gameObject, iTweenPath.GetPath(path.name),percentage);
				
				// Looks 0.05 back along the path, but not before its start.
				transform.LookAt(iTween.PointOnPath(iTweenPath.GetPath(path.name), Mathf.Max(percentage-0.05f, 0)));
				
			}
			
			else
			{
				if(istween)
				{
					iTween.Pause();
					
					if(transform.animation.IsPlaying(RunningAnimation.name))
					{
						transform.animation.Stop(RunningAnimation.name);
						transform.animation.Play(IdleAnimation.name);
					}
					ScareDist = 30;
					
					audioScareComponent.enabled = false;
					istween = false;
				}
			}
		}

	}

	void stopTweenState(bool tweenState)
	{
		isStopTween = tweenState;
	}

	void setPath(iTweenPath pathTween)
	{
		path = pathTween;
	}

	void setPercentageToZero()
	{
		percentage = 0.0f;
	}

}
