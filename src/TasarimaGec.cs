/*
 * Enters design mode: passes Urun's KalipYonetimi.Kaliplar to KameraYonetimi.Ornek, makes the
 * mannequin image transparent and swaps the listed panels off and on; Show.Tiklandi restores the
 * mannequin's alpha.
 */
using UnityEngine;
using UnityEngine.UI;
public class TasarimaGec : MonoBehaviour
{

    public GameObject Manken;
    public GameObject Urun;
    public GameObject [] KaybolacakPaneller;
    public GameObject[] GorunecekPaneller;

    void Awake()
    {

    }
    public void Tiklandi()
    {
        KameraYonetimi.Ornek.AktifKaliplar = Urun.GetComponent<KalipYonetimi>().Kaliplar;
        
        Manken.GetComponent<Image>().color = new Color(1, 1, 1, 0);
        for (int i = 0; i < KaybolacakPaneller.Length; i++)
            KaybolacakPaneller[i].SetActive(false);
        for (int i = 0; i < GorunecekPaneller.Length; i++)
            GorunecekPaneller[i].SetActive(true);

    }
}
