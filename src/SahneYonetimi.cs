/*
 * Runs one play session as a scene-wide singleton. Each frame it advances distance and drains
 * remaining power by scaled elapsed time, raises the level every 25 distance units, and refreshes
 * the HUD texts, heart sprite and power-up icons from the player's OyuncuKontrol. A level-up or
 * game over freezes play with Time.timeScale = 0 and shows a panel; TamamDugmesineBasildi or a
 * scene reload resumes it. Other scripts reach it through the static Ornek, which Awake sets.
 * Music plays on the main camera's AudioSource, one-shot effects on this object's own AudioSource,
 * and sesdurum records whether sound is on.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class SahneYonetimi : MonoBehaviour
{
    public Font font;
    public Color renk;
    public GameObject oyuncu;
    public GameObject oyuncuKalkanKorumaParcacikSistemi;
    public Text kalanGucGosterge;
    public Text mesafeGosterge;
    public Text mesajGosterge;
    public Text eniyimesafeGosterge;
    public Text ensonmesafeGosterge;
    public Text kalkanSnGosterge;
    public Text miknatisSnGosterge;
    public Text iksirSnGosterge;
    public GameObject hakGosterge;
    public Sprite[] kalpGrafikler;
    public GameObject MenuDugmesi;
    public GameObject Menuler;
    public GameObject KalkanGosterge;
    public GameObject MiknatisGosterge;
    public GameObject iksirGosterge;
    public GameObject oyunBittiPanel;
    public GameObject seviyeAtlandiPanel;
    public List<GameObject> Dusman_Listesi = new List<GameObject>();
    private AudioSource OyunSesKaynak;
    private AudioSource DigerSesKaynak;
    public AudioClip OyunMuzik;
    public AudioClip OyunBittiSesi;
    public AudioClip OyuncununOlmeSesi;
    public AudioClip OyuncununTemelNesneyiAlmaSesi;
    public AudioClip DusmaninTemelNesneyiAlmaSesi;
    public AudioClip OyuncununKalkaniAlmaSesi;
    public AudioClip DusmaninKalkaniAlmaSesi;
    public AudioClip OyuncununMiknatisiAlmaSesi;
    public AudioClip DusmaninMiknatisiAlmaSesi;
    public AudioClip OyuncununIksiriAlmaSesi;
    public AudioClip DusmaninIksiriAlmaSesi;
    /// <summary>
    /// Scaled seconds since the last timed speed-up; it keeps growing below level 11 too.
    /// </summary>
    private float gecenSure = 0;
    private float mesafe = 0;
    /// <summary>
    /// Distance at which the next level-up fires; Awake starts it at 25 and each level-up adds 25.
    /// </summary>
    private float sonmesafe;
    private Color kalkan_renk, miknatis_renk, iksir_renk;
    private float kacSaniyedeBirHizlansin = 10;
    /// <summary>
    /// Starts at 100 and loses 1 per scaled second, so without GucEkle the game ends after about
    /// 100 seconds.
    /// </summary>
    private float kalanGuc = 100;
    /// <summary>
    /// Set in Awake, so other scripts can only use it from their Start onward.
    /// </summary>
    public static SahneYonetimi Ornek
    {
        get;
        private set;
    }
    public bool sesdurum
    {
        get;
        set;
    }
    public bool menudurum
    {
        get;
        set;
    }
    public bool oyundurdu
    {
        get;
        set;
    }
    public int seviye
    {
        get;
        set;
    }
    private void Awake()
    {
        Ornek = this;
        sonmesafe = 25;
        if (!PlayerPrefs.HasKey("bestscore_tutucu"))
        {
            PlayerPrefs.SetInt("bestscore_tutucu", 0);
        }
        OyunSesKaynak = Camera.main.GetComponent<AudioSource>();
        DigerSesKaynak = this.GetComponent<AudioSource>();
        oyunBittiPanel.SetActive(false);
        seviyeAtlandiPanel.SetActive(false);
        oyuncuKalkanKorumaParcacikSistemi.SetActive(false);
        Menuler.SetActive(false);
        seviye = 0;
        oyundurdu = false;
        menudurum = false;
        // Reset here because OyunBitti and SeviyeAtlandi leave the time scale at 0, and
        // YenidenOyna reloads the scene from that state.
        Time.timeScale = 1;
        mesajGosterge.text = string.Empty;
        son_liste_id = 0;
        // Colours are cached once so that Update only needs to change their alpha.
        kalkan_renk = KalkanGosterge.GetComponent<Image>().color;
        miknatis_renk = MiknatisGosterge.GetComponent<Image>().color;
        iksir_renk = iksirGosterge.GetComponent<Image>().color;
        OyunMuzikBaslat();
    }
    private void Update()
    {
        // On the first frame seviye is 0, so this raises it to level 1 and shows the level panel
        // before play starts.
        if (seviye == 0)
        {
            SeviyeAtlandi();
            string message = "Level " + seviye.ToString();
            StartCoroutine(MesajGoster(message));
        }
        // At distance 25, for example, the level rises, camera Hiz grows by 0.1, spriteDegismeHizi
        // loses a tenth (0.2 becomes 0.18) and the threshold moves to 50.
        if (mesafe >= sonmesafe)
        {
            SeviyeAtlandi();
            KameraKaydirma.Ornek.Hiz += 0.1f;
            OyuncuKontrol.Ornek.spriteDegismeHizi -= OyuncuKontrol.Ornek.spriteDegismeHizi / 10;
            sonmesafe += 25;
            string message = "Level " + seviye.ToString();
            StartCoroutine(MesajGoster(message));
        }
        // Past level 10 the same speed-up also repeats every 10 scaled seconds; time gathered
        // earlier can trigger one at once.
        if (seviye > 10)
        {
            if (gecenSure >= kacSaniyedeBirHizlansin)
            {
                if (seviye > 9)
                {
                    gecenSure = 0;
                    KameraKaydirma.Ornek.Hiz += 0.1f;
                    OyuncuKontrol.Ornek.spriteDegismeHizi -= OyuncuKontrol.Ornek.spriteDegismeHizi / 10;
                }
            }
        }
        gecenSure += Time.deltaTime;
        kalanGuc -= Time.deltaTime;
        mesafe += Time.deltaTime;
        kalanGucGosterge.text = kalanGuc.ToString("0");
        mesafeGosterge.text = mesafe.ToString("0") + " m.";
        // kalpGrafikler must hold an entry for every value hak can take.
        hakGosterge.GetComponent<Image>().sprite = kalpGrafikler[oyuncu.GetComponent<OyuncuKontrol>().hak];
        // The active-panel check stops OyunBitti from running again every frame while power stays
        // at or below zero.
        if (kalanGuc <= 0 && !oyunBittiPanel.activeSelf)
        {
            OyunBitti();
        }
        if (oyuncu.GetComponent<OyuncuKontrol>().Kalkan)
        {
            // Active power-ups show at full opacity and inactive ones at half.
            kalkan_renk.a = 1;
        }
        else
        {
            kalkan_renk.a = 0.5f;
        }
        if (oyuncu.GetComponent<OyuncuKontrol>().Miknatis)
        {
            miknatis_renk.a = 1;
        }
        else
        {
            miknatis_renk.a = 0.5f;
        }
        if (oyuncu.GetComponent<OyuncuKontrol>().iksir)
        {
            iksir_renk.a = 1;
        }
        else
        {
            iksir_renk.a = 0.5f;
        }
        KalkanGosterge.GetComponent<Image>().color = kalkan_renk;
        MiknatisGosterge.GetComponent<Image>().color = miknatis_renk;
        iksirGosterge.GetComponent<Image>().color = iksir_renk;
    }
    /// <summary>
    /// No cap is applied, and a negative value drains power.
    /// </summary>
    public void GucEkle(float deger)
    {
        kalanGuc += deger;
    }
    public void YenidenOyna()
    {
        Admob.Instance.TamEkranReklamGoster();
        Application.LoadLevel(Application.loadedLevel);
    }
    public void OyunBitti()
    {
        Start_App.Instance.TamEkranReklamGoster();
        SesCal(Ornek.OyunBittiSesi);
        Time.timeScale = 0;
        // The cast truncates, so a distance of 57.9 is stored as 57.
        int skor = (int)mesafe;
        if (PlayerPrefs.GetInt("bestscore_tutucu") < skor)
        {
            PlayerPrefs.SetInt("bestscore_tutucu", skor);
        }
        eniyimesafeGosterge.text = PlayerPrefs.GetInt("bestscore_tutucu").ToString() + " m.";
        ensonmesafeGosterge.text = mesafe.ToString("0") + " m.";
        oyunBittiPanel.SetActive(true);
    }
    public void OyunuDurdurBaslat()
    {
        if (oyundurdu == false)
        {
            Admob.Instance.TamEkranReklamGoster();
            oyundurdu = true;
            Time.timeScale = 0f;
            OyunSesKaynak.Pause();
            DigerSesKaynak.Stop();
        }
        else
        {
            oyundurdu = false;
            Time.timeScale = 1f;

            // Music restarts only if sound was on, so a muted game stays silent after unpausing.
            if (sesdurum == true)
            {
                OyunSesKaynak.Play();
                DigerSesKaynak.Stop();
            }
        }
    }
    public void SeviyeAtlandi()
    {
        // The check uses the level before the increment: 2, 4, 6, 8 and anything above 9 use
        // Start_App, 3, 5, 7 and 9 use Admob, and levels 0 and 1 show no ad.
        if (seviye == 2 || seviye == 4 || seviye == 6 || seviye == 8 || seviye > 9)
        {
            Start_App.Instance.TamEkranReklamGoster();
        }
        else if (seviye == 3 || seviye == 5 || seviye == 7 || seviye >= 9)
        {
            Admob.Instance.TamEkranReklamGoster();
        }
        seviye++;
        // TamamDugmesineBasildi undoes these three steps.
        Time.timeScale = 0;
        seviyeAtlandiPanel.SetActive(true);
        oyundurdu = true;
    }
    public void TamamDugmesineBasildi()
    {
        Time.timeScale = 1;
        seviyeAtlandiPanel.SetActive(false);
        oyundurdu = false;
    }
    public IEnumerator MesajGoster(string mesaj)
    {
        // A message is dropped if another is still showing; WaitForSeconds runs on scaled time, so
        // the text stays up while the level panel freezes time.
        if (mesajGosterge.text == string.Empty)
        {
            mesajGosterge.text = mesaj;
            yield return new WaitForSeconds(2);
            mesajGosterge.text = string.Empty;
        }
    }
    public void OyunMuzikBaslat()
    {
        OyunSesKaynak.clip = OyunMuzik;
        OyunSesKaynak.volume = 0.1f;
        OyunSesKaynak.loop = true;
        OyunSesKaynak.Play();
        // Calling this also turns sound back on for SesCal.
        sesdurum = true;
    }
    public void SesCal(AudioClip ses)
    {
        // Effects are skipped while muted; PlayOneShot lets several effects overlap.
        if (Ornek.sesdurum == false)
        {
            return;
        }
        DigerSesKaynak.clip = ses;
        DigerSesKaynak.PlayOneShot(DigerSesKaynak.clip);
    }
    public void SesAcKapa()
    {
        if (sesdurum == true)
        {
            // Only the music is paused here; effects are silenced by the sesdurum check in SesCal.
            OyunSesKaynak.Pause();
        }
        else
        {
            OyunSesKaynak.Play();
        }
        sesdurum = !sesdurum;
    }
    public void MenuAcKapa()
    {
        // The menu's visibility relies on menudurum matching it; Awake sets both to off.
        Menuler.SetActive(!menudurum);
        menudurum = !menudurum;
    }
    public int son_liste_id { get; set; }
}
