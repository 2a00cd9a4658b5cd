using UnityEngine;
public class Arcade : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		 
		// Scaling by deltaTime keeps speed at one unit per second regardless of frame rate.
		transform.Translate(Vector3.forward * Time.deltaTime);
	}
}
