/*
 * Holds the colour sprites that TasGetir assigns, one for each small menu index.
 */
using UnityEngine;

public class Renkler : MonoBehaviour {
    public Sprite[] TasinRenkleri;
}
