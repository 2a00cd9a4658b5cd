using UnityEngine;
using System.Collections;

public class CompletePoint : MonoBehaviour {

    public GAMEStates states;
// Use this for initialization
void Start () {
    
}
	
// Update is called once per frame
void Update () {

}

/// <summary>
/// Runs once per "Complete" trigger, since the touched object is destroyed right after isfinish is
/// called.
/// </summary>
void OnTriggerEnter(Collider col)
{
	if (col.gameObject.tag == "Complete")
	{
		print ("finish");
		Destroy (col.gameObject);
		states.isfinish();
		StartCoroutine ("Waitw");
	}
}

IEnumerator Waitw()
{
	// Half a second lets the body settle before it is frozen.
	yield return new WaitForSeconds (0.5f);

	gameObject.GetComponent<Rigidbody> ().isKinematic = true;
}
}
