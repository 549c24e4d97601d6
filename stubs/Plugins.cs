// Stand-ins for the Android ad and native plugins (AdMob, StartApp, native dialogs and the rating
// page). There is no device or ad network here: each prints a line for what the device would show.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

// One T, made on first use.
public static class SA_Singleton<T> where T : class, new()
{
    static T made;
    public static T instance { get { return made ?? (made = new T()); } }
}

public enum GADBannerSize { SMART_BANNER, BANNER, FULL_BANNER, LEADERBOARD, MEDIUM_RECTANGLE }

public static class GoogleMobileAd
{
    public static event Action OnInterstitialLoaded = delegate { };
    public static event Action OnInterstitialOpened = delegate { };
    public static event Action OnInterstitialClosed = delegate { };

    internal static void Loaded() { OnInterstitialLoaded(); }
    internal static void Opened() { OnInterstitialOpened(); }
    internal static void Closed() { OnInterstitialClosed(); }
}

public class GoogleMobileAdBanner
{
    public GoogleMobileAdBanner(int id, TextAnchor anchor, GADBannerSize size)
    {
        this.id = id;
        IsLoaded = IsOnScreen = true;
        Console.WriteLine("[AdMob] banner " + id + " (" + size + ") loaded and shown at " + anchor);
    }

    public int id { get; }
    public bool IsLoaded { get; }
    public bool IsOnScreen { get; internal set; }

    public void Show() { IsOnScreen = true; Console.WriteLine("[AdMob] banner " + id + " shown"); }
    public void Hide() { IsOnScreen = false; Console.WriteLine("[AdMob] banner " + id + " hidden"); }
    public void Refresh() { Console.WriteLine("[AdMob] banner " + id + " refreshed"); }
}

public class AndroidAdMobController
{
    readonly Dictionary<int, GoogleMobileAdBanner> banners = new Dictionary<int, GoogleMobileAdBanner>();
    bool interstitialReady;

    public void Init(string bannerUnitId) { Console.WriteLine("[AdMob] started with banner unit " + bannerUnitId); }
    public void SetInterstisialsUnitID(string unitId) { Console.WriteLine("[AdMob] interstitial unit " + unitId); }

    public void LoadInterstitialAd()
    {
        // Loading finishes at once and raises OnInterstitialLoaded inside this call, whereas a
        // real ad network loads asynchronously.
        interstitialReady = true;
        GoogleMobileAd.Loaded();
    }

    // A ready interstitial is shown and then closed by the user; with none ready nothing shows.
    public void ShowInterstitialAd()
    {
        if (!interstitialReady) return;
        interstitialReady = false;
        Console.WriteLine("[AdMob] interstitial shown");
        // Opened and Closed fire back to back in this one call; on a device, Closed comes only
        // when the user dismisses the ad.
        GoogleMobileAd.Opened();
        Console.WriteLine("[AdMob] interstitial closed");
        GoogleMobileAd.Closed();
    }

    public void StartInterstitialAd()
    {
        LoadInterstitialAd();
        ShowInterstitialAd();
    }

    public GoogleMobileAdBanner CreateAdBanner(TextAnchor anchor, GADBannerSize size)
    {
        var banner = new GoogleMobileAdBanner(banners.Count + 1, anchor, size);
        banners[banner.id] = banner;
        return banner;
    }

    public void DestroyBanner(int id)
    {
        banners[id].IsOnScreen = false;
        Console.WriteLine("[AdMob] banner " + id + " destroyed");
    }
}

// A native dialog: it stays open until the host presses one of its buttons.
public abstract class AndroidPopUp
{
    readonly AndroidDialogResult[] buttons;
    public static AndroidPopUp open { get; private set; }
    public event Action<AndroidDialogResult> ActionComplete = delegate { };

    protected AndroidPopUp(string title, string message, params AndroidDialogResult[] buttons)
    {
        this.buttons = buttons;
        open = this;
        Console.WriteLine("[dialog] " + title + ": " + message + " [" + string.Join("] [", buttons) + "]");
    }

    public void Press(AndroidDialogResult button)
    {
        if (!buttons.Contains(button))
        {
            Console.WriteLine("[dialog] has no " + button + " button");
            return;
        }
        open = null;
        Console.WriteLine("[dialog] " + button + " pressed");
        ActionComplete(button);
    }
}

public class AndroidDialog : AndroidPopUp
{
    AndroidDialog(string title, string message) : base(title, message, AndroidDialogResult.YES, AndroidDialogResult.NO) { }
    public static AndroidDialog Create(string title, string message) { return new AndroidDialog(title, message); }
}

public class AndroidRateUsPopUp : AndroidPopUp
{
    AndroidRateUsPopUp(string title, string message)
        : base(title, message, AndroidDialogResult.RATED, AndroidDialogResult.REMIND, AndroidDialogResult.DECLINED) { }

    public static AndroidRateUsPopUp Create(string title, string message, string url)
    {
        return new AndroidRateUsPopUp(title, message + " (" + url + ")");
    }
}

public static class AndroidNativeUtility
{
    public static void OpenAppRatingPage(string url) { Application.OpenURL(url); }
}

namespace StartApp
{
    public static class StartAppWrapper
    {
        static bool adReady;

        public static void loadAd() { adReady = true; }

        public static void showAd()
        {
            if (!adReady) return;
            adReady = false;
            Console.WriteLine("[StartApp] interstitial shown");
        }

        // A ready ad takes the back key; with none, the app goes on to quit.
        public static bool onBackPressed(string gameObjectName)
        {
            if (!adReady) return false;
            showAd();
            return true;
        }
    }
}
