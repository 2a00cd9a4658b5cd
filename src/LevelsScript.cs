/*
 * Drives the level-select menus. Start deactivates the entries of levels up to the highest index
 * saved under opl, and the mode methods switch among four sub-level panels. right and left cycle
 * three pages, the back methods restore menu objects, and each levelN method loads its scene and
 * shows the loading child. GAMEStates.isfinish writes opl, so progress made in play decides how
 * many entries are deactivated here. All navigation works by setting GameObjects active or
 * inactive, so which panel shows depends only on the order of calls.
 */
using UnityEngine;

public class LevelsScript : MonoBehaviour
{

		/// <summary>
		/// locked shows this panel and cross hides it; nothing else in this class touches it.
		/// </summary>
		public GameObject AddPanel;

		/// <summary>
		/// Start deactivates entries 0 through the saved opl value, so the array needs at least opl
		/// plus one entries.
		/// </summary>
		public GameObject[] levels;

		/// <summary>
		/// Three pages cycled by right and reset by left; exactly one of them is active after
		/// either call.
		/// </summary>
		public GameObject st;
		public GameObject nd;
		public GameObject rd;

		public GameObject LevelsMode;

		/// <summary>
		/// Four sub-level panels. Each mode method activates one and deactivates the other three,
		/// and LastBack and LBack hide all four.
		/// </summary>
		public GameObject sbublevel1st;
		public GameObject sbublevel2;
		public GameObject sbublevel3;
		public GameObject sbublevel4;
		/// <summary>
		/// LBack turns this back on; no method here turns it off.
		/// </summary>
		public GameObject maincam;

		/// <summary>
		/// Page counter for right. Only whole steps are added, so the equality tests on this float
		/// stay exact.
		/// </summary>
		public float count;

		/// <summary>
		/// Back and Go turn this off and LBack turns it on.
		/// </summary>
		public GameObject raceenv;
		public GameObject levelssMode;
		public GameObject BgGoals;
		public GameObject MainMenu;

		/// <summary>
		/// Both LBack and Back turn this on, and nothing here turns it off.
		/// </summary>
		public GameObject MainMenuCanvas;
		public GameObject Bggoal;
		public GameObject bgLevels;
		public GameObject Uiroot;
		public	GameObject Panel;
		public int i;
		public int b;


		// Use this for initialization
		void Start ()
		{
				count = 0;

				// opl holds the highest build index that GAMEStates.isfinish has saved. GetInt
				// returns 0 when the key was never set, so a fresh install still deactivates entry
				// 0.
				int index = PlayerPrefs.GetInt ("opl");

				// The bound is inclusive: with opl at 3, entries 0, 1, 2 and 3 are deactivated,
				// and Ads_Manager.ADMOB_INT_REQUEST runs once per pass.
				for (int g=0; g<=index; g++) {
						levels [g].SetActive (false);
						Ads_Manager.ADMOB_INT_REQUEST ();		
				}
		}

		public void locked ()
		{
				AddPanel.SetActive (true);
	
		}

		/// <summary>
		/// Hides AddPanel again; calling it while the panel is already hidden changes nothing.
		/// </summary>
		public void cross ()
		{
				AddPanel.SetActive (false);
		}


		/// <summary>
		/// This method and the next three each open a fixed store page with Application.OpenURL and
		/// change no menu state.
		/// </summary>
		public void LoneSniper ()
		{
				Application.OpenURL ("market://details?id=com.example.lonesniper");
		}

		public void CrocAttack ()
		{
				Application.OpenURL ("market://details?id=com.example.crocattack");
		}

		public void BankRobbers ()
		{
				Application.OpenURL ("market://details?id=com.example.bankrobbers");

		}

		public void Jail ()
		{
				Application.OpenURL ("market://details?id=com.example.jailbreak");
		}


		// Update is called once per frame
		void Update ()
		{

				// Escape leaves for MenuScene. The interstitial call comes after LoadLevel, which
				// only switches scenes once the current frame ends.
				if (Input.GetKeyDown (KeyCode.Escape)) {
						Application.LoadLevel ("MenuScene");
						Ads_Manager.ShowInterstitial ();
						
				}
		}
	
		/// <summary>
		/// Hides the mode list and shows only the first sub-level panel; mode2 to mode4 follow the
		/// same pattern for their own panel.
		/// </summary>
		public void mode1 ()
		{



				LevelsMode.SetActive (false);
				sbublevel1st.SetActive (true);
				sbublevel2.SetActive (false);
				sbublevel3.SetActive (false);
				sbublevel4.SetActive (false);
	

	
	
		}

		public void mode2 ()
		{
				LevelsMode.SetActive (false);
				sbublevel2.SetActive (true);
				sbublevel1st.SetActive (false);
				sbublevel3.SetActive (false);
				sbublevel4.SetActive (false);

	
		}

		public void mode3 ()
		{
				LevelsMode.SetActive (false);
				sbublevel2.SetActive (false);
				sbublevel1st.SetActive (false);
				sbublevel3.SetActive (true);
				sbublevel4.SetActive (false);

		}

		/// <summary>
		/// mode4 is the only way to reach the fourth panel, which LastBack and LBack hide again.
		/// </summary>
		public void mode4 ()
		{
				LevelsMode.SetActive (false);
				sbublevel2.SetActive (false);
				sbublevel1st.SetActive (false);
				sbublevel3.SetActive (false);
				sbublevel4.SetActive (true);

		}

		/// <summary>
		/// Worked cycle from count 0: the first call makes it 1 and shows nd, and the second makes
		/// it 2 and shows rd. The third makes it 3, shows st and resets it to 0, so a fourth call
		/// shows nd again.
		/// </summary>
		public void right ()
		{
		
				count++;
				if (count == 1) {
						st.SetActive (false);
						nd.SetActive (true);
						rd.SetActive (false);
				}
				if (count == 2) {
						st.SetActive (false);
						nd.SetActive (false);
						rd.SetActive (true);
				}
				if (count == 3) {
						st.SetActive (true);
						nd.SetActive (false);
						rd.SetActive (false);
						count = 0;
				}

		}

		/// <summary>
		/// left always jumps straight to st and resets count, so the next right press shows nd.
		/// </summary>
		public void left ()
		{
				st.SetActive (true);
				nd.SetActive (false);
				rd.SetActive (false);
				count = 0;
		}

		/// <summary>
		/// Returns from a sub-level panel to the mode list. Unlike LBack, it leaves raceenv, the
		/// menu canvas and the camera as they are.
		/// </summary>
		public void LastBack ()
		{
				levelssMode.SetActive (true);
				sbublevel1st.SetActive (false);
				sbublevel2.SetActive (false);
				sbublevel3.SetActive (false);
				sbublevel4.SetActive (false);
		}

		/// <summary>
		/// Returns to the main menu scene objects and hides the sub-level panels.
		/// </summary>
		public void LBack ()
		{
				// Differs from LastBack by hiding levelssMode as well as the sub-panels, and by
				// turning the race environment, menu canvas and main camera back on.
				raceenv.SetActive (true);
				MainMenuCanvas.SetActive (true);
				maincam.SetActive (true);
				levelssMode.SetActive (false);
				sbublevel1st.SetActive (false);
				sbublevel2.SetActive (false);
				sbublevel3.SetActive (false);
				sbublevel4.SetActive (false);
		}

		/// <summary>
		/// Turns off Uiroot, the backgrounds and raceenv, and turns on MainMenu and its canvas.
		/// </summary>
		public void Back ()
		{
				Uiroot.SetActive (false);
				MainMenu.SetActive (true);
				MainMenuCanvas.SetActive (true);
				BgGoals.SetActive (false);
				bgLevels.SetActive (false);
				raceenv.SetActive (false);
		
		}

		/// <summary>
		/// LBack undoes this step: Go swaps the race environment for the mode list.
		/// </summary>
		public void Go ()
		{
				raceenv.SetActive (false);
				levelssMode.SetActive (true);
		}


		/// <summary>
		/// Application.LoadLevel takes effect after the current frame, so the lines after it still
		/// run: the three sub-level children are hidden and the loading child shows until the
		/// switch. Each child is looked up by name directly under this transform. FindChild returns
		/// null for a missing name, and the SetActive call after it would then throw.
		/// </summary>
		public void level1 ()
		{
				Application.LoadLevel ("Level1");		
				transform.FindChild ("SubLevels1").gameObject.SetActive (false);

				transform.FindChild ("SubLevels2").gameObject.SetActive (false);

				transform.FindChild ("SubLevels3").gameObject.SetActive (false);
	
				transform.FindChild ("loading").gameObject.SetActive (true);
				
				
		}

		/// <summary>
		/// Same steps as level1. Every level method needs its scene name listed in the build
		/// settings, or LoadLevel cannot load it.
		/// </summary>
		public void level2 ()
		{
				Application.LoadLevel ("Level2");
				transform.FindChild ("SubLevels1").gameObject.SetActive (false);
				
				transform.FindChild ("SubLevels2").gameObject.SetActive (false);
				
				transform.FindChild ("SubLevels3").gameObject.SetActive (false);
				
				transform.FindChild ("loading").gameObject.SetActive (true);	
				
				
		}

		public void level3 ()
		{
				Application.LoadLevel ("Level3");		
				transform.FindChild ("SubLevels1").gameObject.SetActive (false);
				
				transform.FindChild ("SubLevels2").gameObject.SetActive (false);
				
				transform.FindChild ("SubLevels3").gameObject.SetActive (false);
				
				transform.FindChild ("loading").gameObject.SetActive (true);	
				

		}

		/// <summary>
		/// Completing Level4 makes GAMEStates.isfinish store 1 under locii.
		/// </summary>
		public void level4 ()
		{
				Application.LoadLevel ("Level4");		
				transform.FindChild ("SubLevels1").gameObject.SetActive (false);
				
				transform.FindChild ("SubLevels2").gameObject.SetActive (false);
				
				transform.FindChild ("SubLevels3").gameObject.SetActive (false);
				
				transform.FindChild ("loading").gameObject.SetActive (true);	

		}

		/// <summary>
		/// Completing Level5 makes GAMEStates.isfinish store 3 under locii.
		/// </summary>
		public void level5 ()
		{
				Application.LoadLevel ("Level5");		
				transform.FindChild ("SubLevels1").gameObject.SetActive (false);
				
				transform.FindChild ("SubLevels2").gameObject.SetActive (false);
				
				transform.FindChild ("SubLevels3").gameObject.SetActive (false);
				
				transform.FindChild ("loading").gameObject.SetActive (true);	

		}

		public void level6 ()
		{
				Application.LoadLevel ("Level6");
				transform.FindChild ("SubLevels1").gameObject.SetActive (false);
				
				transform.FindChild ("SubLevels2").gameObject.SetActive (false);
				
				transform.FindChild ("SubLevels3").gameObject.SetActive (false);
				
				transform.FindChild ("loading").gameObject.SetActive (true);	

		}

		public void level7 ()
		{
				Application.LoadLevel ("Level7");		
				transform.FindChild ("SubLevels1").gameObject.SetActive (false);
				
				transform.FindChild ("SubLevels2").gameObject.SetActive (false);
				
				transform.FindChild ("SubLevels3").gameObject.SetActive (false);
				
				transform.FindChild ("loading").gameObject.SetActive (true);	

		}

		/// <summary>
		/// Completing Level8 makes GAMEStates.isfinish store 2 under locii.
		/// </summary>
		public void level8 ()
		{
				Application.LoadLevel ("Level8");		
				transform.FindChild ("SubLevels1").gameObject.SetActive (false);
				
				transform.FindChild ("SubLevels2").gameObject.SetActive (false);
				
				transform.FindChild ("SubLevels3").gameObject.SetActive (false);
				
				transform.FindChild ("loading").gameObject.SetActive (true);	

		}

		public void level9 ()
		{
				Application.LoadLevel ("Level9");
				transform.FindChild ("SubLevels1").gameObject.SetActive (false);
				
				transform.FindChild ("SubLevels2").gameObject.SetActive (false);
				
				transform.FindChild ("SubLevels3").gameObject.SetActive (false);
				
				transform.FindChild ("loading").gameObject.SetActive (true);	

		}

		/// <summary>
		/// Level10 and the methods after it repeat the steps of level1 with only the scene name
		/// changed.
		/// </summary>
		public void level10 ()
		{
				Application.LoadLevel ("Level10");		
				transform.FindChild ("SubLevels1").gameObject.SetActive (false);
				
				transform.FindChild ("SubLevels2").gameObject.SetActive (false);
				
				transform.FindChild ("SubLevels3").gameObject.SetActive (false);
				
				transform.FindChild ("loading").gameObject.SetActive (true);	

		}

		public void level11 ()
		{
				Application.LoadLevel ("Level11");		
				transform.FindChild ("SubLevels1").gameObject.SetActive (false);
				
				transform.FindChild ("SubLevels2").gameObject.SetActive (false);
				
				transform.FindChild ("SubLevels3").gameObject.SetActive (false);
				
				transform.FindChild ("loading").gameObject.SetActive (true);	

		}

		public void level12 ()
		{
				Application.LoadLevel ("Level12");
				transform.FindChild ("SubLevels1").gameObject.SetActive (false);
				
				transform.FindChild ("SubLevels2").gameObject.SetActive (false);
				
				transform.FindChild ("SubLevels3").gameObject.SetActive (false);
				
				transform.FindChild ("loading").gameObject.SetActive (true);	

		}

		public void level13 ()
		{
				Application.LoadLevel ("Level13");		
				transform.FindChild ("SubLevels1").gameObject.SetActive (false);
				
				transform.FindChild ("SubLevels2").gameObject.SetActive (false);
				
				transform.FindChild ("SubLevels3").gameObject.SetActive (false);
				
				transform.FindChild ("loading").gameObject.SetActive (true);	

		}

		/// <summary>
		/// Unlike the other level methods, this one hides a single child named Levels instead of
		/// SubLevels1 to SubLevels3. The sub-level panels keep their current state while the
		/// loading child shows.
		/// </summary>
		public void level14 ()
		{
				Application.LoadLevel ("Level14");		
				transform.FindChild ("Levels").gameObject.SetActive (false);
				
				transform.FindChild ("loading").gameObject.SetActive (true);	

		}

		public void level15 ()
		{
				Application.LoadLevel ("Level15");		
				transform.FindChild ("SubLevels1").gameObject.SetActive (false);
				
				transform.FindChild ("SubLevels2").gameObject.SetActive (false);
				
				transform.FindChild ("SubLevels3").gameObject.SetActive (false);
				
				transform.FindChild ("loading").gameObject.SetActive (true);	

		}

		public void level16 ()
		{
				Application.LoadLevel ("Level16");		
				transform.FindChild ("SubLevels1").gameObject.SetActive (false);
				
				transform.FindChild ("SubLevels2").gameObject.SetActive (false);
				
				transform.FindChild ("SubLevels3").gameObject.SetActive (false);
				
				transform.FindChild ("loading").gameObject.SetActive (true);	
	

		}

		public void level17 ()
		{
				Application.LoadLevel ("Level17");		
				transform.FindChild ("SubLevels1").gameObject.SetActive (false);
				
				transform.FindChild ("SubLevels2").gameObject.SetActive (false);
				
				transform.FindChild ("SubLevels3").gameObject.SetActive (false);
				
				transform.FindChild ("loading").gameObject.SetActive (true);	

		}

		public void level18 ()
		{
				Application.LoadLevel ("Level18");		
				transform.FindChild ("SubLevels1").gameObject.SetActive (false);
				
				transform.FindChild ("SubLevels2").gameObject.SetActive (false);
				
				transform.FindChild ("SubLevels3").gameObject.SetActive (false);
				
				transform.FindChild ("loading").gameObject.SetActive (true);	

		}

		public void level19 ()
		{
				Application.LoadLevel ("Level19");
				transform.FindChild ("SubLevels1").gameObject.SetActive (false);
				
				transform.FindChild ("SubLevels2").gameObject.SetActive (false);
				
				transform.FindChild ("SubLevels3").gameObject.SetActive (false);
				
				transform.FindChild ("loading").gameObject.SetActive (true);	

		}

		public void level20 ()
		{
				Application.LoadLevel ("Level20");		
				transform.FindChild ("SubLevels1").gameObject.SetActive (false);
				
				transform.FindChild ("SubLevels2").gameObject.SetActive (false);
				
				transform.FindChild ("SubLevels3").gameObject.SetActive (false);
				
				transform.FindChild ("loading").gameObject.SetActive (true);	

		}

		public void level21 ()
		{
				Application.LoadLevel ("Level21");		
				transform.FindChild ("SubLevels1").gameObject.SetActive (false);
				
				transform.FindChild ("SubLevels2").gameObject.SetActive (false);
				
				transform.FindChild ("SubLevels3").gameObject.SetActive (false);
				
				transform.FindChild ("loading").gameObject.SetActive (true);	

		}

		public void level22 ()
		{
				Application.LoadLevel ("Level22");		
				transform.FindChild ("SubLevels1").gameObject.SetActive (false);
				
				transform.FindChild ("SubLevels2").gameObject.SetActive (false);
				
				transform.FindChild ("SubLevels3").gameObject.SetActive (false);
				
				transform.FindChild ("loading").gameObject.SetActive (true);	

		}

		public void level23 ()
		{
				Application.LoadLevel ("Level23");
				transform.FindChild ("SubLevels1").gameObject.SetActive (false);
				
				transform.FindChild ("SubLevels2").gameObject.SetActive (false);
				
				transform.FindChild ("SubLevels3").gameObject.SetActive (false);
				
				transform.FindChild ("loading").gameObject.SetActive (true);	

		}

		public void level24 ()
		{
				Application.LoadLevel ("Level24");		
				transform.FindChild ("SubLevels1").gameObject.SetActive (false);
				
				transform.FindChild ("SubLevels2").gameObject.SetActive (false);
				
				transform.FindChild ("SubLevels3").gameObject.SetActive (false);
				
				transform.FindChild ("loading").gameObject.SetActive (true);	

		}

		public void level25 ()
		{
				Application.LoadLevel ("Level25");		
				transform.FindChild ("SubLevels1").gameObject.SetActive (false);
				
				transform.FindChild ("SubLevels2").gameObject.SetActive (false);
				
				transform.FindChild ("SubLevels3").gameObject.SetActive (false);
				
				transform.FindChild ("loading").gameObject.SetActive (true);	

		}

		public void level26 ()
		{
				Application.LoadLevel ("Level26");		
				transform.FindChild ("SubLevels1").gameObject.SetActive (false);
				
				transform.FindChild ("SubLevels2").gameObject.SetActive (false);
				
				transform.FindChild ("SubLevels3").gameObject.SetActive (false);
				
				transform.FindChild ("loading").gameObject.SetActive (true);	

		}

		public void level27 ()
		{
				Application.LoadLevel ("Level27");		
				transform.FindChild ("SubLevels1").gameObject.SetActive (false);
				
				transform.FindChild ("SubLevels2").gameObject.SetActive (false);
				
				transform.FindChild ("SubLevels3").gameObject.SetActive (false);
				
				transform.FindChild ("loading").gameObject.SetActive (true);	

		}

		public void level28 ()
		{
				Application.LoadLevel ("Level28");		
				transform.FindChild ("SubLevels1").gameObject.SetActive (false);
				
				transform.FindChild ("SubLevels2").gameObject.SetActive (false);
				
				transform.FindChild ("SubLevels3").gameObject.SetActive (false);
				
				transform.FindChild ("loading").gameObject.SetActive (true);	

		}

		public void level29 ()
		{
				Application.LoadLevel ("Level29");		
				transform.FindChild ("SubLevels1").gameObject.SetActive (false);
				
				transform.FindChild ("SubLevels2").gameObject.SetActive (false);
				
				transform.FindChild ("SubLevels3").gameObject.SetActive (false);
				
				transform.FindChild ("loading").gameObject.SetActive (true);	

		}

		/// <summary>
		/// GAMEStates.isfinish skips the opl update for Level30, so finishing it never raises the
		/// saved index that Start reads.
		/// </summary>
		public void level30 ()
		{
				Application.LoadLevel ("Level30");		
				transform.FindChild ("SubLevels1").gameObject.SetActive (false);
				
				transform.FindChild ("SubLevels2").gameObject.SetActive (false);
				
				transform.FindChild ("SubLevels3").gameObject.SetActive (false);
				
				// As in every level method, the loading child is activated last, after the panels
				// it replaces are hidden.
				transform.FindChild ("loading").gameObject.SetActive (true);	

				

		}


		

}
