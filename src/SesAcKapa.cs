/*
 * Sound toggle button whose sprite follows the ses flag on the scene's KameraYonetimi. Each press
 * swaps the sprite, pauses or resumes the music, and inverts the flag.
 */
using UnityEngine;
using UnityEngine.UI;
public class SesAcKapa : MonoBehaviour
{

    Image Dugme;
    KameraYonetimi Kamera;
    public Sprite sesAcik;
    public Sprite sesKapali;
    void Start()
    {
        Kamera = FindObjectOfType<KameraYonetimi>();
        Dugme = GetComponent<Image>();
        if (Kamera.ses == true)
            Dugme.sprite = sesAcik;
        else
            Dugme.sprite = sesKapali;

    }
    public void AcKapa()
    {
        if (Kamera.ses == true)
        {
            Dugme.sprite = sesKapali;
            Kamera.muzik.Pause();
        }
        else
        {
            Dugme.sprite = sesAcik;
            Kamera.muzik.Play();
        }

        // The flag is flipped last because both branches above test its old value.
        Kamera.ses = !Kamera.ses;
    }
}
