/*
 * Fills each small menu with one piece built from TasPrefab. Each piece takes the colour sprite at
 * its menu's index in its Renkler list and stores what SurukleBirak needs to rebuild it after a
 * drag. If the first menu already has a child, the first child of every menu is destroyed before
 * refilling.
 */
using UnityEngine;
using UnityEngine.UI;
public class TasGetir : MonoBehaviour
{

    public GameObject[] KucukMenuler;

    public GameObject TasPrefab;

    public Vector3 MenuScale;

    GameObject urun;
    public bool musaitmi
    {
        get
        {

            // Only the first menu's child count decides the result.
            if (KucukMenuler[0].transform.childCount > 0)
            { return false; }
            else
                return true;
        }

    }
    public void TaslariGetir()
    {
        // urun holds only the last piece made by the previous call, and that piece is destroyed
        // here.
        if (urun)
        {
            Destroy(urun);
        }
        if (!musaitmi)
        {
            for (int i = 0; i < KucukMenuler.Length; i++)
                Destroy(KucukMenuler[i].transform.GetChild(0).gameObject);

        }
      
            for (int i = 0; i < KucukMenuler.Length; i++)
            {

                // Loads the prefab from Resources by TasPrefab's name, so a prefab with that name
                // must be in a Resources folder. TasinRenkleri needs at least as many sprites as
                // there are menus.
                GameObject ben = Resources.Load(TasPrefab.name) as GameObject;
                urun = Instantiate(ben, ben.transform.position, ben.transform.rotation) as GameObject;
                urun.transform.SetParent(KucukMenuler[i].transform);
                urun.transform.localPosition = new Vector3(ben.transform.position.x, ben.transform.position.y, ben.transform.position.z);
                urun.GetComponent<Image>().SetNativeSize();
                urun.GetComponent<RectTransform>().localScale = MenuScale;
                urun.GetComponent<Image>().sprite = urun.GetComponent<Renkler>().TasinRenkleri[i];
                urun.GetComponent<SurukleBirak>().urunisim = TasPrefab.name;
                urun.GetComponent<SurukleBirak>().urunkutu = KucukMenuler[i];
                urun.GetComponent<SurukleBirak>().urunrenk = urun.GetComponent<Renkler>().TasinRenkleri[i];
                urun.GetComponent<SurukleBirak>().skala = MenuScale;
            }
        
    
      

    }

}
