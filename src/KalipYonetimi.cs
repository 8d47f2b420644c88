using UnityEngine;
/// <summary>
/// Sits on each product and orders the active templates (KameraYonetimi.Ornek.AktifKaliplar) while
/// a stone is dragged; whichever product's instance Ornek is, it works on those.
/// </summary>
public class KalipYonetimi : MonoBehaviour
{
    public GameObject[] Kaliplar;
    /// <summary>
    /// Tur of the stone being dragged; 0 when none.
    /// </summary>
    public int aktifno;
    int[] siralama;

    public static KalipYonetimi Ornek { get; set; }
    void Awake()
    {
        Ornek = this;
    }
    public void SiralamayiAl()
    {
        GameObject[] kaliplar = KameraYonetimi.Ornek.AktifKaliplar;
        siralama = new int[kaliplar.Length];
        for (int i = 0; i < kaliplar.Length; i++)
            siralama[i] = kaliplar[i].transform.GetSiblingIndex();
    }
    /// <summary>
    /// Brings to the front each template with a free, empty slot of Tur aktifno, so the drop
    /// reaches it and its slots are drawn on top.
    /// </summary>
    public void Kontrol()
    {
        foreach (GameObject kalip in KameraYonetimi.Ornek.AktifKaliplar)
        {
            foreach (Slote slot in kalip.transform.GetComponentsInChildren<Slote>())
            {
                if (slot.musaitmi && slot.transform.childCount == 0 && slot.Tur == aktifno)
                {
                    kalip.transform.SetAsLastSibling();
                    break;
                }
            }
        }
    }
    /// <summary>
    /// Puts the templates back in the order SiralamayiAl recorded, lowest index first.
    /// </summary>
    public void SiralamayiEskiHalineGetir()
    {
        GameObject[] kaliplar = (GameObject[])KameraYonetimi.Ornek.AktifKaliplar.Clone();
        int[] sira = (int[])siralama.Clone();
        System.Array.Sort(sira, kaliplar);
        for (int i = 0; i < kaliplar.Length; i++)
            kaliplar[i].transform.SetSiblingIndex(sira[i]);
    }
}
