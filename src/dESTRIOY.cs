using UnityEngine;

public class dESTRIOY : MonoBehaviour {

	public GAMEStates states;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	}

	void OnCollisionEnter(Collision col)
	{
		// Touching a "destroy" collider fails the level; isfailed ignores repeat calls.
		if (col.collider.tag == "destroy") 
		{
			states.isfailed();
				}
	}

}
