using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Swaps this Image between the Aktif and Pasif sprites on each AcKapa call, starting from the
/// Aktif state.
/// </summary>
public class SpriteDegistir : MonoBehaviour
{
    public Sprite Aktif;
    public Sprite Pasif;
    bool durum;
    void Start()
    {
        durum = true;
    }

    public void AcKapa()
    {
        if (durum)
            GetComponent<Image>().sprite = Pasif;
        else
            GetComponent<Image>().sprite = Aktif;

        durum = !durum;
    }
}
