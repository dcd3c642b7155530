/*
 * Runs the main menu scene. On start it hides the second eye frame and swaps the two eye frames
 * every second. It slides two characters into place with iTween, shows the button group after 1.5
 * seconds, and keeps checking for a Chartboost interstitial until one is shown. The public
 * handlers load the level-selection scene or open web pages. The network callbacks pass their
 * data, or null on failure, to TenlogixAds.init.
 */
using UnityEngine;
using ChartboostSDK;
using GssAdSdk;

public class MainMenuScript : GSSNetworkHandlerDelegate
{
    
    public GameObject eyesBlinking1, eyesBlinking2, playBtn, ch1, ch2, logo,btns,p1;
    

	void Start ()
    {
        initializeSDK();
        
        

        // Hiding the second frame lets ToggleEyes swap the pair each second, so one frame is
        // visible after each call.
        eyesBlinking2.SetActive(false);
        InvokeRepeating("ToggleEyes", 1, 1);
        // ch2 starts moving at 0.5 s and ch1 at 1.0 s, both along local x, so the buttons shown at
        // 1.5 s appear after both moves have begun.
        iTween.MoveTo(ch2, iTween.Hash("x", 178, "delay", 0.5, "islocal", true));
        iTween.MoveTo(ch1, iTween.Hash("x", -118, "delay", 1.0, "islocal", true));

        Invoke("activeBtns", 1.5f);

        callAds();
    }
    void activeBtns()
    {
        btns.SetActive(true);
    }
   
    void ToggleEyes()
    {
      
        // Only eyesBlinking1 is read, and eyesBlinking2 is always set to its opposite.
        if (eyesBlinking1.activeSelf)
        {
            print("Eyes Toggles");
            eyesBlinking1.SetActive(false);
            eyesBlinking2.SetActive(true);
        }

        else 
        {
            eyesBlinking1.SetActive(true);
            eyesBlinking2.SetActive(false);
        }
    }
	
	// Update is called once per frame
	void Update ()
    {
	
	}

    public void playButtonClick()
    {
        // The scene name must be included in the build settings for this load to succeed.
        Application.LoadLevel("LevelSelection");
    }

    public void PrivacyClicked()
    {
        Application.OpenURL("http://gamestudio.example/privacy.html");
    }

    public void HeyzApShow()
    {
        HZInterstitialAd.show("default");
    }

    public void MoreApps()
    {
        Application.OpenURL(AdNetworkID_Android.MORE_APPS_URL);
    }

    public void RateApp()
    {
        Application.OpenURL(AdNetworkID_Android.RateApp_URL);
    }

    #region Native Api Tenlogix ads

    #region ios callbacks
    public override void NetworkCallFailure(string errorMsg)
    {
        // A failed call still initialises the ad SDK, but with null instead of response data.
        TenlogixAds.init(null); // you can add any other data you want
    }
    #endregion

    #region android callbacks
    /// <summary>
    /// Networks the call success.
    /// </summary>
    /// <param name="data">Data.</param>
    public override void NetworkCallSuccess(string data)
    {
        TenlogixAds.init(data); // you can add any other data you want
    }
    #endregion


    #region app state callbacks
    void OnApplicationQuit()
    {
        TenlogixAds.onApplicationQuit();
    }

    void onApplicationPause(bool isPaused)
    {
    }

    void onApplicationResume(bool isPaused)
    {

    }
    #endregion
    #endregion

    #region sdk init

    void initializeSDK()
    {
        if (!TenlogixAds.tenlogixAdsSdk_initialized)
        {
            //nothing to do here
        }
    }
    #endregion
    
    void callAds()
    {
        // The first check runs after 0.1 s and then once per second; it stops only when
        // callChartAds shows an ad.
        InvokeRepeating("callChartAds", 0.1f, 1f);
        
    }

    void callChartAds()
    {
        
        // When nothing is cached, a cache request is made and the check repeats on the next tick.
        if (Chartboost.hasInterstitial(CBLocation.Default))
        {
            // Show an interstitial
            Chartboost.showInterstitial(CBLocation.Default);
            print("Chart");
            // Cancelling here stops the repeating check from showing a second interstitial.
            CancelInvoke("callChartAds");
        }

        else
        {
            // We don't have one cached, so fetch more
            Chartboost.cacheInterstitial(CBLocation.Default);
        }

    }

}
