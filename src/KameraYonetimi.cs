using UnityEngine;
/// <summary>
/// Sits on the scene's camera: the music with its on/off flag, and the templates of the product
/// being designed, reached through Ornek.
/// </summary>
public class KameraYonetimi : MonoBehaviour
{
    public bool ses;
    public AudioSource muzik;
    /// <summary>
    /// Set by TasarimaGec to the chosen product's Kaliplar.
    /// </summary>
    public GameObject[] AktifKaliplar;

    public static KameraYonetimi Ornek { get; set; }
    void Awake()
    {
        Ornek = this;
    }
    void Start()
    {
        // Plays only when ses is on, so the music agrees with SesAcKapa's sprite.
        if (ses == true)
            muzik.Play();
    }
}
