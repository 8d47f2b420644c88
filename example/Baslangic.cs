// The start: does the Unity host's part for the scripts of src/. It builds the scenes "Menu" and "Oyun"
// in code (Unity's scene files are not written; sprites are blank named placeholders), loads "Menu",
// then turns lines typed on standard input into the player's touches, drags, keys and frames.
using System;
using System.Linq;
using UnionAssets.FLE;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class Baslangic
{
    /// <summary>
    /// The object the last drag command started on; drop sends it OnDrag and OnEndDrag and then
    /// clears it, and while it is null a drop only prints that nothing is dragged.
    /// </summary>
    static GameObject suruklenen;
    /// <summary>
    /// One shared event object for every drag and drop handler; its class holds no data, so drag
    /// and drop pass the pointer's place by setting Input.mousePosition before calling handlers.
    /// </summary>
    static PointerEventData olay = new PointerEventData();

    /// <summary>
    /// Quitted is tested before reading, so once a command calls Application.Quit the loop stops
    /// without waiting for another line; end of input stops it too.
    /// </summary>
    static void Main()
    {
        Basla();
        string satir;
        while (!Engine.Quitted && (satir = Console.ReadLine()) != null)
            Komut(satir);
    }

    /// <summary>
    /// Resets the scene table, the quit flag and the pending drag before loading Menu, so a run
    /// started here never inherits the previous run's drag or quit.
    /// </summary>
    public static void Basla()
    {
        Engine.Scenes["Menu"] = MenuSahnesi;
        Engine.Scenes["Oyun"] = OyunSahnesi;
        Engine.Quitted = false;
        suruklenen = null;
        Engine.Load("Menu");
    }

    /// <summary>
    /// One typed line; each command ends its frame. As Unity's event system, only active objects are
    /// reached; a script's exception is printed, as Unity logs it, and the loop goes on.
    /// </summary>
    public static void Komut(string satir)
    {
        // Words are split on spaces, so paths and scene names cannot contain one; repeated spaces
        // are harmless.
        var p = satir.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // A blank line returns before EndFrame, so it ends no frame and carries out no pending
        // Destroy.
        if (p.Length == 0) return;
        try
        {
            GameObject nesne;
            switch (p[0])
            {
                case "click":
                    // click path method [arg]: the first component, in the order added, that has a
                    // public method of that name is called, with the fourth word as its one string
                    // argument when given; too few words throw IndexOutOfRangeException, which the
                    // catch prints.
                    if ((nesne = Etkin(p[1])) == null) break;
                    var bilesen = nesne.GetComponents<Component>().FirstOrDefault(b => b.GetType().GetMethod(p[2]) != null);
                    if (bilesen == null) Console.WriteLine($"{p[1]} has no {p[2]}");
                    else bilesen.GetType().GetMethod(p[2]).Invoke(bilesen, p.Length > 3 ? new object[] { p[3] } : null);
                    break;
                case "drag":
                    if ((nesne = Etkin(p[1])) == null) break;
                    // With no begin-drag handler a refusal is printed and suruklenen keeps
                    // whatever it held before.
                    if (nesne.GetComponent<IBeginDragHandler>() == null) { Console.WriteLine($"{p[1]} can't be dragged"); break; }
                    suruklenen = nesne;
                    Input.mousePosition = nesne.transform.position;
                    foreach (var h in nesne.GetComponents<IBeginDragHandler>()) h.OnBeginDrag(olay);
                    foreach (var h in nesne.GetComponents<IDragHandler>()) h.OnDrag(olay);
                    break;
                case "drop":
                    if (suruklenen == null) { Console.WriteLine("nothing is dragged"); break; }
                    // "-" releases over nothing, so no OnDrop runs; any other target must be
                    // active, otherwise the command stops here with no handler run and the drag
                    // stays open for another drop.
                    nesne = p[1] == "-" ? null : Etkin(p[1]);
                    if (p[1] != "-" && nesne == null) break;
                    // With a target the pointer moves onto it before the last OnDrag; with "-" it
                    // stays where the drag began.
                    if (nesne != null) Input.mousePosition = nesne.transform.position;
                    foreach (var h in suruklenen.GetComponents<IDragHandler>()) h.OnDrag(olay);
                    // Drop on the target comes before end drag on the dragged object, the order
                    // Unity's event system uses on release.
                    if (nesne != null) foreach (var h in nesne.GetComponents<IDropHandler>()) h.OnDrop(olay);
                    foreach (var h in suruklenen.GetComponents<IEndDragHandler>()) h.OnEndDrag(olay);
                    suruklenen = null;
                    break;
                case "frames":
                    // frames n dt runs n frames of dt seconds each: "frames 121 1" gives Update
                    // 121 seconds in total.
                    for (int i = 0; i < int.Parse(p[1]); i++) Engine.Frame(float.Parse(p[2]));
                    break;
                case "key":
                    // Only names of KeyCode parse; any other name throws and the catch prints it.
                    var tus = Enum.Parse<KeyCode>(p[1]);
                    // Android gives the back key to an interstitial on screen: it closes the ad.
                    var admob = SA_Singleton<AndroidAdMobController>.instance;
                    // An Escape taken by the open interstitial runs no frame, so no Update sees
                    // that key.
                    if (tus == KeyCode.Escape && admob.IsInterstitialOnScreen) admob.CloseInterstitialAd();
                    else Engine.Frame(0, tus);
                    break;
                case "dump":
                    foreach (var kok in Engine.Roots) Dok(kok, "");
                    break;
                default:
                    Console.WriteLine($"unknown command: {p[0]}");
                    break;
            }
        }
        catch (Exception e)
        {
            // Invoke wraps a script's exception in TargetInvocationException; unwrapping prints
            // the script's own exception type and message.
            e = e.InnerException ?? e;
            Console.WriteLine($"{satir}: {e.GetType().Name}: {e.Message}");
        }
        // Also reached after a caught exception, so Destroys queued before the throw still happen;
        // after a command that ran a frame the list is already empty and this does nothing.
        Engine.EndFrame();
    }

    /// <summary>
    /// GameObject.Find here also returns inactive objects, so this activeInHierarchy check is what
    /// keeps commands off objects hidden themselves or under a hidden parent.
    /// </summary>
    static GameObject Etkin(string yol)
    {
        var nesne = GameObject.Find(yol);
        if (nesne == null) Console.WriteLine($"no object at {yol}");
        else if (!nesne.activeInHierarchy) Console.WriteLine($"{yol} is inactive");
        else return nesne;
        return null;
    }

    /// <summary>
    /// Shows the object's own active flag, not its hierarchy state, then every component after the
    /// first, which is the transform already shown by pos and scale; children follow with the path
    /// extended by "/".
    /// </summary>
    static void Dok(Transform t, string yol)
    {
        yol += t.gameObject.name;
        var satir = $"{yol} {(t.gameObject.activeSelf ? "active" : "inactive")} pos={t.localPosition} scale={t.localScale}";
        foreach (var b in t.gameObject.GetComponents<Component>().Skip(1))
            satir += " " + b.GetType().Name + b switch
            {
                Image i => $"(sprite={i.sprite?.name} alpha={i.color.a} enabled={i.enabled})",
                Slote s => $"(Tur={s.Tur})",
                AudioSource a => $"(playing={a.isPlaying} time={a.time})",
                _ => ""
            };
        Console.WriteLine(satir);
        for (int i = 0; i < t.childCount; i++) Dok(t.GetChild(i), yol + "/");
    }

    /// <summary>
    /// SetParent keeps world position, so localPosition becomes minus the parent's world position;
    /// each parent used here is still at zero when children are added, so children start at zero.
    /// </summary>
    static GameObject Nesne(string ad, Transform ust, bool etkin = true)
    {
        var nesne = new GameObject(ad);
        nesne.transform.SetParent(ust);
        nesne.SetActive(etkin);
        return nesne;
    }

    /// <summary>
    /// The loader's name is the path clicked to change scene (Canvas/Oyna in Menu, Canvas/AnaMenu
    /// in Oyun), and its SahneYukleyici is handed the loading image.
    /// </summary>
    static void Yukleyici(Transform kanvas, string dugme)
    {
        var yazi = Nesne("Yukleniyor", kanvas).AddComponent<Image>();
        Nesne(dugme, kanvas).AddComponent<SahneYukleyici>().loadingyazi = yazi;
    }

    static void MenuSahnesi()
    {
        Yukleyici(new GameObject("Canvas").transform, "Oyna");
    }

    /// <summary>
    /// A product with KalipYonetimi and a template for each Tur, each holding two slots of that Tur.
    /// </summary>
    static GameObject Urun(string ad, GameObject panel, params int[] turler)
    {
        var urun = Nesne(ad, panel.transform);
        // Templates follow turler's order as Kalip0, Kalip1 and so on: Kolye with 1, 2 gives
        // Kalip0 with two Tur-1 slots and Kalip1 with two Tur-2 slots.
        urun.AddComponent<KalipYonetimi>().Kaliplar = turler.Select((tur, i) =>
        {
            var kalip = Nesne("Kalip" + i, urun.transform);
            for (int j = 0; j < 2; j++)
            {
                var slot = Nesne("Slot" + j, kalip.transform);
                // Slot0 sits at x 0 and Slot1 at x 40 inside its template.
                slot.transform.localPosition = new Vector3(40 * j, 0, 0);
                slot.AddComponent<Image>().sprite = new Sprite("Slot");
                slot.AddComponent<Slote>().Tur = tur;
            }
            return kalip;
        }).ToArray();
        return urun;
    }

    static void OyunSahnesi()
    {
        var kamera = new GameObject("Kamera");
        kamera.AddComponent<Camera>();
        var yonetim = kamera.AddComponent<KameraYonetimi>();
        yonetim.muzik = kamera.AddComponent<AudioSource>();
        yonetim.ses = true;

        var k = new GameObject("Canvas").transform;
        Yukleyici(k, "AnaMenu");
        var ses = Nesne("Ses", k);
        ses.AddComponent<Image>();
        var acKapa = ses.AddComponent<SesAcKapa>();
        acKapa.sesAcik = new Sprite("SesAcik");
        acKapa.sesKapali = new Sprite("SesKapali");

        // All ad scripts share one object, so "click Canvas/Reklam" plus a method name reaches
        // whichever of them has it.
        var reklam = Nesne("Reklam", k);
        var admob = reklam.AddComponent<Admob>();
        admob.Banner = "banner-birimi";
        admob.Tam_Ekran = "tam-ekran-birimi";
        reklam.AddComponent<Start_App>();
        reklam.AddComponent<StartAppBackPlugin>();
        reklam.AddComponent<BannerGetir>();
        reklam.AddComponent<BannerGizleScript>();
        reklam.AddComponent<ReklamYonetimi>();
        reklam.AddComponent<ReklamZamanlayici>().ReklamYenilemeSn = 60;

        var manken = Nesne("Manken", k);
        manken.AddComponent<Image>().sprite = new Sprite("Manken");
        var mankenPaneli = Nesne("MankenPaneli", k);
        var kolyePaneli = Nesne("KolyeTasarimPaneli", k, false);
        var kupePaneli = Nesne("KupeTasarimPaneli", k, false);
        var tacPaneli = Nesne("TacTasarimPaneli", k, false);
        var tasMenusu = Nesne("TasMenusu", k, false);
        var urunler = new[]
        {
            (urun: Urun("Kolye", kolyePaneli, 1, 2), panel: kolyePaneli),
            (urun: Urun("SolKupe", kupePaneli, 1), panel: kupePaneli),
            (urun: Urun("SagKupe", kupePaneli, 1), panel: kupePaneli),
            (urun: Urun("Tac", tacPaneli, 2), panel: tacPaneli)
        };
        var paneller = new[] { kolyePaneli, kupePaneli, tacPaneli };
        foreach (var u in urunler)
        {
            var gec = Nesne(u.urun.name, mankenPaneli.transform).AddComponent<TasarimaGec>();
            gec.Manken = manken;
            gec.Urun = u.urun;
            // Choosing a product hides the other design panels and the mannequin panel, and shows
            // its own panel with the stone menu.
            gec.KaybolacakPaneller = paneller.Where(p => p != u.panel).Append(mankenPaneli).ToArray();
            gec.GorunecekPaneller = new[] { u.panel, tasMenusu };
        }

        var kutular = Enumerable.Range(0, 3).Select(i => Nesne("Kutu" + i, tasMenusu.transform)).ToArray();
        foreach (var (ad, tur) in new[] { ("Yakut", 1), ("Inci", 2) })
        {
            var tas = new GameObject(ad);
            tas.AddComponent<Image>();
            tas.AddComponent<CanvasGroup>();
            // One sprite per box, named stone plus index: Inci gives Inci0, Inci1 and Inci2.
            tas.AddComponent<Renkler>().TasinRenkleri = kutular.Select((_, i) => new Sprite(ad + i)).ToArray();
            tas.AddComponent<Slote>().Tur = tur;
            tas.AddComponent<SurukleBirak>();
            // Taken off the scene's roots, the stone prefab gets no Awake or Start on load and
            // does not appear in dump.
            Resources.Register(tas);
            var getir = Nesne(ad + "Getir", tasMenusu.transform).AddComponent<TasGetir>();
            getir.KucukMenuler = kutular;
            getir.TasPrefab = tas;
            getir.MenuScale = new Vector3(0.5f, 0.5f, 1);
        }

        var show = Nesne("Goster", k).AddComponent<Show>();
        show.Manken = manken;
        show.Kaybolacaklar = new[] { tasMenusu };
        show.Gorunecekler = new[] { Nesne("GeriDon", k, false) };
        show.MankenPaneli = mankenPaneli;
        show.KolyeTasarimPaneli = kolyePaneli;
        show.KupeTasarimPaneli = kupePaneli;
        show.TacTasarimPaneli = tacPaneli;
        show.Kolye = urunler[0].urun;
        show.KolyeBuyukluk = new Vector3(0.4f, 0.4f, 1);
        show.KolyePozisyon = new Vector3(0, -120, 0);
        show.SolKupe = urunler[1].urun;
        show.SolKupeBuyukluk = new Vector3(0.2f, 0.2f, 1);
        show.SolKupePozisyon = new Vector3(-60, -40, 0);
        show.SagKupe = urunler[2].urun;
        show.SagKupeBuyukluk = new Vector3(0.2f, 0.2f, 1);
        show.SagKupePozisyon = new Vector3(60, -40, 0);
        show.Tac = urunler[3].urun;
        show.TacBuyukluk = new Vector3(0.5f, 0.5f, 1);
        show.TacPozisyon = new Vector3(0, 150, 0);
    }
}
