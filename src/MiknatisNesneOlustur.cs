/*
 * From level 6 onward, spawns copies of Nesne at random points on the half of the view the camera
 * is scrolling toward. Update starts the loop once, guarded by devrede. After that, Uret places an
 * object and schedules itself again after a random delay between the minimum and maximum times.
 */
using UnityEngine;

public class MiknatisNesneOlustur : MonoBehaviour {

    public GameObject Nesne;
    private Camera Kamera;
    private Vector3 Pozisyon;
    /// <summary>
    /// Ensures Invoke is started only once; after that, Uret keeps the loop going by rescheduling
    /// itself.
    /// </summary>
    private bool devrede = false;
    public float MinUmuretimZamani = 0.75f;
    public float MaxUmuretimZamani = 2f;

    private void Start ()
    {
        Kamera = Camera.main;
	}
	
	private void Update ()
    {
        // Below level 6 nothing spawns. Once the loop starts, Uret does not check the level again.
        if (SahneYonetimi.Ornek.seviye < 6)
            return;

        if (devrede == true)
            return;

        devrede = true;
        // The first spawn comes after the minimum delay, and later delays are random.
        Invoke("Uret", MinUmuretimZamani);
	}

    private void Uret()
    {
        Vector3 kamerapozisyonu = Kamera.transform.position;
        float KameraYuksekligi = Kamera.orthographicSize; // Kamera.orthographicSize degeri gerçek yüksekligin yalnizca yarisidir. Ekranin tamamini almazsak rastgele sayi üretiminde tüm ekrani kapsayacak bir sayi elde edemeyiz.
        float ekrangenislik = Kamera.aspect * Kamera.orthographicSize; // Kameranin gösterdigi gerçek boyut yukseklikte alinirken; genislikte Kamera.aspect * Kamera.orthographicSize kadar fazlasi kullaniliyor. Yoksa ekranin üst köselerinde nesne olusacak kadar sinirlari asabiliyoruz.

        switch (Kamera.GetComponent<KameraKaydirma>().Yon)
        {
            case KameraKaydirma.Yonler.SagaKaydir:
                // Example with camera x 10, aspect 1.5 and orthographic size 5: x falls in 10 to
                // 17.5 and y in -5 to 5. The y range is measured around world zero, not around the
                // camera's y.
                Pozisyon = new Vector3(kamerapozisyonu.x + Random.Range(0, ekrangenislik), Random.Range(-KameraYuksekligi, KameraYuksekligi), Nesne.transform.position.z);
                break;
            case KameraKaydirma.Yonler.SolaKaydir:
                Pozisyon = new Vector3(kamerapozisyonu.x - Random.Range(0, ekrangenislik), Random.Range(-KameraYuksekligi, KameraYuksekligi), Nesne.transform.position.z);
                break;
            case KameraKaydirma.Yonler.YukariKaydir:
                // For vertical scrolling the roles swap: x spans ±half-width around world zero,
                // and y runs from the camera toward the edge it is scrolling to.
                Pozisyon = new Vector3(Random.Range(-ekrangenislik, ekrangenislik), kamerapozisyonu.y + Random.Range(0, KameraYuksekligi), Nesne.transform.position.z);
                break;
            case KameraKaydirma.Yonler.AsagiKaydir:
                Pozisyon = new Vector3(Random.Range(-ekrangenislik, ekrangenislik), kamerapozisyonu.y - Random.Range(0, KameraYuksekligi), Nesne.transform.position.z);
                break;
        }
        
        // The spawned object keeps the prefab's own z.
        Instantiate(Nesne, Pozisyon, Quaternion.identity);
        Invoke("Uret", Random.Range(MinUmuretimZamani, MaxUmuretimZamani));
    }
}
