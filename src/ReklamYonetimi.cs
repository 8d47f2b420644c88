/*
 * Button handlers that each choose an ad network: the design and back buttons show an AdMob
 * interstitial plus the banner, and the other two show a StartApp interstitial.
 */
using UnityEngine;

public class ReklamYonetimi : MonoBehaviour {
	
	public void TasarimDugmesineBasildi()
    {
        Admob.Instance.TamEkranReklamGoster();
        Admob.Instance.BannerGoster();

    }
    public void TamamDugmesineBasildi()
    {
        Start_App.Instance.TamEkranReklamGoster();
    }
    public void ShowDugmesineBasildi()
    {
        Start_App.Instance.TamEkranReklamGoster();

    }
    public void GeriDonDugmesineBasildi()
    {
        Admob.Instance.TamEkranReklamGoster();
        Admob.Instance.BannerGoster();
    }
}
