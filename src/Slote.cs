/*
 * Drop target that accepts the dragged piece only when SurukleBirak.deger matches Tur and this
 * object has no Renkler component. A piece already in the slot is replaced.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Slote : MonoBehaviour, IDropHandler
{
    public int Tur;
    bool musait = true;
    public bool musaitmi
    {
        get
        {
            // Pieces built by TasGetir carry both Renkler and a Slote, so this check makes a piece
            // report unavailable and refuse drops onto it.
            if (GetComponent<Renkler>())
            {
                musait = false;
                return musait;
            }

            return true;
        }
    }
    public void OnDrop(PointerEventData eventData)
    {
        if (musaitmi && SurukleBirak.deger == Tur)
        {
            if (transform.childCount != 0)
            {
                Destroy(transform.GetChild(0).gameObject);
            }
            SurukleBirak.itemBeingDragged.transform.SetParent(transform);
            // The slot's own image turns fully transparent once it holds a piece.
            GetComponent<Image>().color = new Color(1, 1, 1, 0);

            // A successful drop writes -1 to aktifno; OnEndDrag, which runs after the drop, then
            // sets it to 0.
            KalipYonetimi.Ornek.aktifno = -1;
        }
        else
        {

        }
    }
}
