/*
 * Each public handler gets the GAMEStates on this same GameObject to pause, resume or reset it,
 * and most of them also call Ads_Manager.ShowInterstitial before or after changing scene.
 */
using UnityEngine;

public class GamePlayButtons : MonoBehaviour
{

		// Use this for initialization
		void Start ()
		{
				Ads_Manager.ADMOB_INT_REQUEST ();
		}

		void Awake ()
		{
				Ads_Manager.ADMOB_INT_REQUEST ();
		}

		// Update is called once per frame
		void Update ()
		{
	
		}

		public void Continue ()
		{
				GetComponent<GAMEStates> ().ispause (false);
		}

		public void Pause ()
		{
				Ads_Manager.ShowInterstitial ();
				GetComponent<GAMEStates> ().ispause (true);
		}

		public void Resume ()
		{
				GetComponent<GAMEStates> ().ispause (false);
				AdController.initAdWithSectionId ("YOUR_AD_SECTION_ID", AdController.TYPE_DISPLAY);
				AdController.loadAd ();	
		}

		/// <summary>
		/// resetvalue clears the static ispauseActive before the reload. A static field outlives
		/// the scene change, so without this the reloaded scene would start with time and audio at
		/// zero.
		/// </summary>
		public void Restart ()
		{
				Ads_Manager.ShowInterstitial ();
				GetComponent<GAMEStates> ().resetvalue ();
				Application.LoadLevel (Application.loadedLevelName);
		}

		public void Menu ()
		{
				
				GetComponent<GAMEStates> ().resetvalue ();
				Application.LoadLevel ("LevelsScene");
				Ads_Manager.ShowInterstitial ();
		}

		public void Upgrade ()
		{
				GetComponent<GAMEStates> ().resetvalue ();
				Application.LoadLevel ("LevelsScene");
				Ads_Manager.ShowInterstitial ();
		}

		public void Next ()
		{
				
				Ads_Manager.ShowInterstitial ();
				GetComponent<GAMEStates> ().resetvalue ();
				// Loads the next scene by build index, so from index 4 it loads index 5.
				Application.LoadLevel (Application.loadedLevel + 1);
		}
}
