	/*
	 * Shows an AdMob interstitial when the Game or mainMenu scene starts: Start initialises AdMob,
	 * requests an ad for that scene and starts ReklamGetir, which polls once a second and then
	 * displays the ad.
	 */
	using UnityEngine;
using System.Collections;

public class admobReklam: MonoBehaviour
{


	void Start ()
	{



		AdMob.init ("pub-XXXXXXXXXXXXXXXX", "pub-XXXXXXXXXXXXXXXX");

		
		AdMob.init ("pub-XXXXXXXXXXXXXXXX", "pub-XXXXXXXXXXXXXXXX");
		




		
		// In the Game scene the banner is also removed right after the coroutine starts.
		if (Application.loadedLevelName == "Game") {
			
			AdMob.requestInterstital ("ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX", "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX");
			StartCoroutine (ReklamGetir());
			
			
			AdMob.destroyBanner ();
			
			

			
			Debug.Log("oyungecıs");
		}





		
		
		



		
		
		
		AdMob.init ("pub-XXXXXXXXXXXXXXXX", "pub-XXXXXXXXXXXXXXXX");
		
		if (Application.loadedLevelName == "mainMenu") {
			AdMob.requestInterstital ("ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX", "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX");
			StartCoroutine (ReklamGetir());
			Debug.Log("menugecıs");

		}
		
		
		
		
		
		
		
		
		
		
		
	}




	IEnumerator ReklamGetir(){
		
		bool wait = true;
		
		AdMob.requestInterstital ("ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX", "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX");
		
		// Readiness is checked before each one-second wait, so the ad shows one second after the
		// check that finds it ready.
		while (wait) 
		{
			wait = !AdMob.isInterstitalReady ();
			yield return new WaitForSeconds (1);			
		}
		
		
		if (!wait) 
		{
			
			AdMob.displayInterstital ();


			
		}
	}
	
}
