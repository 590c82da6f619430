using System;
using UnityEngine;
using GoogleMobileAds.Api;
using UnityEngine.SceneManagement;

/// <summary>
/// Loads one interstitial when Start runs and shows it on request. Nothing here requests another
/// after it is shown or fails, so a new one is only loaded when Start runs again.
/// </summary>
public class AdmobTests : MonoBehaviour
{
    private InterstitialAd interstitial;

    // Start is called before the first frame update
    void Start()
    {
        RequestInterstitial(); 
  
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private AdRequest CreateAdRequest()
    {
        // The keyword and the extra go to the ad network with the request. The child-directed flag
        // is explicitly false.
        return new AdRequest.Builder()
            .AddKeyword("game")
            .TagForChildDirectedTreatment(false)
            
            .AddExtra("color_bg", "9B30FF")
            .Build();
    }

    private void RequestInterstitial()
    {
        string adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID"; 

        // The previous ad is destroyed before the field is replaced, so its handlers and resources
        // are released.
        if (this.interstitial != null)
        {
            this.interstitial.Destroy();
        }

        // The handlers are attached before LoadAd below, so an early load or failure event is not
        // missed.
        this.interstitial = new InterstitialAd(adUnitId);

        // Called when an ad request has successfully loaded.
        this.interstitial.OnAdLoaded += this.HandleInterstitialLoaded;
        // Called when an ad request failed to load.
        this.interstitial.OnAdFailedToLoad += this.HandleInterstitialFailedToLoad;
        // Called when an ad is shown.
        this.interstitial.OnAdOpening += this.HandleInterstitialOpened;
        // Called when the ad is closed.
        this.interstitial.OnAdClosed += this.HandleInterstitialClosed;
        // Called when the ad click caused the user to leave the application.
        this.interstitial.OnAdLeavingApplication += this.HandleInterstitialLeftApplication;

        // Load the interstitial with the request.
        this.interstitial.LoadAd(this.CreateAdRequest());
    }

   
     public void ShowInterstitial()
    {
        // Requires Start to have run, because interstitial is null before that. If the ad has not
        // loaded, the call is only logged and the caller continues without an ad.
        if (this.interstitial.IsLoaded())
        {
            this.interstitial.Show();
             
        }
        else
        {
            MonoBehaviour.print("Interstitial is not ready yet");
        }
    }
  
    public void HandleInterstitialLoaded(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleInterstitialLoaded event received");
    }

    /// <summary>
    /// Failure is only logged and never retried, so ShowInterstitial keeps reporting not ready.
    /// </summary>
    public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        MonoBehaviour.print(
            "HandleInterstitialFailedToLoad event received with message: " + args.Message);
    }

    public void HandleInterstitialOpened(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleInterstitialOpened event received");
    }

    public void HandleInterstitialClosed(object sender, EventArgs args)
    {
        
        MonoBehaviour.print("HandleInterstitialClosed event received");
    }

    public void HandleInterstitialLeftApplication(object sender, EventArgs args)
    {
        
        MonoBehaviour.print("HandleInterstitialLeftApplication event received");
    }
}
