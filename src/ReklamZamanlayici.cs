/*
 * Counts ReklamYenilemeSn down each frame and shows a StartApp interstitial once it drops below
 * zero, then restarts from the value saved in Awake.
 */
using UnityEngine;

public class ReklamZamanlayici : MonoBehaviour
{
    public float ReklamYenilemeSn;
    /// <summary>
    /// Starting interval copied in Awake, because the public field itself is consumed by the
    /// countdown.
    /// </summary>
    private float gecici;
    void Awake()
    {
        gecici = ReklamYenilemeSn;
    }

    // Update is called once per frame
    void Update()
    {
        ReklamYenilemeSn -= Time.deltaTime;

        if (ReklamYenilemeSn < 0)
        {
            Start_App.Instance.TamEkranReklamGoster();
            ReklamYenilemeSn = gecici;
        }
    }
}
