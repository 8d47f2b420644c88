/*
 * Shows a loading image, hidden since Awake, and then loads the named scene; other scripts reach
 * it through the static Ornek.
 */
using UnityEngine;
using UnityEngine.UI;
public class SahneYukleyici : MonoBehaviour {

    public Image loadingyazi;


    public static SahneYukleyici Ornek { get; set; }
	void Awake () 
    {
        Ornek = this;
        loadingyazi.enabled = false;
	}
	   public void SahneYukle(string Sahne)
    {

        loadingyazi.enabled = true;
        Application.LoadLevel(Sahne);
    }
}
