/*
 * Puts the singleton AndroidAdMobController behind one scene component, which other scripts reach
 * through the static Instance. Awake starts the controller with the banner unit id and sets the
 * interstitial id. It then subscribes three interstitial events and creates a bottom smart banner
 * that stays hidden after it loads. Start requests the first interstitial. The component holds at
 * most two banner handles: banner for strip sizes and kare for medium rectangles, and each
 * creation method overwrites its own field. The interstitial cycle runs on controller events:
 * loaded sets TamEkranHazirMi, opened clears it, and closed requests a new one.
 */
using UnityEngine;
using UnionAssets.FLE;

public class Admob : MonoBehaviour
{
    /// <summary>
    /// Banner unit id, handed to the controller's Init in Awake before any banner is created.
    /// </summary>
    public string Banner;
    /// <summary>
    /// Interstitial unit id; it must be set in the Inspector, because Awake passes it to the
    /// controller before Start makes the first load request.
    /// </summary>
    public string Tam_Ekran;

    /// <summary>
    /// Handle of the current strip banner. The creation methods replace it without destroying the
    /// earlier one, and BannerOldur sets it to null. BannerGoster, BannerGizle and BannerYenile
    /// expect it to be non-null.
    /// </summary>
    public GoogleMobileAdBanner banner;
    /// <summary>
    /// Handle of the current medium-rectangle banner. It stays null until one of the Kare creation
    /// methods runs, and KareGoster, KareGizle and KareYenile expect it to be set.
    /// </summary>
    public GoogleMobileAdBanner kare;

    /// <summary>
    /// Holds whichever instance ran Awake most recently; the other scripts reach every ad call
    /// through it.
    /// </summary>
    public static Admob Instance { get; private set; }

    /// <summary>
    /// True between the loaded event and the opened event, so callers can check it before showing
    /// an interstitial.
    /// </summary>
    public bool TamEkranHazirMi { get; set; }

    void Awake()
    {
        // Instance is set first because Awake runs before any Start in the scene, so scripts such
        // as BannerGetir that call Admob.Instance in Start find it.
        Instance = this;

        TamEkranHazirMi = false;


        // The controller gets the banner unit id before the interstitial id, the listeners and the
        // first banner are set up.
        SA_Singleton<AndroidAdMobController>.instance.Init(Banner);

        SA_Singleton<AndroidAdMobController>.instance.SetInterstisialsUnitID(Tam_Ekran);


        // These three listeners drive TamEkranHazirMi and the reload loop; OnDestroy removes them
        // with the same method delegates.
        SA_Singleton<AndroidAdMobController>.instance.addEventListener("on_interstitial_ad_loaded", TamEkranHazirMiFonksiyonu);
        SA_Singleton<AndroidAdMobController>.instance.addEventListener("on_interstitial_ad_opened", TamEkranAcildiMiFonksiyonu);
        SA_Singleton<AndroidAdMobController>.instance.addEventListener("on_interstitial_ad_closed", TamEkranKapatildiMiFonksiyonu);

        // A bottom smart banner exists from startup, so BannerGoster has a handle even when no
        // other layout is chosen.
        AlttaSmartBannerOlustur();

        // With ShowOnLoad off, the banner stays hidden after it loads until BannerGoster is
        // called.
        banner.ShowOnLoad = false;
    }
    /// <summary>
    /// The controller outlives the scene, so a reloaded scene's Awake would add its listeners and
    /// banner beside these: they go with this component.
    /// </summary>
    void OnDestroy()
    {
        SA_Singleton<AndroidAdMobController>.instance.removeEventListener("on_interstitial_ad_loaded", TamEkranHazirMiFonksiyonu);
        SA_Singleton<AndroidAdMobController>.instance.removeEventListener("on_interstitial_ad_opened", TamEkranAcildiMiFonksiyonu);
        SA_Singleton<AndroidAdMobController>.instance.removeEventListener("on_interstitial_ad_closed", TamEkranKapatildiMiFonksiyonu);

        // Only non-null handles are destroyed, so a banner already released by BannerOldur or
        // KareOldur is not read again.
        if (banner != null) BannerOldur();
        if (kare != null) KareOldur();
    }
    void Start()
    {
        // The first interstitial request waits until Start, after Awake has given the controller
        // the unit id.
        TamEkranReklamYukle();
    }

    /*TAMAMIYLA REKLAM FONKSIYONLARIYLA ILGILI İŞLEMLER*/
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
        // Shows the interstitial the controller holds and at once requests the next one. The close
        // event also calls TamEkranReklamYukle, so each show can lead to two load requests.
        SA_Singleton<AndroidAdMobController>.instance.ShowInterstitialAd();

        TamEkranReklamYukle();
    }
    public void UstteSmartBannerOlustur()
    {
        // Top smart banner. Like every creation method below, it overwrites banner without
        // destroying the handle it held before.
        banner = SA_Singleton<AndroidAdMobController>.instance.CreateAdBanner(TextAnchor.UpperCenter, GADBannerSize.SMART_BANNER);
    }
    public void AlttaSmartBannerOlustur()
    {
        banner = SA_Singleton<AndroidAdMobController>.instance.CreateAdBanner(TextAnchor.LowerCenter, GADBannerSize.SMART_BANNER);
    }

    /// <summary>
    /// The fixed BANNER variants differ only in the TextAnchor edge or corner they pass.
    /// </summary>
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
    /// <summary>
    /// FULL_BANNER variants follow the same pattern with the larger fixed size.
    /// </summary>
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
    /// <summary>
    /// LEADERBOARD variants follow the same pattern.
    /// </summary>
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
    /// The medium-rectangle variants write to kare instead of banner, so a rectangle can sit beside
    /// a strip banner. Unlike the strip sizes, they also offer the three middle anchors.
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


    public void BannerGoster()
    {
        // Acts only on a banner that has loaded and is not yet on screen. A call made before
        // loading does nothing and is not retried.
        if (banner.IsLoaded)
        {
            if (banner.IsOnScreen == false)
            {
                banner.Show();
            }
        }
    }

    /// <summary>
    /// Mirror of BannerGoster: it hides only a loaded banner that is currently visible.
    /// </summary>
    public void BannerGizle()
    {
        if (banner.IsLoaded)
        {
            if (banner.IsOnScreen == true)
            {
                banner.Hide();
            }
        }
    }

    public void BannerYenile()
    {
        // Calls Refresh without the IsLoaded check that the show and hide methods use.
        banner.Refresh();
    }
    public void BannerOldur()
    {
        // The controller destroys the banner by id, and the field is then cleared so OnDestroy
        // skips it.
        SA_Singleton<AndroidAdMobController>.instance.DestroyBanner(banner.id);

        banner = null;
    }

    public void KareGoster()
    {
        // Uses the same loaded and on-screen guards as BannerGoster, applied to the rectangle.
        if (kare.IsLoaded)
            if (kare.IsOnScreen == false)
            {
                kare.Show();
            }
    }

    public void KareGizle()
    {
        if (kare.IsLoaded)
            if (kare.IsOnScreen == true)
            {
                kare.Hide();
            }
    }

    public void KareYenile()
    {
        kare.Refresh();
    }

    public void KareOldur()
    {
        // Releases the rectangle in the same order as BannerOldur: destroy by id, then clear the
        // field.
        SA_Singleton<AndroidAdMobController>.instance.DestroyBanner(kare.id);

        kare = null;
    }

    public void TamEkranHazirMiFonksiyonu()
    {
        // Handler for on_interstitial_ad_loaded.
        TamEkranHazirMi = true;
    }

    public void TamEkranAcildiMiFonksiyonu()
    {
        // Cleared when the ad opens, so the ad that is showing is no longer reported as ready.
        TamEkranHazirMi = false;
    }

    public void TamEkranKapatildiMiFonksiyonu()
    {
        // Requesting a new ad on close keeps an interstitial loading after each dismissal.
        TamEkranReklamYukle();
    }
}
