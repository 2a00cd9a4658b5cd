/*
 * Each frame this measures the distance from this object to eleven marker transforms. It plays the
 * horseJump animation while any marker is within 8 units and horseRun otherwise.
 */
using UnityEngine;

public class JumpPointTrigger : MonoBehaviour
{

		public Transform jumpdistance1;
		public Transform jumpdistance2;
		public Transform jumpdistance3;
		public Transform jumpdistance4;
		public Transform jumpdistance5;
		public Transform jumpdistance6;
		public Transform jumpdistance7;
		public Transform jumpdistance8;
		public Transform jumpdistance9;
		public Transform jumpdistance10;
		public Transform jumpdistance11;
		public Transform CompletePoint;


		public Animation anim;

		public int Count;
		public int i;

		/// <summary>
		/// Update writes these every frame and they are public, so the live distances show in the
		/// Inspector. Values typed there are overwritten on the next frame.
		/// </summary>
		public float dist1;
		public float dist2;
		public float dist3;
		public float dist4;
		public float dist5;
		public float dist6;
		public float dist7;
		public float dist8;
		public float dist9;
		public float dist10;
		public float dist11;
		public float CompLeteDist;



		// Use this for initialization
		void Start ()
		{
				i = 1;
				Count = 0;

		}

		// Update is called once per frame
		void Update ()
		{



				// All eleven markers must be assigned, since each one is read every frame with no
				// null check.
				dist1 = Vector3.Distance (jumpdistance1.position, transform.position);
				dist2 = Vector3.Distance (jumpdistance2.position, transform.position);
				dist3 = Vector3.Distance (jumpdistance3.position, transform.position);
				dist4 = Vector3.Distance (jumpdistance4.position, transform.position);
				dist5 = Vector3.Distance (jumpdistance5.position, transform.position);
				dist6 = Vector3.Distance (jumpdistance6.position, transform.position);
				dist7 = Vector3.Distance (jumpdistance7.position, transform.position);
				dist8 = Vector3.Distance (jumpdistance8.position, transform.position);
				dist9 = Vector3.Distance (jumpdistance9.position, transform.position);
				dist10 = Vector3.Distance (jumpdistance10.position, transform.position);
				dist11 = Vector3.Distance (jumpdistance11.position, transform.position);


				// Example: at 7.5 units from marker 4 and farther from the rest, horseJump plays.
				// Once every distance is above 8, horseRun plays again.
				if (dist1 <= 8 ||
		    dist2 <= 8 ||
		    dist3 <= 8 ||
		    dist4 <= 8 ||
		    dist5 <= 8 ||
		    dist6 <= 8 ||
		    dist7 <= 8 ||
		    dist8 <= 8 ||
		    dist9 <= 8 ||
		    dist10 <= 8 ||
		    dist11 <= 8) {
						
						anim.Play ("horseJump");


				} else {
						
						anim.Play ("horseRun");
				}

		}
}
