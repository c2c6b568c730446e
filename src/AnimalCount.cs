/*
 * Keeps a running count for each of four animal kinds and shows each one as "count/total" on its
 * own TextMesh. Start writes the first labels, so each shows "0/total". After that, each public
 * update method adds one to its own counter and rewrites only that label.
 */
using UnityEngine;

public class AnimalCount : MonoBehaviour {
	public int TotalChicken;
	public int TotalRabbit;
	public int TotalGoat;
	public int TotalSheep;
	public GameObject textGoat;
	public GameObject textSheep;
	public GameObject textRabbit;
	public GameObject textChicken;
	/// <summary>
	/// These counters start at 0 and change only through the update methods below, which never
	/// raise them past the matching Total value.
	/// </summary>
	int SheepCount;
	int GoatCount;
	int RabbitCount;
	int ChickenCount;
	// Use this for initialization
	void Start () {
		textSheep.GetComponent<TextMesh>().text = string.Format("{0}/{1}", SheepCount, TotalSheep);
		textGoat.GetComponent<TextMesh>().text = string.Format("{0}/{1}", GoatCount, TotalGoat);
		textChicken.GetComponent<TextMesh>().text = string.Format("{0}/{1}", ChickenCount, TotalChicken);
		textRabbit.GetComponent<TextMesh>().text = string.Format("{0}/{1}", RabbitCount, TotalRabbit);
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void sheepCountUpdate()
	{
		// The count stops at the total. With TotalSheep 5, a sixth call returns here and the label
		// stays "5/5". If the total is 0 or less, every call returns at once and the label keeps
		// its Start text.
		if (SheepCount >= TotalSheep) 
		{
			return;
		}
		SheepCount+=1;
	textSheep.GetComponent<TextMesh>().text = string.Format("{0}/{1}", SheepCount, TotalSheep);
	}

	public void goatCountUpdate()
	{
		// Same cap as the sheep counter, against TotalGoat.
		if(GoatCount>=TotalGoat)
		{
			return;
			}
		GoatCount+=1;
	textGoat.GetComponent<TextMesh>().text = string.Format("{0}/{1}", GoatCount, TotalGoat);
	}

	public void rabbitCountUpdate()
	{
		if (RabbitCount >= TotalRabbit) {
			return;		
				}
		RabbitCount += 1;
	textRabbit.GetComponent<TextMesh>().text = string.Format("{0}/{1}", RabbitCount, TotalRabbit);
	}

	public void chickenCountUpdate()
	{
		if(ChickenCount>=TotalChicken)
		{
			return;
			}
		ChickenCount+=1;
	textChicken.GetComponent<TextMesh>().text = string.Format("{0}/{1}", ChickenCount, TotalChicken);
	}
}
