/*
 * Drives the player. The character starts moving in the camera's scroll direction, turns toward
 * wherever the pointer is held, and bounces off the camera edges. It also runs timers for shield,
 * magnet and potion power-ups, and handles enemy hits with lives and a short blinking period.
 * Awake publishes Ornek and resets state. Start copies the durations into the countdowns and sets
 * the first heading. Every frame, Update animates the sprite, then stops early if there is no
 * scene manager or the level-complete panel is showing. OnTriggerEnter2D changes the flags that
 * Update reads.
 */
using UnityEngine;

public class OyuncuKontrol : MonoBehaviour {
    public GameObject Koruma;

    /// <summary>
    /// Each power-up lasts 10 seconds. The countdowns go back to these values when they expire.
    /// </summary>
    private float kalkansure = 10f;
    private float miknatissure = 10f;
    private float iksirsure = 10f;

    /// <summary>
    /// Counts down to the next sprite frame. Start replaces it with spriteDegismeHizi.
    /// </summary>
    private float sdh = 0.1f; // sprite değiştirme Hızı
    private float yurume_hizi;
    private float donme_hizi;
    private Vector3 hareketmiktari;
    private Vector3 karakterpozisyonu;


    [SerializeField]
    private Sprite[] sprites;
    private int simdikispriteno = 0;

    // Güçler
    private float ks, ms, iks;

    /// <summary>
    /// Seconds since the last hit; this drives the blinking and ends invulnerability at 3.
    /// </summary>
    private float timeSpentInvincible;

    private Camera Kamera;

    private void Awake()
    {
        // These are set in Awake so other scripts see three lives and cleared power-ups before any
        // Start runs.
        spriteDegismeHizi = 0.1f;
        hak = 3;
        OyuncuKontrol.Ornek = this;
        Kalkan = false;
        Miknatis = false;
        iksir = false;
    }

    // Use this for initialization
    private void Start()
    {
        sdh = spriteDegismeHizi;
        ks = kalkansure;
        ms = miknatissure;
        iks = iksirsure;

        Kamera = Camera.main;

        // This uses Unity's boolean check on objects. With no main camera the heading stays a zero
        // vector.
        if(Kamera == false)
            return;

        // The unit heading follows the camera scroll direction until the player clicks.
        switch (Kamera.GetComponent<KameraKaydirma>().Yon)
        {
            case KameraKaydirma.Yonler.SagaKaydir:
                hareketmiktari = new Vector3(1, 0, 0); // oyuncu ilk başta sağa doğru giderken 
                break;
            case KameraKaydirma.Yonler.SolaKaydir:
                hareketmiktari = new Vector3(-1, 0, 0);  // oyuncu ilk başta sola doğru giderken
                break;
            case KameraKaydirma.Yonler.YukariKaydir:
                hareketmiktari = new Vector3(0, 1, 0); // oyuncu ilk başta yukarı doğru giderken
                break;
            case KameraKaydirma.Yonler.AsagiKaydir:
                hareketmiktari = new Vector3(0, -1, 0);  // oyuncu ilk başta aşağı doğru giderken
                break;
        }
    }

    // Update is called once per frame
    private void Update()
    {
        // Sprite animation runs before the early returns, so it continues even while movement is
        // frozen.
        if (sprites.Length > 0)
        {
            sdh -= Time.deltaTime;
            if (sdh <= 0)
            {
                sdh = spriteDegismeHizi;
                KarakterSpriteDegistir();
            }
        }

        if (SahneYonetimi.Ornek == false)
            return;

        // While the level-complete panel is active, movement, timers and invulnerability all
        // pause.
        if (SahneYonetimi.Ornek.seviyeAtlandiPanel.activeSelf)
            return;


        // Both speeds are twice the camera scroll speed: a Hiz of 3 gives 6 units per second.
        yurume_hizi = KameraKaydirma.Ornek.Hiz * 2;
        donme_hizi = KameraKaydirma.Ornek.Hiz * 2;
        karakterpozisyonu = transform.position;

        // This must run before the movement below, because it clamps the working position and
        // flips the heading that the movement uses.
        KameraSinirlariniKontrolEt();



        if(Kalkan)
        {
            SahneYonetimi.Ornek.kalkanSnGosterge.enabled = true;

            // The "0" format rounds, so 9.6 seconds displays as "10".
            SahneYonetimi.Ornek.kalkanSnGosterge.text = ks.ToString("0");
            ks -= Time.deltaTime;
            if(ks <= 0)
            {
                ks = kalkansure;
                Kalkan = false;
            }
        }
        else
        {
            SahneYonetimi.Ornek.kalkanSnGosterge.enabled = false;
        }

        // The shield visuals follow the flag every frame, so they switch off on the frame the
        // countdown runs out.
        Koruma.SetActive(Kalkan);

        SahneYonetimi.Ornek.oyuncuKalkanKorumaParcacikSistemi.SetActive(Kalkan);

        if (Miknatis)
        {
            SahneYonetimi.Ornek.miknatisSnGosterge.enabled = true;

            SahneYonetimi.Ornek.miknatisSnGosterge.text = ms.ToString("0");
            ms -= Time.deltaTime;
            if (ms <= 0)
            {
                ms = miknatissure;
                Miknatis = false;
            }
        }
        else
        {
            SahneYonetimi.Ornek.miknatisSnGosterge.enabled = false;
        }


        if(iksir)
        {
            // The player shrinks to 0.8 while the potion lasts. Scale goes back to 1 when the
            // potion expires or absorbs a hit.
            gameObject.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);

            SahneYonetimi.Ornek.iksirSnGosterge.enabled = true;

            SahneYonetimi.Ornek.iksirSnGosterge.text = iks.ToString("0");
            iks -= Time.deltaTime;
            if(iks <= 0)
            {
                iks = iksirsure;
                iksir = false;

                gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
            }
        }
        else
        {
            SahneYonetimi.Ornek.iksirSnGosterge.enabled = false;
        }

        if(Input.GetButton("Fire1"))
        {
            Vector3 mouse = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            // Points from the player to the pointer. z is zeroed because ScreenToWorldPoint keeps
            // the camera's depth. Normalizing makes the speed independent of click distance, and
            // clicking exactly on the player gives a zero heading, which stops movement.
            hareketmiktari = mouse - karakterpozisyonu;
            hareketmiktari.z = 0;
            hareketmiktari.Normalize();

        }


        Vector3 hedef = hareketmiktari * yurume_hizi + karakterpozisyonu;
        // Lerping with t = deltaTime toward a point yurume_hizi ahead moves the player yurume_hizi
        // × deltaTime each frame. At 6 units/s and 60 fps that is 0.1 units per frame. The clamped
        // position is applied here.
        transform.position = Vector3.Lerp( karakterpozisyonu, hedef , Time.deltaTime);

        // The heading's angle in degrees: (0, 1) gives 90, so sprite rotation follows the
        // direction of travel.
        float aci = Mathf.Atan2(hareketmiktari.y, hareketmiktari.x) * Mathf.Rad2Deg;
        transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(0, 0, aci), donme_hizi * Time.deltaTime);


        if (KaybolduMu == true)
        {
            timeSpentInvincible += Time.deltaTime;
            if (timeSpentInvincible < 3)
            {
                // The player blinks in 0.3 s cycles: it is hidden for the first 0.15 s of each
                // cycle and visible for the second. At 0.4 s the remainder is 0.1, so the player
                // is hidden.
                float remainder = timeSpentInvincible % 0.3f;
                GetComponent<Renderer>().enabled = remainder > 0.15f;
            }
            else
            {
                GetComponent<Renderer>().enabled = true;
                KaybolduMu = false;
                timeSpentInvincible = 0;
            }
        }
    }

    private void KameraSinirlariniKontrolEt()
    {
        Camera cam = Camera.main;
        Vector3 camPos = cam.transform.position;
        // Half the view width. With aspect 1.5 and size 5 this is 7.5, so x stays within camera x
        // ± 7.5.
        float genislik = cam.aspect * cam.orthographicSize;
        float sag = camPos.x + genislik;
        float sol = camPos.x - genislik;


        float yukseklik = cam.orthographicSize;
        // The vertical bounds sit 2 units inside the view. With size 5 and camera y 0, y stays
        // between -3 and 3.
        float ust = camPos.y + yukseklik - 2;
        float alt = camPos.y - yukseklik + 2;



        if (karakterpozisyonu.x < sol || karakterpozisyonu.x > sag)
        {
            karakterpozisyonu.x = Mathf.Clamp(karakterpozisyonu.x, sol, sag);
            // Reversing the component that crossed the edge makes the player bounce back inward.
            hareketmiktari.x = -hareketmiktari.x;
        }
        if (karakterpozisyonu.y < alt || karakterpozisyonu.y > ust)
        {
            karakterpozisyonu.y = Mathf.Clamp(karakterpozisyonu.y, alt, ust);
            hareketmiktari.y = -hareketmiktari.y;
        }
    }

    public void KarakterSpriteDegistir()
    {
        simdikispriteno++;
        // The index wraps to 0. With three sprites the sequence is 1, 2, 0, so the first change
        // shows index 1.
        if (simdikispriteno >= sprites.Length)
            simdikispriteno = 0;

        GetComponent<SpriteRenderer>().sprite = sprites[simdikispriteno];
    }

    private void OnTriggerEnter2D(Collider2D carptigimnesne)
    {
        // While the player is blinking after a hit, power-ups and collectibles are ignored.
        if (carptigimnesne.CompareTag("Toplanacak") && KaybolduMu == false)
        {
            SahneYonetimi.Ornek.GucEkle(5);
            carptigimnesne.GetComponent<ToplanacakKontrol>().Oldur();
            SahneYonetimi.Ornek.SesCal(SahneYonetimi.Ornek.OyuncununTemelNesneyiAlmaSesi);
        }

        if(carptigimnesne.CompareTag("Kalkan") && KaybolduMu == false)
        {
            if (Kalkan == true)
                ks += kalkansure;

            Kalkan = true;
            carptigimnesne.GetComponent<KalkanKontrol>().Oldur();
            SahneYonetimi.Ornek.SesCal(SahneYonetimi.Ornek.OyuncununKalkaniAlmaSesi);
        }

        if (carptigimnesne.CompareTag("Miknatis") && KaybolduMu == false)
        {
            if (Miknatis == true)
                ms += miknatissure;

            Miknatis = true;

            carptigimnesne.GetComponent<MiknatisKontrol>().Oldur();
            SahneYonetimi.Ornek.SesCal(SahneYonetimi.Ornek.OyuncununMiknatisiAlmaSesi);

        }
        if (carptigimnesne.CompareTag("Iksir") && KaybolduMu == false)
        {
            if (iksir == true)
                iks += iksirsure;

            iksir = true;
            carptigimnesne.GetComponent<IksirKontrol>().Oldur();
            SahneYonetimi.Ornek.SesCal(SahneYonetimi.Ornek.OyuncununIksiriAlmaSesi);
        }


        if (carptigimnesne.CompareTag("Dusman"))
        {

            // The checks run in order. A blinking player, an active shield or an already inactive
            // enemy cause nothing. Otherwise an active potion absorbs the hit, and without one a
            // life is lost.
            if (KaybolduMu == true)
                return;
            if (Kalkan == true)
                return;
            if (carptigimnesne.GetComponent<DusmanKontrol>().aktif == false)
                return;
            if (iksir == true)
            {
                SahneYonetimi.Ornek.SesCal(SahneYonetimi.Ornek.OyuncununOlmeSesi);
                // Marking the enemy inactive stops its trigger from hurting the player again.
                carptigimnesne.GetComponent<DusmanKontrol>().aktif = false;

                iks = iksirsure;
                iksir = false;

                gameObject.transform.localScale = new Vector3(1f, 1f, 1f);

            }
            else
            {
                SahneYonetimi.Ornek.SesCal(SahneYonetimi.Ornek.OyuncununOlmeSesi);
                carptigimnesne.GetComponent<DusmanKontrol>().aktif = false;
                KaybolduMu = true;
                hak -= 1;
                // Lives only drop by one from 3, so this matches on the third hit. Blinking is
                // cancelled and the player is left visible before the game-over call.
                if (hak == 0)
                {
                    KaybolduMu = false;
                    GetComponent<Renderer>().enabled = true;
                    SahneYonetimi.Ornek.OyunBitti();
                }
            }
        }

    }

    public int hak { get; set; }
    public float spriteDegismeHizi { get; set; }
    public bool KaybolduMu { get; set; }
    public bool Kalkan { get; set;}
    public bool Miknatis { get; set; }
    public bool iksir { get; set; }

    public static OyuncuKontrol Ornek { get; private set; }
}
