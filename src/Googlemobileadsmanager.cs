/*
 * Loads and shows banner, interstitial and rewarded video ads through Google Mobile Ads, gated by
 * the "noAds_management" PlayerPrefs flag. Awake makes the newest instance the static one, turns
 * ads on and requests a rewarded video and an interstitial. Start attaches the rewarded video
 * handlers, repeats those requests, adds a bottom banner and tries the one-time first-run
 * interstitial. A closed interstitial triggers the next request, and a rewarded video that reports
 * a reward before it closes adds 50 coins through GlobleVariables. DisableAds turns ads off for
 * some seconds, and during that time Update keeps hiding and destroying the banner.
 */
using System.Collections;
using System.Collections.Generic;
using System;

using UnityEngine;
using GoogleMobileAds.Api; 

using GoogleMobileAds;
public class Googlemobileadsmanager : MonoBehaviour {

    static bool created = false;
     BannerView bannerView;
    private InterstitialAd interstitial;
    private RewardBasedVideoAd rewardBasedVideo;

    /// <summary>
    /// Set to 0 each time ShowInterstitial shows an ad; otherwise it changes only through
    /// AdCounter.
    /// </summary>
    private int adCounter;

    int adDisplayRatio = 3; 
    /// <summary>
    /// Read by RequestNewBannerInTime on each pass; IsShowTimerAd also hides the banner when this
    /// is cleared.
    /// </summary>
    public bool isShowTimerBanner;
    /// <summary>
    /// Read by ShowNewInterstitialInTime; while false that loop only waits a frame per pass.
    /// </summary>
    public bool isShowTimerInterstitial;

    /// <summary>
    /// Counts every ShowBannerView call, including calls made while ads are off or no banner
    /// exists.
    /// </summary>
    public int showban = 0;
    /// <summary>
    /// Set by the reward event and read and cleared by the close event, so coins are granted once
    /// per rewarded view.
    /// </summary>
    public bool watchvideofull;

    public static Googlemobileadsmanager googleAdsMangerInstance;
    public int i=0;
    /// <summary>
    /// Only ShowInterstitial sets this; requests from Awake, Start or the close handler leave it
    /// unchanged.
    /// </summary>
    bool isInterstitialRequested;
    private void Awake()
    {
        PlayerPrefs.DeleteKey("isAppInstalled");
        
        googleAdsMangerInstance=this;

        

        // Writes 1 on every wake, so ads are on again each time this component starts, whatever
        // was stored before.
        IsEnableAdvertisement = true;

        // The rewarded video object is a shared singleton, so the handlers added in Start stay
        // attached to it until OnDestroy.
        this.rewardBasedVideo = RewardBasedVideoAd.Instance;

        RequestRewardedVideo();

        

        RequestInterstitial();
       
    }

  

    // Use this for initialization
    void Start () {

        
        rewardBasedVideo.OnAdLoaded += this.HandleRewardBasedVideoLoaded;
        rewardBasedVideo.OnAdFailedToLoad += this.HandleRewardBasedVideoFailedToLoad;
        rewardBasedVideo.OnAdOpening += this.HandleRewardBasedVideoOpened;
        rewardBasedVideo.OnAdClosed += this.HandleRewardBasedVideoClosed;
        rewardBasedVideo.OnAdRewarded += this.HandleRewardBasedVideoRewarded;
        rewardBasedVideo.OnAdLeavingApplication += this.HandleRewardBasedVideoLeftApplication;

        RequestRewardedVideo();
        RequestInterstitial();
        RequestNewBanner();

      

        OnrtimeShowAds();
    }

    private void OnrtimeShowAds() {
        // An unset "dummy" key reads as 0, so this shows an interstitial once per install and then
        // records 123 so it never repeats. Called from Start and again when an interstitial has
        // loaded, so the first one shows once it is ready; 123 is recorded before it shows.
        if (PlayerPrefs.GetInt("dummy") == 0 && interstitial.IsLoaded())
        {
            PlayerPrefs.SetInt("dummy", 123);
            interstitial.Show();
        }
    }

    // The rewarded video object outlives this manager, so its handlers are taken off here.
    private void OnDestroy()
    {
        rewardBasedVideo.OnAdLoaded -= this.HandleRewardBasedVideoLoaded;
        rewardBasedVideo.OnAdFailedToLoad -= this.HandleRewardBasedVideoFailedToLoad;
        rewardBasedVideo.OnAdOpening -= this.HandleRewardBasedVideoOpened;
        rewardBasedVideo.OnAdClosed -= this.HandleRewardBasedVideoClosed;
        rewardBasedVideo.OnAdRewarded -= this.HandleRewardBasedVideoRewarded;
        rewardBasedVideo.OnAdLeavingApplication -= this.HandleRewardBasedVideoLeftApplication;
    }

    // Update is called once per frame
    void Update () {
		// While ads are off this runs every frame, so a banner that appears during that time is
		// hidden and destroyed right away.
		if(!IsEnableAdvertisement)
        {
            HideBannerView();
            DestroyBanner();
        }
	}

   

   
    /// <summary>
    /// Shows only when ads are on and a banner exists; it does not request a banner if none has
    /// been made.
    /// </summary>
    public void ShowBannerView()
    {
        Debug.Log("show banner method");
        if (IsEnableAdvertisement)
        {
            if (bannerView != null)
            {
                bannerView.Show();
            }
        }
        showban++;
    }
    public void HideBannerView()
    {
        Debug.Log("HideBannerView banner method");
        if (bannerView != null)
        {
            bannerView.Hide();

        }
    }

    /// <summary>
    /// Releases the native banner but leaves bannerView set; the next RequestBanner replaces the
    /// field.
    /// </summary>
    public void DestroyBanner()
    {
        Debug.Log("DestroyBanner banner method");
        if (bannerView != null)
        {
            bannerView.Destroy();

        }
    }
    public void RequestNewBanner()
    {
        if (IsEnableAdvertisement)
        {
            RequestBanner(AdSize.Banner, AdPosition.Bottom);
        }

    }

    /// <summary>
    /// Creates a new BannerView on each call and attaches the banner handlers to it;
    /// RequestNewBannerInTime hides and destroys the old one first.
    /// </summary>
    public  void RequestBanner(AdSize adSize,AdPosition adPos)
    {
        if (IsEnableAdvertisement)
        {
          

            string adUnitId = "YOUR_BANNER_AD_UNIT_ID";
          

            bannerView = new BannerView(adUnitId, adSize, adPos);

            
            // Set Delegates for banner
             bannerView.OnAdLoaded += this.HandleAdLoaded;
             bannerView.OnAdFailedToLoad += this.HandleAdFailedToLoad;
             bannerView.OnAdOpening += this.HandleAdOpened;
             bannerView.OnAdClosed += this.HandleAdClosed;
             bannerView.OnAdLeavingApplication += this.HandleAdLeftApplication;

            // Create an empty ad request.
            AdRequest request = createAdRequest();
            // Load the banner with the request.
            bannerView.LoadAd(request);
        }
    }

    public  void RequestInterstitial()
    {
        if (IsEnableAdvertisement)
        {
            
            string adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";
            
            // Destroying the previous ad first means an interstitial that is loaded but unshown is
            // dropped whenever another request is made.
            if (interstitial != null)
                interstitial.Destroy();
            interstitial = new InterstitialAd(adUnitId);
            
            // Called when an ad request has successfully loaded.
            interstitial.OnAdLoaded += this.HandleInterstitialLoaded;
            // Called when an ad request failed to load.
            interstitial.OnAdFailedToLoad += this.HandleInterstitialFailedToLoad;
            // Called when an ad is shown.
            interstitial.OnAdOpening += this.HandleInterstitialOpened;
            // Called when the ad is closed.
            interstitial.OnAdClosed += this.HandleInterstitialClosed;
            // Called when the ad click caused the user to leave the application.
            interstitial.OnAdLeavingApplication += this.HandleInterstitialLeftApplication;

            AdRequest request = createAdRequest();
           

            interstitial.LoadAd(request);
            Debug.Log(" call thiss method*****************************************************");
        }

    }

  

    /// <summary>
    /// Unlike the banner and interstitial requests, this does not check IsEnableAdvertisement, so
    /// rewarded videos load even while ads are off.
    /// </summary>
    public void RequestRewardedVideo()
    {
        string adUnitId = "YOUR_REWARDED_AD_UNIT_ID";
        // Create an empty ad request.
        AdRequest request = new AdRequest.Builder().Build();
        // Load the rewarded video ad with the request.
        this.rewardBasedVideo.LoadAd(request, adUnitId);

    }

    /// <summary>
    /// When no video is ready it only starts a load; the caller must call again later to show it.
    /// </summary>
    public void ShowRewardAd()
    {
        if (this.rewardBasedVideo.IsLoaded())
        {
            this.rewardBasedVideo.Show();
        }
        else
        {
            print("Reward based video ad is not ready yet");
            this.RequestRewardedVideo();
        }
    }

    /// <summary>
    /// Banners and interstitials share this empty request; the rewarded video builds its own.
    /// </summary>
    private AdRequest createAdRequest()
    {



        return new AdRequest.Builder().Build();


    }

    public  void ShowInterstitial()
    {
        if (IsEnableAdvertisement)
        {
            if (interstitial != null && interstitial.IsLoaded())
            {

                adCounter = 0;
                interstitial.Show();
                Debug.Log("ShowInterstitial ************************************************************");
            }
            else if (!isInterstitialRequested)
            {
                // One request and one retry at a time: the flag is cleared when that request has
                // loaded or failed, so a retry finding it still loading leaves it be.
                isInterstitialRequested = true;
                RequestInterstitial();
                // Example: called at t=0 with nothing loaded, it requests and checks again at t=5;
                // if the ad loaded it shows, if it failed a new request and check follow at t=10,
                // and if it is still loading nothing more happens.
                StartCoroutine(waiter());
            }
        }
    }

    IEnumerator waiter()
    {
        yield return new WaitForSeconds(5);
        ShowInterstitial();
    }

    public void DisableAds(float t)
    {
        StartCoroutine(DisableAdsForMinCoroutine(t));

    }

    //getter setter method

    public static Googlemobileadsmanager Instance
    {

        get
        {

            return googleAdsMangerInstance;
        }

      



    }

    /// <summary>
    /// A missing key is stored as 1, so ads start on; any stored value other than 1 counts as off.
    /// </summary>
    public bool IsEnableAdvertisement
    {
        get
        {
            
            if(!PlayerPrefs.HasKey("noAds_management"))
               PlayerPrefs.SetInt("noAds_management",1);
            if(PlayerPrefs.GetInt("noAds_management")==1)
                return true ;
            else
                return false;
        }
        set
        {
            if (value)
            {
                PlayerPrefs.SetInt("noAds_management", 1);
            }
            else
            {
                // Turning ads off only hides the banner here; Update then destroys it on the next
                // frame.
                PlayerPrefs.SetInt("noAds_management", 0);
                
                if (bannerView != null)
                {
                    bannerView.Hide();

                }
            }

        }


    }

    public int AdDisplayRatio
    {
        get {
            return adDisplayRatio;
        }

         set
         {

            adDisplayRatio = value;
        }
    }

    public int AdCounter
    {
        get
        {
            return adCounter;
        }

        set
        {
            adCounter = value; 
        }
    }


  /// <summary>
  /// Setting this true shows nothing by itself; RequestNewBannerInTime creates the next banner on
  /// its next pass.
  /// </summary>
  public bool IsShowTimerAd
    {
        get
        {
            return isShowTimerBanner;
        }

        set
        {
            if (!value)
            {
                HideBannerView();
            }
            isShowTimerBanner = value;


        }


    }

    /// <summary>
    /// Every t seconds while isShowTimerBanner is set, the old banner is hidden and destroyed and a
    /// new bottom banner is requested; the loop has no exit and ends only when the coroutine is
    /// stopped.
    /// </summary>
    IEnumerator RequestNewBannerInTime(float t)
    {
        while (true)
        {
            if (isShowTimerBanner)
            {
                HideBannerView();
                DestroyBanner();
                // With ads off this request does nothing, so the banner stays gone until the next
                // pass after ads come back on.
                RequestBanner(AdSize.Banner, AdPosition.Bottom);

            }
            yield return new WaitForSeconds(t);



        }
    }

    IEnumerator ShowNewInterstitialInTime(float minTime ,float maxTime)
    {
        while (true)
        {
            if (isShowTimerInterstitial)
            {
                // The float Range includes both ends, so minTime 30 and maxTime 60 waits anywhere
                // from 30 to 60 seconds.
                float t = UnityEngine.Random.Range(minTime, maxTime);

                yield return new WaitForSeconds(t);
                if (IsEnableAdvertisement)
                {
                    if (interstitial != null && interstitial.IsLoaded())
                    {
                        // Shows directly, so unlike ShowInterstitial it does not reset adCounter
                        // or request an ad when none is loaded.
                        interstitial.Show();
                    }




                }
            }
            yield return null;
        }
    }


    /// <summary>
    /// Overlapping calls do not add up: DisableAds(60) at 0 s and again at 30 s turn ads back on at
    /// 60 s, not 90 s.
    /// </summary>
    public IEnumerator DisableAdsForMinCoroutine(float t)
    {

        HideBannerView();
        DestroyBanner();

        IsEnableAdvertisement = false;

        yield return new WaitForSeconds(t);


        // If the coroutine is stopped during the wait, the flag stays 0 until the next Awake sets
        // it back to 1.
        IsEnableAdvertisement = true;


    }

    //Events
    public  void HandleAdLoaded(object sender, EventArgs args)
    {
    }

    public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
    }

    public void HandleAdOpened(object sender, EventArgs args)
    {
    }

    void HandleAdClosing(object sender, EventArgs args)
    {
    }

    public  void HandleAdClosed(object sender, EventArgs args)
    {
    }

    public void HandleAdLeftApplication(object sender, EventArgs args)
    {
    }

    public void HandleInterstitialLoaded(object sender, EventArgs args)
    {
        // Clearing the flag lets the next ShowInterstitial call start a fresh request.
        isInterstitialRequested = false;
        OnrtimeShowAds();
    }

    public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        isInterstitialRequested = false;
    }

    public void HandleInterstitialOpened(object sender, EventArgs args)
    {
    }

    void HandleInterstitialClosing(object sender, EventArgs args)
    {
    }

    public void HandleInterstitialClosed(object sender, EventArgs args)
    {
        // Runs whichever code showed the ad, so a new interstitial starts loading as soon as one
        // is dismissed.
        RequestInterstitial();
    }

    public void HandleInterstitialLeftApplication(object sender, EventArgs args)
    {
    }

    //Rewared video
    public void HandleRewardBasedVideoLoaded(object sender, EventArgs args)
    {
    }

    public void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
    }

    public void HandleRewardBasedVideoOpened(object sender, EventArgs args)
    {
    }

    public void HandleRewardBasedVideoStarted(object sender, EventArgs args)
    {
    }

    public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
    {
        int rewardvalue = 50;
        // The next video starts loading on every close, whether or not a reward was earned.
        RequestRewardedVideo();

        if (watchvideofull == true)
        {

            // Adds a fixed 50 coins through GlobleVariables, which saves the total and updates its
            // Text; a GlobleVariables instance must exist by then.
            GlobleVariables.Instance.Coins = GlobleVariables.Instance.Coins + 50;
            watchvideofull = false;

        }
    }

    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {


        double amount = args.Amount;

        // The coins are added only when the video closes, so a reward event with no later close
        // grants nothing.
        watchvideofull = true;

    }

    public void HandleRewardBasedVideoLeftApplication(object sender, EventArgs args)
    {
    }
}
