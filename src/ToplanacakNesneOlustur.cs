using UnityEngine;

/// <summary>
/// Spawns copies of Nesne around the main camera on a self-rescheduling Invoke timer: the first
/// after MinUmuretimZamani seconds, then after a random interval between the minimum and maximum.
/// The scroll direction of the camera's KameraKaydirma decides which side of the view is used.
/// Invoke runs on scaled time, so spawning stops while the game is frozen.
/// </summary>
public class ToplanacakNesneOlustur : MonoBehaviour
{
    public GameObject Nesne;
    public float MinUmuretimZamani = 0.75f;
    public float MaxUmuretimZamani = 2f;
    private Camera Kamera;
    private Vector3 Pozisyon;
    void Start()
    {
        Invoke("Uret", MinUmuretimZamani);
        Kamera = Camera.main;
    }
    void Update()
    {

    }
    void Uret()
    {
        Vector3 kameraPos = Kamera.transform.position;
        // These are half-extents of the orthographic view: size 5 at aspect 1.6 gives width 8 and
        // height 5.
        float width = Kamera.aspect * Kamera.orthographicSize;
        float height = Kamera.orthographicSize;
        switch (Kamera.GetComponent<KameraKaydirma>().Yon)
        {
            case KameraKaydirma.Yonler.SagaKaydir:
                // Scrolling right places the object up to a half-width ahead of the camera's x;
                // its y spans the view height around zero, not around the camera's y.
                Pozisyon = new Vector3(kameraPos.x + Random.Range(0, width), Random.Range(-height, height), Nesne.transform.position.z);
                break;
            case KameraKaydirma.Yonler.SolaKaydir:
                Pozisyon = new Vector3(kameraPos.x - Random.Range(0, width), Random.Range(-height, height), Nesne.transform.position.z);
                break;
            case KameraKaydirma.Yonler.YukariKaydir:
                Pozisyon = new Vector3(Random.Range(-width, width), kameraPos.y + Random.Range(0, height), Nesne.transform.position.z);
                break;
            case KameraKaydirma.Yonler.AsagiKaydir:
                Pozisyon = new Vector3(Random.Range(-width, width), kameraPos.y - Random.Range(0, height), Nesne.transform.position.z);
                break;
            default:
                break;
        }

        // In the default case Pozisyon keeps its last value, which is zero before the first spawn.
        Instantiate(Nesne, Pozisyon, Quaternion.identity);
        Invoke("Uret", Random.Range(MinUmuretimZamani, MaxUmuretimZamani));
    }
}
