using UnityEngine;
using StartApp;

/// <summary>
/// Back key handler: StartApp may show an ad first, otherwise the app quits.
/// </summary>
public class StartAppBackPlugin : MonoBehaviour {

	// Use this for initialization
	void Start () {

        StartAppWrapper.loadAd();
	}
	
	// Update is called once per frame
	void Update () {

        if (Input.GetKeyUp(KeyCode.Escape))
        {
 
            // A false return means StartApp did not handle the back press.
            if (!StartAppWrapper.onBackPressed(gameObject.name))
            {
                exit();
            }
        }
	}

    private void exit()
    {
        Application.Quit();
    }
}
