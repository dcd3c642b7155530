/*
 * Picks a random disease and character on load and stores them in StaticVariables as the level
 * number and character. It slides the chosen character in while its second object bobs. Timed
 * Invoke calls stop these tweens after 2 and 2.5 seconds and show the disease popup. After that,
 * SelectLevel shows the matching background and an ad, then loads the LevelNO scene half a second
 * later. An interstitial is requested at start and again after each one shown; when none is
 * loaded, a fallback ad call is made instead.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class LevelSelectScript : MonoBehaviour {

	public GameObject[] Character;
	public GameObject[] Bgs;
	public GameObject[] secondobj;
	public GameObject[] popup;
	public int randomDisease;
	public int randomCharacter;
	bool characterTouchEnable;
	/// <summary>
	/// Static, so every instance shares one ad, and it persists across scene loads.
	/// </summary>
	static InterstitialAd interstitial;
	
	// Use this for initialization
	void Start () {
	
		Invoke ("stopTweens", 2f);
		Invoke ("stopLoopTween", 2.5f);
		// Integer Random.Range excludes its upper bound, so disease is 0–3 and character is 0–2.
		// Disease 0 with character 1 becomes character 0; otherwise LevelNO is disease + 1, giving
		// 1–4.
		randomDisease = Random.Range (0, 4);
		randomCharacter = Random.Range (0, 3);
		if (randomDisease == 0 && randomCharacter == 1) {
						randomCharacter = 0;
						StaticVariables.CharacterNo = randomCharacter;
						StaticVariables.LevelNO = 1;
				} else {
						StaticVariables.LevelNO = randomDisease + 1;

						StaticVariables.CharacterNo = randomCharacter;
				}
	
		iTween.MoveTo (Character [randomCharacter], iTween.Hash ("x", -29, "time", 5.0f, "islocal", true));
		iTween.MoveTo (secondobj [randomCharacter], iTween.Hash ("y", 10, "time", .4f, "looptype", iTween.LoopType.pingPong, "islocal", true));
		RequestInterstitial ();
			}
	
	void stopTweens(){
		
			iTween.Stop(Character[randomCharacter]);
			iTween.Stop(secondobj[randomCharacter]);
			popup[randomDisease].SetActive(true);
			iTween.ScaleTo(popup[randomDisease],iTween.Hash("y",1.2f,"delay",0.1f,"time",.5f,"looptype",iTween.LoopType.pingPong));
		characterTouchEnable=true;

		}
	void stopLoopTween()
	{
		iTween.Stop (secondobj [randomCharacter]);
	}
	// Update is called once per frame
	void Update () {

	}
	public void SelectLevel(){
		// Stays false until stopTweens runs, so taps during the first 2 seconds do nothing.
		if (characterTouchEnable) {
						print ("dise" + randomDisease);
						Bgs [randomDisease].SetActive (true);
			ShowInterstitial();
			Invoke("LoadLevel",0.5f);
				}
			}
	public void HomeBtn(){
		Destroy (GameObject.Find ("Chartboost"));
		Destroy(GameObject.Find("AppTrackerAndroid"));
		Application.LoadLevel (0);
		Destroy (GameObject.Find ("audio"));
	}
	void LoadLevel(){

		Application.LoadLevel(StaticVariables.LevelNO);
		characterTouchEnable=false;

	}
	void callAds()
	{
		AlternateAdCall.CallInterstitialAd("LevelSuccess");
		
	}
	public void RequestInterstitial()
	{
		print ("ReqAdmob");

		string adUnitId = "YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID";
		
		// Initialize an InterstitialAd.
		interstitial = new InterstitialAd(adUnitId);

		// Load an interstitial ad.
		AdRequest request = new AdRequest.Builder().Build();
		interstitial.LoadAd(request);
	}

	public void ShowInterstitial(){

		if (interstitial.IsLoaded ()) {
			print("jdoe123");	
			interstitial.Show ();
			RequestInterstitial();

				} else {
			print("jdoe");
			AlternateAdCall.CallInterstitialAd("AdFail");
				}
		}



}
