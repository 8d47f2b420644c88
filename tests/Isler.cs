/*
 * Drives the whole app through Baslangic's text commands and checks both what it prints and the
 * scene it leaves behind. The constructor puts in a new AdMob controller, sends Console output to
 * a StringWriter and calls Basla, so each test starts at the loaded Menu. Yap runs commands
 * through Baslangic.Komut and returns only the lines those commands printed. Most tests first
 * click the menu's load button to build the game scene, then click, drag, drop, press keys or
 * advance frames, and assert on objects found by path, on component fields and on printed lines.
 */
using System;
using System.IO;
using System.Linq;
using UnionAssets.FLE;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The stand-in engine and ad services keep static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test for each job of shared/JOBS.md through the start's scenes and commands, then the rules they rest on.
/// </summary>
public class Isler
{
    /// <summary>
    /// Path prefix of the necklace product inside its design panel; the trailing slash lets
    /// template and slot paths be appended.
    /// </summary>
    const string Kolye = "Canvas/KolyeTasarimPaneli/Kolye/";
    /// <summary>
    /// The ruby clone that lands in the first box; Instantiate's "(Clone)" suffix is part of its
    /// name.
    /// </summary>
    const string Yakut = "Canvas/TasMenusu/Kutu0/Yakut(Clone)";
    readonly StringWriter cikti = new StringWriter();

    public Isler()
    {
        // Each test is a fresh run of the app.
        SA_Singleton<AndroidAdMobController>.instance = new AndroidAdMobController();
        // Output is captured before Basla, so the Menu load's lines are kept too, though Yap
        // returns only what comes after.
        Console.SetOut(cikti);
        Baslangic.Basla();
    }

    /// <summary>
    /// Runs the commands and gives back the lines they printed.
    /// </summary>
    string[] Yap(params string[] komutlar)
    {
        // Offset into the accumulated output, so each call returns only its own lines; blank lines
        // are dropped.
        int bas = cikti.ToString().Length;
        foreach (var komut in komutlar) Baslangic.Komut(komut);
        return cikti.ToString().Substring(bas).Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
    }

    /// <summary>
    /// Clicks the menu's loader with the argument Oyun, calling SahneYukleyici's SahneYukle to
    /// build the game scene.
    /// </summary>
    string[] Oyun() => Yap("click Canvas/Oyna SahneYukle Oyun");
    static GameObject Bul(string yol) => GameObject.Find(yol);
    static T Al<T>(string yol) => GameObject.Find(yol).GetComponent<T>();
    static int Say(string[] satirlar, string parca) => satirlar.Count(s => s.Contains(parca));

    [Fact]
    public void SahneBaslar()
    {
        var satirlar = Oyun();
        // The game load's first three lines, in this order: AdMob init, interstitial unit, then
        // banner 1 at the bottom centre.
        Assert.Equal(new[] { "AdMob: init banner-birimi", "AdMob: interstitial unit tam-ekran-birimi", "AdMob: banner 1 created at LowerCenter, SMART_BANNER" }, satirlar.Take(3));
        Assert.True(Admob.Instance.TamEkranHazirMi);
        Assert.Equal(2, Say(satirlar, "StartApp: ad loaded"));
        Assert.False(Al<Image>("Canvas/Yukleniyor").enabled);
        Assert.True(Al<AudioSource>("Kamera").isPlaying);
        Assert.Equal("SesAcik", Al<Image>("Canvas/Ses").sprite.name);
        // Loaded again, the scene leaves no banner or listener of the old one behind.
        Assert.Contains("AdMob: banner 1 destroyed", Yap("click Canvas/AnaMenu SahneYukle Menu"));
        Oyun();
        // Skip(2) drops the two lines of showing; closing must then print exactly one closed and
        // one loaded line, so the first scene's listeners leave nothing behind.
        Assert.Equal(new[] { "AdMob: on_interstitial_ad_closed", "AdMob: on_interstitial_ad_loaded" }, Yap("click Canvas/Reklam TamEkranReklamGoster", "key Escape").Skip(2));
    }

    [Fact]
    public void BannerGizlenirGeriGelir()
    {
        Assert.Contains("AdMob: banner 1 shown", Oyun());
        // A second hide, or a second bring-back, prints nothing: each changes the banner only
        // once.
        Assert.Equal(new[] { "AdMob: banner 1 hidden" }, Yap("click Canvas/Reklam BannerReklamGizle", "click Canvas/Reklam BannerReklamGizle"));
        Assert.Equal(new[] { "AdMob: banner 1 shown" }, Yap("click Canvas/Reklam BannerReklamGeriGetir", "click Canvas/Reklam BannerReklamGeriGetir"));
    }

    [Fact]
    public void BannerVeKareKurulur()
    {
        Oyun();
        // Order matters: each command acts on the banner or square made just before, and ids count
        // 2 and 3 because the controller's counter goes on from the first banner.
        var komutlar = new[] { "BannerOldur", "UstteSagdaLeaderboardBannerOlustur", "BannerGoster", "BannerYenile", "OrtadaSoldaKareBannerOlustur", "KareGoster", "KareOldur" };
        Assert.Equal(new[] { "AdMob: banner 1 destroyed", "AdMob: banner 2 created at UpperRight, LEADERBOARD", "AdMob: banner 2 shown", "AdMob: banner 2 refreshed",
            "AdMob: banner 3 created at MiddleLeft, MEDIUM_RECTANGLE", "AdMob: banner 3 shown", "AdMob: banner 3 destroyed" },
            Yap(komutlar.Select(k => "click Canvas/Reklam " + k).ToArray()));
    }

    [Fact]
    public void TamEkranReklam()
    {
        Oyun();
        Assert.Equal(new[] { "AdMob: on_interstitial_ad_opened", "AdMob: on_interstitial_ad_loaded" }, Yap("click Canvas/Reklam TamEkranReklamGoster"));
        Assert.True(Admob.Instance.TamEkranHazirMi);
        // Escape goes to the open interstitial rather than to a frame, so it closes the ad and a
        // new one loads.
        Assert.Equal(new[] { "AdMob: on_interstitial_ad_closed", "AdMob: on_interstitial_ad_loaded" }, Yap("key Escape"));
        // Creating loads and shows at once, so afterwards no interstitial is ready.
        Assert.Equal(new[] { "AdMob: on_interstitial_ad_loaded", "AdMob: on_interstitial_ad_opened" }, Yap("click Canvas/Reklam TamEkranReklamOlustur"));
        Assert.False(Admob.Instance.TamEkranHazirMi);
    }

    [Fact]
    public void ReklamDugmeleri()
    {
        Oyun();
        foreach (var dugme in new[] { "TasarimDugmesineBasildi", "GeriDonDugmesineBasildi" })
        {
            // Before each button the banner is hidden; each button must open exactly one
            // interstitial and leave the banner on screen again.
            var satirlar = Yap("click Canvas/Reklam BannerReklamGizle", "click Canvas/Reklam " + dugme, "key Escape");
            Assert.Equal(1, Say(satirlar, "on_interstitial_ad_opened"));
            Assert.True(Admob.Instance.banner.IsOnScreen);
        }
        Assert.Equal(new[] { "StartApp: ad shown", "StartApp: ad loaded", "StartApp: ad shown", "StartApp: ad loaded" },
            Yap("click Canvas/Reklam TamamDugmesineBasildi", "click Canvas/Reklam ShowDugmesineBasildi"));
    }

    [Fact]
    public void ZamanliReklam()
    {
        Oyun();
        // Each frame is one second, so 121 frames measure 121 seconds against the scene's
        // 60-second ReklamYenilemeSn.
        Assert.Equal(1, Say(Yap("frames 121 1"), "StartApp: ad shown"));
        Assert.Equal(1, Say(Yap("frames 1 1"), "StartApp: ad shown"));
    }

    [Fact]
    public void GeriTusuReklamYoksaCikar()
    {
        Oyun();
        // The first Escape uses up the loaded StartApp ad and the app stays; the second finds no
        // ad and quits.
        Assert.Contains("StartApp: ad shown", Yap("key Escape"));
        Assert.False(Engine.Quitted);
        Assert.Equal(new[] { "Application.Quit" }, Yap("key Escape"));
        Assert.True(Engine.Quitted);
    }

    [Fact]
    public void SahneYuklenirYoksaKalir()
    {
        // An unknown scene prints the load error and leaves the Menu in place with its loading
        // image still enabled.
        Assert.Contains("couldn't be loaded", Yap("click Canvas/Oyna SahneYukle Yok")[0]);
        Assert.NotNull(Bul("Canvas/Oyna"));
        Assert.True(Al<Image>("Canvas/Yukleniyor").enabled);
        Oyun();
        Assert.Null(Bul("Canvas/Oyna"));
    }

    [Fact]
    public void MuzikAcilirKapanir()
    {
        Oyun();
        var muzik = Al<AudioSource>("Kamera");
        // Five seconds of music, then off, then three frames: the paused time stays at 5, asserted
        // after turning it back on.
        Yap("frames 5 1", "click Canvas/Ses AcKapa", "frames 3 1");
        Assert.False(muzik.isPlaying);
        Assert.Equal("SesKapali", Al<Image>("Canvas/Ses").sprite.name);
        Yap("click Canvas/Ses AcKapa");
        Assert.True(muzik.isPlaying);
        Assert.Equal(5, muzik.time);
        Assert.Equal("SesAcik", Al<Image>("Canvas/Ses").sprite.name);
    }

    [Fact]
    public void TasMenusuDolar()
    {
        Oyun();
        // Yakut then Inci fill the three boxes; afterwards each box holds one stone, Inci's.
        Yap("click Canvas/MankenPaneli/Kolye Tiklandi", "click Canvas/TasMenusu/YakutGetir TaslariGetir", "click Canvas/TasMenusu/InciGetir TaslariGetir");
        for (int i = 0; i < 3; i++)
        {
            var kutu = Bul("Canvas/TasMenusu/Kutu" + i).transform;
            Assert.Equal(1, kutu.childCount);
            Assert.Equal("Inci" + i, kutu.GetChild(0).GetComponent<Image>().sprite.name);
            Assert.Equal(new Vector3(0.5f, 0.5f, 1), kutu.GetChild(0).localScale);
        }
    }

    [Fact]
    public void TasarimaGecer()
    {
        Oyun();
        Yap("click Canvas/MankenPaneli/Kolye Tiklandi");
        Assert.Equal(0, Al<Image>("Canvas/Manken").color.a);
        Assert.False(Bul("Canvas/MankenPaneli").activeSelf);
        Assert.True(Bul("Canvas/KolyeTasarimPaneli").activeSelf && Bul("Canvas/TasMenusu").activeSelf);
        // The very same array, not a copy: the active templates are the chosen product's Kaliplar.
        Assert.Same(Al<KalipYonetimi>(Kolye.TrimEnd('/')).Kaliplar, KameraYonetimi.Ornek.AktifKaliplar);
    }

    void TasHazirla()
    {
        Oyun();
        Yap("click Canvas/MankenPaneli/Kolye Tiklandi", "click Canvas/TasMenusu/YakutGetir TaslariGetir");
    }

    [Fact]
    public void TasSlotaYerlesir()
    {
        TasHazirla();
        Yap("drag " + Yakut);
        // While a Tur-1 stone is dragged, Kalip0, which has empty Tur-1 slots, moves to the last
        // place among the two templates, from index 0 to 1.
        Assert.Equal(1, Bul(Kolye + "Kalip0").transform.GetSiblingIndex());
        Yap("drop " + Kolye + "Kalip0/Slot0");
        var slot = Bul(Kolye + "Kalip0/Slot0").transform;
        var tas = slot.GetChild(0);
        Assert.Equal(Vector3.zero, tas.localPosition);
        Assert.Equal(0, slot.GetComponent<Image>().color.a);
        // The placed stone is refused as a drag source, and box 0 has a new ruby with sprite
        // Yakut0.
        Assert.Contains("can't be dragged", Yap("drag " + Kolye + "Kalip0/Slot0/Yakut(Clone)")[0]);
        Assert.Equal("Yakut0", Al<Image>(Yakut).sprite.name);
        // After the drop Kalip0 is back at index 0.
        Assert.Equal(0, Bul(Kolye + "Kalip0").transform.GetSiblingIndex());
        Yap("drag " + Yakut, "drop " + Kolye + "Kalip0/Slot0");
        Assert.Equal(1, slot.childCount);
        // A second ruby dropped on the filled slot replaces the first one rather than joining it.
        Assert.NotSame(tas, slot.GetChild(0));
    }

    [Fact]
    public void YanlisYereBirakilanTasAtilir()
    {
        TasHazirla();
        Yap("drag " + Yakut, "drop " + Kolye + "Kalip0/Slot0");
        // Three wrong targets: a Tur-2 slot, the placed stone itself, and empty space; each time
        // the dragged ruby is destroyed and box 0 again holds exactly one.
        foreach (var hedef in new[] { Kolye + "Kalip1/Slot0", Kolye + "Kalip0/Slot0/Yakut(Clone)", "-" })
        {
            var tas = Bul(Yakut);
            Yap("drag " + Yakut, "drop " + hedef);
            Assert.False(tas);
            Assert.Equal(1, Bul("Canvas/TasMenusu/Kutu0").transform.childCount);
        }
        Assert.Equal(0, Bul(Kolye + "Kalip1/Slot0").transform.childCount);
        Assert.Equal(1, Bul(Kolye + "Kalip0/Slot0").transform.childCount);
        Assert.Equal(0, Bul(Kolye + "Kalip0/Slot0").transform.GetChild(0).childCount);
    }

    [Fact]
    public void MankendeGosterir()
    {
        Oyun();
        // Show is clicked after choosing the crown, so its design panel is open when the mannequin
        // view returns.
        Yap("click Canvas/MankenPaneli/Tac Tiklandi", "click Canvas/Goster Tiklandi");
        Assert.Equal(1, Al<Image>("Canvas/Manken").color.a);
        Assert.False(Bul("Canvas/TasMenusu").activeSelf);
        Assert.All(new[] { "MankenPaneli", "KolyeTasarimPaneli", "KupeTasarimPaneli", "TacTasarimPaneli", "GeriDon" }, p => Assert.True(Bul("Canvas/" + p).activeSelf));
        var s = Al<Show>("Canvas/Goster");
        foreach (var (parca, buyukluk, pozisyon) in new[] { (s.Kolye, s.KolyeBuyukluk, s.KolyePozisyon), (s.SolKupe, s.SolKupeBuyukluk, s.SolKupePozisyon),
            (s.SagKupe, s.SagKupeBuyukluk, s.SagKupePozisyon), (s.Tac, s.TacBuyukluk, s.TacPozisyon) })
        {
            // Each product takes the size and place set for it on Show.
            Assert.Equal(buyukluk, parca.transform.localScale);
            Assert.Equal(pozisyon, parca.transform.localPosition);
        }
    }
}
