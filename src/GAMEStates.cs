using UnityEngine;
using System.Collections;

public class GAMEStates : MonoBehaviour
{
	public GameObject failed;
	public GameObject Canvasbtn;
	public GameObject SmoythCam;
	public GameObject frntCam;
	public int b;
	public int count;
	public GameObject pause;
	public GameObject complete;
	public GameObject butttons;
	public GameObject loading;
	public static bool ispauseActive;
	bool isfail;
	bool iscom;
	int counter1;
	
	// Use this for initialization
	void Start ()
	{
		counter1 = 0;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// counter1 is 0 when idle; isfailed or isfinish sets it to 1, then it counts frames, and
		// it stays at -1 once a panel has shown, so neither can run again in this scene.
		if (counter1 > 0) {
			counter1 += 1;
			// At 50 frames the panel shows and the game pauses, giving about 0.8 s of play after
			// the end at 60 fps.
			if (counter1 == 50) {
				counter1 = -1;
				ispauseActive = true;
				if (isfail) {
					failed.SetActive (true);

				}
				if (iscom) {
					complete.SetActive (true);
				}
			
			}
		}


		// While paused, timeScale and volume are zeroed every frame; resuming restores both to 1.
		if (ispauseActive) {
			AudioListener.volume = 0.0f;
			Time.timeScale = 0.0f;//stop the game while paused
			
			// This starts a new coroutine every paused frame, and the coroutine only waits, so
			// nothing depends on it finishing.
			StartCoroutine("waiter");
		}
		else
		{
			AudioListener.volume = 1.0f;
			Time.timeScale = 1.0f;//continue the game after resume
		}


				//BACK BUTTON
				if(Input.GetKeyDown(KeyCode.Escape))
				{
						// Escape toggles pause only while neither end panel is shown; butttons
						// being active means gameplay is running.
						if(!failed.activeSelf && !complete.activeSelf)
						{
								if (butttons.activeSelf)
								{
										ispause(true);//Pause the game by back button bhut only if in gameplay and gameover field is not active
								}

								else
								{
										ispause(false);//continue the game by back button bhut only if in gameplay and gameover field is not active
								}
						}						
				}
	}

	/// <summary>
	/// True hides the gameplay controls and shows the pause panel, false does the reverse; both set
	/// the static ispauseActive flag.
	/// </summary>
	public void ispause(bool paused)
	{
		if (paused) {
			Canvasbtn.SetActive(false);
			butttons.SetActive(false);

			pause.SetActive(true);
			ispauseActive=true;

		} else {

			Canvasbtn.SetActive(true);
			butttons.SetActive(true);
			pause.SetActive(false);
			ispauseActive=false;
		}
	
	}




	
	//IEnumerator used to wait
	IEnumerator waiter ()
	{
		
		yield return new WaitForSeconds(2f);//waits for 2 sec
	}



	public void camSwitch()
	{
				// count cycles 1, 2, 0, so each call swaps which of the two cameras is active.
				count++;
				
				if (count == 1) {
						SmoythCam.SetActive(false);
						frntCam.SetActive(true);
				}
				
				if (count == 2) {
						SmoythCam.SetActive(true);
						frntCam.SetActive(false);
						count=0;
			
				}
		}

	public void isfailed()
	{
		// The counter1 guard makes repeat fail calls and a fail after finish do nothing.
		if (counter1 == 0) {
			Canvasbtn.SetActive(false);
			butttons.SetActive(false);
			counter1 = 1;
			isfail = true;		
				}
	}

	public void isfinish(){
				// locii records 1, 2 or 3 for these three levels, and a later level overwrites an
				// earlier value.
				if(Application.loadedLevelName == "Level4")
				{
						PlayerPrefs.SetInt("locii",1);
				}
		
				if(Application.loadedLevelName == "Level8")
				{
						PlayerPrefs.SetInt("locii",2);
				}
		
				if(Application.loadedLevelName == "Level5")
				{
						PlayerPrefs.SetInt("locii",3);
				}


		if (counter1 == 0) {
			// opl holds the highest finished scene index and is only ever raised; Level30 never
			// updates it.
			if(Application.loadedLevelName != "Level30" && PlayerPrefs.GetInt("opl") < Application.loadedLevel)
			{
				PlayerPrefs.SetInt("opl",Application.loadedLevel);

			}
			counter1 = 1;
			iscom = true;
			Canvasbtn.SetActive(false);
			butttons.SetActive(false);		
		}
	}
	 
	public void resetvalue()
	{
		// The static flag survives scene loads, so it must be cleared or the next scene would
		// start paused.
		ispauseActive = false;
		loading.SetActive(true);
	
	}
}
