using UnityEngine;

/// <summary>
/// Applies the shared font and colour from SahneYonetimi.Ornek to this Text at start.
/// </summary>
public class YaziTipi : MonoBehaviour
{
    void Start()
    {
        this.GetComponent<UnityEngine.UI.Text>().font = SahneYonetimi.Ornek.font;
        this.GetComponent<UnityEngine.UI.Text>().color = SahneYonetimi.Ornek.renk;
    }
}
