/*
 * Singleton wrapper over StartAppWrapper that requests an interstitial in Awake and another right
 * after each show, so one is normally loading.
 */
using UnityEngine;

public class Start_App : MonoBehaviour {

	public static Start_App Instance {get; private set;}

	void Awake(){
		
		Instance = this;
        TamEkranReklamYukle();
	}

///-*********************************************
///                   StartApp
///-*********************************************


	
	public void TamEkranReklamYukle() {
        StartApp.StartAppWrapper.loadAd();
    }

	public void TamEkranReklamGoster() {
        StartApp.StartAppWrapper.showAd();

        TamEkranReklamYukle();
	}
}
