/*
 * Leaves design mode for the display view. A click makes the mannequin image opaque white again,
 * hides and shows the listed objects, and turns on the mannequin panel and three design panels. It
 * then places Kolye, SolKupe, SagKupe and Tac at scales and positions set in the Inspector.
 * TasarimaGec does the reverse step, making the mannequin transparent.
 */
using UnityEngine;
using UnityEngine.UI;
public class Show : MonoBehaviour
{
    public GameObject Manken;
    public GameObject [] Kaybolacaklar;
    public GameObject[] Gorunecekler;
    public GameObject MankenPaneli;
    public GameObject KolyeTasarimPaneli;
    public GameObject KupeTasarimPaneli;
    public GameObject TacTasarimPaneli;
    public GameObject Kolye;
    /// <summary>
    /// Each object's scale and position pair from the Inspector is applied as a local value, so it
    /// is relative to that object's parent.
    /// </summary>
    public Vector3 KolyeBuyukluk;
    public Vector3 KolyePozisyon;
    public GameObject SolKupe;
    public Vector3 SolKupeBuyukluk;
    public Vector3 SolKupePozisyon;
    public GameObject SagKupe;
    public Vector3 SagKupeBuyukluk;
    public Vector3 SagKupePozisyon;
    public GameObject Tac;
    public Vector3 TacBuyukluk;
    public Vector3 TacPozisyon;
    void Start()
    {
  
    }
    public void Tiklandi()
    {
        // Alpha 1 makes the mannequin visible again after TasarimaGec set it to 0.
        Manken.GetComponent<Image>().color = new Color(1,1,1,1);
        for (int i = 0; i < Kaybolacaklar.Length; i++)
            Kaybolacaklar[i].SetActive(false);
        for (int i = 0; i < Gorunecekler.Length; i++)
            Gorunecekler[i].SetActive(true);
        MankenPaneli.SetActive(true);
        KolyeTasarimPaneli.SetActive(true);
        KupeTasarimPaneli.SetActive(true);
        TacTasarimPaneli.SetActive(true);
        // Only Kolye, SolKupe and Tac are activated here; SagKupe keeps its current active state
        // but still receives its scale and position below.
        Kolye.SetActive(true);
        SolKupe.SetActive(true);
        Tac.SetActive(true);

        Kolye.GetComponent<RectTransform>().localScale = KolyeBuyukluk;
        Kolye.GetComponent<RectTransform>().localPosition = KolyePozisyon;
        SolKupe.GetComponent<RectTransform>().localScale = SolKupeBuyukluk;
        SolKupe.GetComponent<RectTransform>().localPosition = SolKupePozisyon;
        SagKupe.GetComponent<RectTransform>().localScale = SagKupeBuyukluk;
        SagKupe.GetComponent<RectTransform>().localPosition = SagKupePozisyon;
        Tac.GetComponent<RectTransform>().localScale = TacBuyukluk;
        Tac.GetComponent<RectTransform>().localPosition = TacPozisyon;

    }
}
