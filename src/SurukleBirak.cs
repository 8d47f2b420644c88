/*
 * Drag behaviour for palette pieces. Starting a drag puts the piece and its Tur in static fields
 * that Slote.OnDrop reads, and passes the active type to KalipYonetimi. On release, a piece still
 * under its original parent was not taken by any slot and is destroyed. A piece moved under a slot
 * is centred, given back its rotation and stripped of this component, so it cannot be dragged
 * again. In both cases, if the source menu box is now empty, a copy is loaded from Resources with
 * the same name, sprite and scale to refill it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
public class SurukleBirak : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
{
    /// <summary>
    /// Static so that slots can read the piece being dragged; only one drag is tracked at a time,
    /// and it is null outside a drag.
    /// </summary>
    public static GameObject itemBeingDragged;
    Quaternion yon;
    Transform startParent;
    GameObject urun;
    /// <summary>
    /// Type of the dragged piece, copied from its own Slote.Tur. Slote accepts a drop only when
    /// this equals its Tur, and drag end resets it to 0.
    /// </summary>
    public static int deger;

    public string urunisim
    { get; set; }
    public GameObject urunkutu
    { get; set; }

    public Sprite urunrenk
    { get; set; }

    public Vector3 skala
    { get; set; }
    public void OnBeginDrag(PointerEventData eventData)
    {
        itemBeingDragged = gameObject;
        deger = GetComponent<Slote>().Tur;
        KalipYonetimi.Ornek.aktifno = deger;
        KalipYonetimi.Ornek.SiralamayiAl();
        KalipYonetimi.Ornek.Kontrol();
        this.yon = GetComponent<RectTransform>().localRotation;
        this.startParent = this.transform.parent;
        // With raycast blocking off, the pointer reaches the slot underneath, so that slot
        // receives OnDrop.
        GetComponent<CanvasGroup>().blocksRaycasts = false;
        GetComponent<RectTransform>().localScale = Vector3.one;

    }

    public void OnDrag(PointerEventData eventData)
    {
        transform.position = Input.mousePosition;
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        itemBeingDragged = null;
        deger = 0;
        KalipYonetimi.Ornek.aktifno = deger;
        GetComponent<CanvasGroup>().blocksRaycasts = true;

        // Slote.OnDrop re-parents the piece before OnEndDrag runs, so an unchanged parent means no
        // slot accepted it.
        if (transform.parent == this.startParent)
        {
            transform.SetParent(Camera.main.transform);
            Destroy(gameObject);

        }
        else
        {
            transform.localPosition = Vector3.zero;
            transform.localRotation = yon;
            // Removing this component leaves the placed piece fixed. Raycast blocking stays off,
            // so later drops pass through the piece to the slot that holds it.
            Destroy(GetComponent("SurukleBirak"));
            GetComponent<CanvasGroup>().blocksRaycasts = false;
        }

        // The new copy gets the same four settings, so it can refill the box in the same way after
        // its own drag.
        if (urunkutu.transform.childCount == 0)
        {
            GameObject ben = Resources.Load(urunisim) as GameObject;

            urun = Instantiate(ben, ben.transform.position, ben.transform.rotation) as GameObject;
            urun.transform.SetParent(urunkutu.transform);
            // The prefab's own position values are reused as the copy's local offset inside the
            // box.
            urun.transform.localPosition = new Vector3(ben.transform.position.x, ben.transform.position.y, ben.transform.position.z);
            urun.GetComponent<Image>().SetNativeSize();
            urun.GetComponent<RectTransform>().localScale = skala;
            urun.GetComponent<Image>().sprite = urunrenk;
            urun.GetComponent<SurukleBirak>().urunisim = urunisim;
            urun.GetComponent<SurukleBirak>().urunkutu = urunkutu;
            urun.GetComponent<SurukleBirak>().urunrenk = urunrenk;
            urun.GetComponent<SurukleBirak>().skala = skala;

        }

        KalipYonetimi.Ornek.Kontrol();
        KalipYonetimi.Ornek.SiralamayiEskiHalineGetir();


    }
}
