using UnityEngine;

public class NewBehaviourScript1 : MonoBehaviour {

    public int count;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Each call toggles the Arcade component: the first call enables it, the second disables it
    /// and resets count.
    /// </summary>
    public void setspeed()
    {
        count++;

        if (count == 1)
        {
            gameObject.GetComponent<Arcade>().enabled = true;

        }
        if (count == 2)
        {
            gameObject.GetComponent<Arcade>().enabled = false;
            count = 0;
        }
    }
}
