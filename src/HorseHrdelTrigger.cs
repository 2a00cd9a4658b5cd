using UnityEngine;

public class HorseHrdelTrigger : MonoBehaviour {
	public	GameObject[] pipes;
	public int i;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	
	}

	void OnTriggerEnter(Collider col)
	{
		// Touching a "Hardel" trigger lets every pipe fall and collide solidly, so they can be
		// knocked over.
		if (col.gameObject.tag == "Hardel") {
			print ("collide");

			// The loop variable hides the public field i.
			for(int i=0;i<pipes.Length;i++)
			{
				pipes[i].GetComponent<Rigidbody>().isKinematic=false;
				pipes[i].GetComponent<BoxCollider>().isTrigger=false;
			}

		}
	}
}
