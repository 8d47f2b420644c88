using UnityEngine;

/// <summary>
/// Shows the banner when this object's scene starts.
/// </summary>
public class BannerGetir : MonoBehaviour {
	// Use this for initialization
	void Start () {

        Admob.Instance.BannerGoster();
	}
}
