/*
 * Manages Android AdMob ads through the controller singleton, covering one interstitial and up to
 * two tracked banners. Awake publishes the static Instance, registers both unit IDs, subscribes to
 * the interstitial events and creates a top smart banner; Start then requests the first
 * interstitial. Banner creation methods differ only in anchor and size: standard sizes are stored
 * in `banner`, and medium rectangles in `kare`. Show, hide, refresh and destroy act on whichever
 * object those fields currently hold. The interstitial events keep TamEkranHazirMi current, and
 * closing an ad queues a new load.
 */
using UnityEngine;

public class Admob : MonoBehaviour {

    /// <summary>
    /// Assigned in Awake, so BannerGetir, OyundanCik and ReklamYonetimi can only reach it once this
    /// component has awakened.
    /// </summary>
    public static Admob Instance { get; private set; }

    /// <summary>
    /// Each standard-size create method overwrites this field, so only the latest standard banner
    /// can be shown, hidden or destroyed through this class.
    /// </summary>
    public GoogleMobileAdBanner banner;
    /// <summary>
    /// Kept apart from `banner`, so a medium rectangle and a standard banner can be handled at the
    /// same time.
    /// </summary>
    public GoogleMobileAdBanner kare;
    public string Banner = "YOUR_ADMOB_BANNER_UNIT_ID";
    public string Tam_Ekran = "YOUR_ADMOB_INTERSTITIAL_UNIT_ID";
    /// <summary>
    /// Becomes true when an interstitial finishes loading and false when one opens.
    /// </summary>
    public bool TamEkranHazirMi { get; set; }

    private void Awake()
    {
        Instance = this;
        TamEkranHazirMi = false;

        // Both unit IDs are handed to the controller before this class makes any banner or
        // interstitial request.
        SA_Singleton<AndroidAdMobController>.instance.Init(Banner); // Yukarıda bulunan Banner adresini gönderiyoruz
        SA_Singleton<AndroidAdMobController>.instance.SetInterstisialsUnitID(Tam_Ekran);

        // The loaded handler sets the ready flag, the opened handler clears it, and the closed
        // handler starts a new load so an ad is waiting for the next show.
        GoogleMobileAd.OnInterstitialLoaded += TamEkranHazirMiFonksiyonu;
        GoogleMobileAd.OnInterstitialOpened += TamEkranAcildiMiFonksiyonu;
        GoogleMobileAd.OnInterstitialClosed += TamEkranKapatildiMiFonksiyonu;

        // Creating the default banner in Awake means `banner` is non-null before another object's
        // Start calls BannerGoster or BannerGizle.
        UstteSmartBannerOlustur();
    }

    private void Start()
    {
        // The first load waits until Start, after Awake has already passed the interstitial unit
        // ID.
        TamEkranReklamYukle();
    }

    // Tam Ekran
    public void TamEkranReklamOlustur()
    {
        SA_Singleton<AndroidAdMobController>.instance.StartInterstitialAd();
    }


    public void TamEkranReklamYukle()
    {
            SA_Singleton<AndroidAdMobController>.instance.LoadInterstitialAd();
    }

    public void TamEkranReklamGoster()
    {
        // A load is requested right after the show call, and the closed handler requests another
        // one, so a single show can lead to two load requests.
        SA_Singleton<AndroidAdMobController>.instance.ShowInterstitialAd();
        TamEkranReklamYukle();
    }

    // Banner

    public void UstteSmartBannerOlustur()
    {
        banner = SA_Singleton<AndroidAdMobController>.instance.CreateAdBanner(TextAnchor.UpperCenter, GADBannerSize.SMART_BANNER);
    }

    public void AlttaSmartBannerOlustur()
    {
        banner = SA_Singleton<AndroidAdMobController>.instance.CreateAdBanner(TextAnchor.LowerCenter, GADBannerSize.SMART_BANNER);
    }

    public void UstteSoldaBannerOlustur()
    {
        banner = SA_Singleton<AndroidAdMobController>.instance.CreateAdBanner(TextAnchor.UpperLeft, GADBannerSize.BANNER);
    }

    public void UstteSagdaBannerOlustur()
    {
        banner = SA_Singleton<AndroidAdMobController>.instance.CreateAdBanner(TextAnchor.UpperRight, GADBannerSize.BANNER);
    }

    public void UstteOrtadaBannerOlustur()
    {
        banner = SA_Singleton<AndroidAdMobController>.instance.CreateAdBanner(TextAnchor.UpperCenter, GADBannerSize.BANNER);
    }

    public void AlttaSoldaBannerOlustur()
    {
        banner = SA_Singleton<AndroidAdMobController>.instance.CreateAdBanner(TextAnchor.LowerLeft, GADBannerSize.BANNER);
    }

    public void AlttaSagdaBannerOlustur()
    {
        banner = SA_Singleton<AndroidAdMobController>.instance.CreateAdBanner(TextAnchor.LowerRight, GADBannerSize.BANNER);
    }

    public void AlttaOrtadaBannerOlustur()
    {
        banner = SA_Singleton<AndroidAdMobController>.instance.CreateAdBanner(TextAnchor.LowerCenter, GADBannerSize.BANNER);
    }

    public void UstteSoldaFullBannerOlustur()
    {
        banner = SA_Singleton<AndroidAdMobController>.instance.CreateAdBanner(TextAnchor.UpperLeft, GADBannerSize.FULL_BANNER);
    }

    public void UstteSagdaFullBannerOlustur()
    {
        banner = SA_Singleton<AndroidAdMobController>.instance.CreateAdBanner(TextAnchor.UpperRight, GADBannerSize.FULL_BANNER);
    }

    public void UstteOrtadaFullBannerOlustur()
    {
        banner = SA_Singleton<AndroidAdMobController>.instance.CreateAdBanner(TextAnchor.UpperCenter, GADBannerSize.FULL_BANNER);
    }

    public void AlttaSoldaFullBannerOlustur()
    {
        banner = SA_Singleton<AndroidAdMobController>.instance.CreateAdBanner(TextAnchor.LowerLeft, GADBannerSize.FULL_BANNER);
    }

    public void AlttaSagdaFullBannerOlustur()
    {
        banner = SA_Singleton<AndroidAdMobController>.instance.CreateAdBanner(TextAnchor.LowerRight, GADBannerSize.FULL_BANNER);
    }

    public void AlttaOrtadaFullBannerOlustur()
    {
        banner = SA_Singleton<AndroidAdMobController>.instance.CreateAdBanner(TextAnchor.LowerCenter, GADBannerSize.FULL_BANNER);
    }

    public void UstteSoldaLeaderboardBannerOlustur()
    {
        banner = SA_Singleton<AndroidAdMobController>.instance.CreateAdBanner(TextAnchor.UpperLeft, GADBannerSize.LEADERBOARD);
    }

    public void UstteSagdaLeaderboardBannerOlustur()
    {
        banner = SA_Singleton<AndroidAdMobController>.instance.CreateAdBanner(TextAnchor.UpperRight, GADBannerSize.LEADERBOARD);
    }

    public void UstteOrtadaLeaderboardBannerOlustur()
    {
        banner = SA_Singleton<AndroidAdMobController>.instance.CreateAdBanner(TextAnchor.UpperCenter, GADBannerSize.LEADERBOARD);
    }

    public void AlttaSoldaLeaderboardBannerOlustur()
    {
        banner = SA_Singleton<AndroidAdMobController>.instance.CreateAdBanner(TextAnchor.LowerLeft, GADBannerSize.LEADERBOARD);
    }

    public void AlttaSagdaLeaderboardBannerOlustur()
    {
        banner = SA_Singleton<AndroidAdMobController>.instance.CreateAdBanner(TextAnchor.LowerRight, GADBannerSize.LEADERBOARD);
    }

    public void AlttaOrtadaLeaderboardBannerOlustur()
    {
        banner = SA_Singleton<AndroidAdMobController>.instance.CreateAdBanner(TextAnchor.LowerCenter, GADBannerSize.LEADERBOARD);
    }

    /// <summary>
    /// Only the medium-rectangle methods use Middle anchors, and they write to `kare` so `banner`
    /// stays untouched.
    /// </summary>
    public void UstteSoldaKareBannerOlustur()
    {
        kare = SA_Singleton<AndroidAdMobController>.instance.CreateAdBanner(TextAnchor.UpperLeft, GADBannerSize.MEDIUM_RECTANGLE);
    }

    public void UstteSagdaKareBannerOlustur()
    {
        kare = SA_Singleton<AndroidAdMobController>.instance.CreateAdBanner(TextAnchor.UpperRight, GADBannerSize.MEDIUM_RECTANGLE);
    }

    public void UstteOrtadaKareBannerOlustur()
    {
        kare = SA_Singleton<AndroidAdMobController>.instance.CreateAdBanner(TextAnchor.UpperCenter, GADBannerSize.MEDIUM_RECTANGLE);
    }

    public void OrtadaSoldaKareBannerOlustur()
    {
        kare = SA_Singleton<AndroidAdMobController>.instance.CreateAdBanner(TextAnchor.MiddleLeft, GADBannerSize.MEDIUM_RECTANGLE);
    }

    public void OrtadaSagdaKareBannerOlustur()
    {
        kare = SA_Singleton<AndroidAdMobController>.instance.CreateAdBanner(TextAnchor.MiddleRight, GADBannerSize.MEDIUM_RECTANGLE);
    }

    public void OrtadaOrtadaKareBannerOlustur()
    {
        kare = SA_Singleton<AndroidAdMobController>.instance.CreateAdBanner(TextAnchor.MiddleCenter, GADBannerSize.MEDIUM_RECTANGLE);
    }

    public void AlttaSoldaKareBannerOlustur()
    {
        kare = SA_Singleton<AndroidAdMobController>.instance.CreateAdBanner(TextAnchor.LowerLeft, GADBannerSize.MEDIUM_RECTANGLE);
    }

    public void AlttaSagdaKareBannerOlustur()
    {
        kare = SA_Singleton<AndroidAdMobController>.instance.CreateAdBanner(TextAnchor.LowerRight, GADBannerSize.MEDIUM_RECTANGLE);
    }

    public void AlttaOrtadaKareBannerOlustur()
    {
        kare = SA_Singleton<AndroidAdMobController>.instance.CreateAdBanner(TextAnchor.LowerCenter, GADBannerSize.MEDIUM_RECTANGLE);
    }



    public void BannerGoster ()
    {
        // The banner is shown only if it has loaded and is not already visible. If `banner` is
        // null, for example after BannerOldur, this line throws a NullReferenceException.
        if (banner.IsLoaded && banner.IsOnScreen == false)
            banner.Show();
    }

    public void BannerGizle()
    {
        if (banner.IsLoaded && banner.IsOnScreen)
            banner.Hide();
    }
   
    public void BannerYenile()
    {
        // Unlike show and hide, refresh has no loaded check.
        banner.Refresh();
    }
 
    public void BannerOldur()
    {
        // The banner is destroyed by its id and the field is cleared, so show, hide or refresh
        // need a create call first.
        SA_Singleton<AndroidAdMobController>.instance.DestroyBanner(banner.id);
        banner = null;
    }

    public void KareGoster()
    {
        if (kare.IsLoaded && kare.IsOnScreen == false)
            kare.Show();
    }

    public void KareGizle()
    {
        if (kare.IsLoaded && kare.IsOnScreen)
            kare.Hide();
    }

    public void KareYenile()
    {
        kare.Refresh();
    }

    public void KareOldur()
    {
        // Works like BannerOldur, but for the medium-rectangle banner in `kare`.
        SA_Singleton<AndroidAdMobController>.instance.DestroyBanner(kare.id);
        kare = null;
    }

    public void TamEkranHazirMiFonksiyonu()
    {
        TamEkranHazirMi = true;
    }
    public void TamEkranAcildiMiFonksiyonu()
    {
        TamEkranHazirMi = false;
    }
    public void TamEkranKapatildiMiFonksiyonu()
    {
        // Reloads after a close so the next TamEkranReklamGoster has an ad ready.
        TamEkranReklamYukle();
    }
}
