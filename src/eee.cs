using UnityEngine;

public class eee : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Acts only on the frame the arrow key is released, so it moves just a small part of the
		// way to 30° z roll.
		if (Input.GetKeyUp(KeyCode.RightArrow))
		{
			
			// A factor of Time.deltaTime * 15 is about 0.25 at 60 fps, so each press tilts roughly
			// a quarter of the way.
			transform.rotation = Quaternion.Lerp (transform.rotation, Quaternion.Euler (new Vector3 (0,transform.eulerAngles.y ,30)), Time.deltaTime * 15); 
		}


	}
}
