using UnityEngine;

/// <summary>
/// Pulls this collectible toward the player while the player's magnet is on, and toward any listed
/// enemy whose magnet is on. It is destroyed once it leaves every camera's view.
/// </summary>
public class ToplanacakKontrol : MonoBehaviour
{
    private OyuncuKontrol oyuncu;
    void Start()
    {
        oyuncu = GameObject.FindGameObjectWithTag("Oyuncu").GetComponent<OyuncuKontrol>();
    }
    void Update()
    {
        if (oyuncu.Miknatis == true && oyuncu.KaybolduMu == false)
        {
            // The lerp factor grows with camera Hiz, so the pull to the player strengthens with
            // each level; enemy pulls use a fixed factor of 2.
            transform.position = Vector3.Lerp(transform.position, oyuncu.transform.position, 2 * Time.deltaTime * KameraKaydirma.Ornek.Hiz);
        }
        if (SahneYonetimi.Ornek)
        {
            if (SahneYonetimi.Ornek.Dusman_Listesi == null)
            {
                return;
            }
            for (int i = 0; i < SahneYonetimi.Ornek.Dusman_Listesi.Count; i++)
            {
                if (SahneYonetimi.Ornek.Dusman_Listesi[i].GetComponent<DusmanKontrol>().Miknatis == true)
                {
                    transform.position = Vector3.Lerp(transform.position, SahneYonetimi.Ornek.Dusman_Listesi[i].transform.position, 2 * Time.deltaTime);
                }
            }
        }
    }
    void OnBecameInvisible()
    {
        Oldur();
    }
    public void Oldur()
    {
        DestroyObject(gameObject);
    }
}
