/*
 * Recycles caught animals onto free paths until each species' count runs out. A catch arrives as
 * setCurrentObjectPath with the animal's zero-based path, then a setXCount message with the animal
 * itself. The count drops and, if any remain, the same object is moved to the start of a free
 * path, hidden, and shown again 5.5 seconds later; otherwise it stays hidden. pathCovered marks
 * occupied paths, which VicinityCheck claims through setPathCover.
 */
using UnityEngine;

public class LevelManager : MonoBehaviour {
	public int ChickenCount              ;
	public int RabbitCount               ;
	public int GoatCount                 ;
	public int SheepCount                ;

	public iTweenPath[] pathArr;
	/// <summary>
	/// Needs at least 11 entries, since getFreePath reads indices 0 to 10, each matching the same
	/// index of pathArr.
	/// </summary>
	public bool[] pathCovered;

	private int pathNumber;

	private GameObject sheep;
	private GameObject goat;
	private GameObject chicken;
	private GameObject rabbit;
	private iTweenPath path;
	private Vector3[] pathPos;
	private int totalAnimalCount = 0;
	private string nameLevel;
	private AnimalCount animalCountScript;

	/// <summary>
	/// Sized to the 11 paths that getFreePath scans.
	/// </summary>
	private int[] freePaths = new int[11];

	// Use this for initialization
	void Start () 
	{
		animalCountScript = GameObject.Find("AnimalCount").GetComponent<AnimalCount>();
		totalAnimalCount   = ChickenCount +RabbitCount +GoatCount +SheepCount;
	
	}

	public void setPathCover(int pathNum)
	{
		pathCovered[pathNum] = true;
	}
	// Update is called once per frame
	void Update () 
	{

	}
		

	void setChickenCount(GameObject obj)
	{
		chicken = obj;
		animalCountScript.chickenCountUpdate();

		// With ChickenCount at 2, a catch leaves 1 and the chicken respawns; the next catch leaves
		// 0 and it stays hidden.
		ChickenCount--;
		totalAnimalCount--;
		if(ChickenCount >= 1)
		{
			
			setPositionChicken();
		}
		else
		{
			chicken.SetActive(false);
		}

	}		

	void setRabbitCount(GameObject obj)
	{
		rabbit = obj;
		animalCountScript.rabbitCountUpdate();
		
		RabbitCount--;
		totalAnimalCount--;
		if(RabbitCount >= 1)
		{
			
			setPositionRabbit();
		}
		else
		{
			rabbit.SetActive(false);
		}	

	}
	void setGoatCount(GameObject obj)
	{
		goat = obj;
		animalCountScript.goatCountUpdate();
		
		GoatCount--;
		totalAnimalCount--;
		if(GoatCount >= 1)
		{
			
			setPositionGoat();
		}
		else
		{
			goat.SetActive(false);
		}	

	}
	void setSheepCount(GameObject obj)
	{
		sheep = obj;
		animalCountScript.sheepCountUpdate();
		
		SheepCount--;
		totalAnimalCount--;
		if(SheepCount >= 1)
		{
			
			setPositionSheep();
		}
		else
		{
			sheep.SetActive(false);
		}

	}			

	void setCurrentObjectPath(int pathNum)
	{
	
		pathNumber = pathNum;
	}

	void setPositionChicken()
	{
		
		// getFreePath must run first because it sets path and pathPos.
		getFreePath();

		chicken.transform.position = pathPos[0];
		chicken.SendMessage("setPath", path);

		// Hidden right after the move, so it reappears at the path start only when
		// setChickenActive runs.
		chicken.SetActive(false);

		Invoke("setChickenActive", 5.5f);

	}

	void setPositionRabbit()
	{
		
		getFreePath();

		rabbit.transform.position = pathPos[0];
		rabbit.SendMessage("setPath", path);
		
		rabbit.SetActive(false);
		
		Invoke("setRabbitActive", 5.5f);
		

	}
	void setPositionGoat()
	{
		
		getFreePath();

		goat.transform.position = pathPos[0];
		goat.SendMessage("setPath", path);
		
		goat.SetActive(false);

		Invoke("setGoatActive", 5.5f);
		
	}
	void setPositionSheep()
	{
		
		getFreePath();

		sheep.transform.position = pathPos[0];
		sheep.SendMessage("setPath", path);
		
		sheep.SetActive(false);

		Invoke("setSheepActive", 5.5f);
		
	}

	/// <summary>
	/// Frees the caught animal's path, then takes the first free path of 11. If none is free, path
	/// and pathPos keep their old values.
	/// </summary>
	void getFreePath()
	{
		// Freeing first lets the caught animal's own path be chosen again when it is the lowest
		// free index.
		pathCovered[pathNumber] = false;

		for(int i =0; i< 11; i++)
		{
			if(pathCovered[i] == false)
			{
				pathCovered[i] = true;
				
				print ("ran Int "+i);
				path = pathArr[i];
				pathPos = iTweenPath.GetPath(path.name);
				break;			
			}
		}
		
	}

	public void ShuffleArray<T>(T[] arr)
	{     
		// Walks from the last element down, swapping each with a random index from 0 to i-1, as
		// Range's int upper bound is exclusive. At i of 0 it swaps the first element with itself.
		for (int i = arr.Length - 1; i >= 0; i--)
		{         
			int rnd = UnityEngine.Random.Range(0,i);   
			T tmp = arr[i];         
			arr[i] = arr[rnd];         
			arr[rnd] = tmp;
			print("Rand"+arr[i]);   
		}
	}

	/// <summary>
	/// Run by Invoke, these show whatever object the field holds when they fire.
	/// </summary>
	void setSheepActive()
	{
		sheep.SetActive(true);
	}
	void setGoatActive()
	{
		goat.SetActive(true);
	}
	void setChickenActive()
	{
		chicken.SetActive(true);
	}
	void setRabbitActive()
	{
		rabbit.SetActive(true);
	}

}
