using UnityEngine;

public class TouchPhase2 : MonoBehaviour {
	
	public GameObject projectile;
	public Camera myCam;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		for(int i=0;i<Input.touchCount;i++)
		{
			if(Input.GetTouch(i).phase==TouchPhase.Began)
			{
				Vector3 touchPos=Input.GetTouch(i).position;
				// z of 4 places the spawn point 4 units in front of the camera.
				touchPos.z=4;
				Vector3 spawnPos=myCam.ScreenToWorldPoint(touchPos);
				
				// Each new touch spawns one projectile, so several fingers in one frame spawn
				// several.
				Instantiate(projectile,spawnPos,Quaternion.identity);
			}
		}

	
	}
}
