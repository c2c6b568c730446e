using UnityEngine;

public class GroundAnimal : MonoBehaviour {
	public CharacterController controller;
	// Use this for initialization
	void Start () 
	{
		controller = gameObject.GetComponent<CharacterController>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		// Applies a constant downward move of 20 units per second while not grounded.
		if(!controller.isGrounded)
		{
			controller.Move(new Vector3(0, -20,0)*Time.deltaTime);
		}
		
	}
}
