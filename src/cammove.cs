/*
 * Moves this object toward target by lerping from its starting position. t grows by deltaTime
 * times timeScale over transitionDuration, so at timeScale 0, as while paused, t stops advancing.
 */
using UnityEngine;
using System.Collections;

public class cammove : MonoBehaviour {

	public Transform target;
	public float transitionDuration = 2.5f;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		StartCoroutine (Transition ());
	}

	IEnumerator Transition()
	{
		float t = 0;
		Vector3 startingPos = transform.position;
		while (t<1f) {
				
						t += Time.deltaTime * (Time.timeScale / transitionDuration);
						transform.position = Vector3.Lerp (startingPos, target.position, t);
						yield return 0;
				}
	}



}
