/*
 * Button handlers that hide the shared banner and bring it back through Admob.Instance.
 */
using UnityEngine;

public class BannerGizleScript : MonoBehaviour {
	public void BannerReklamGizle()
    {
        Admob.Instance.BannerGizle();
    }

    public void BannerReklamGeriGetir()
    {
        Admob.Instance.BannerGoster();
    }

}
