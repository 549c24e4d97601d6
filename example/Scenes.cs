/*
 * Builds the two scenes the engine loads: Start registers Menu as index 0 and Oyun as index 1.
 * Engine.Load calls each builder with Awake held back until the builder returns, so every field
 * set here right after AddComponent is in place when the scripts wake. Small helpers make the
 * common object shapes. Prefab takes a template out of the scene, leaving it only as a value for
 * the spawners' fields, and Set writes private fields by reflection.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The scenes as the scene files would hold them, built from the project's scripts with every
/// inspector field set. Art, sounds and fonts are blank placeholders named after their role.
/// </summary>
public static class Scenes
{
    // Registers the scenes in build order, loads scene 0 and plays its first frame.
    public static void Start()
    {
        // Order gives the index: Boot loads index 0, so Menu comes first. The name "Oyun" is what
        // OynaDugmesi's SahneAdi must match for LoadLevel(string) to find it.
        Engine.AddScene("Menu", Menu);
        Engine.AddScene("Oyun", Oyun);
        Engine.Boot();
        // One frame, so Start and the first Update of each script run before Program prints the
        // screen.
        Engine.Frame();
    }

    static void Menu()
    {
        MainCamera();
        var reklam = new GameObject("Reklam");
        reklam.AddComponent<Admob>();
        reklam.AddComponent<Start_App>();
        reklam.AddComponent<BannerGetir>();
        var ekran = new GameObject("FullEkran").AddComponent<FullEkran>();
        ekran.ArkaplanGenislik = 800;
        ekran.ArkaplanYukseklik = 480;
        new GameObject("StartAppBackPlugin").AddComponent<StartAppBackPlugin>();
        Picture("CikisDugmesi", null).gameObject.AddComponent<OyundanCik>();
        Picture("DigerOyunlarDugmesi", null).gameObject.AddComponent<DigerOyunlaraGit>();
        Picture("OynaDugmesi", null).gameObject.AddComponent<SahneYukle>().SahneAdi = "Oyun";
        // A 10 x 3 unit sprite at the origin. Its fields are set after AddComponent yet before its
        // Awake, which waits for the builder to end.
        var logo = SpriteNesnesi("Logo", new Sprite("Logo", 10, 3), Vector3.zero).AddComponent<XScaleModifayer>();
        logo.scaleDownOnly = true;
        logo.XMaxSize = 50;
    }

    static void Oyun()
    {
        var kamera = MainCamera();
        var kaydirma = kamera.AddComponent<KameraKaydirma>();
        kaydirma.Yon = KameraKaydirma.Yonler.SagaKaydir;
        kaydirma.Hiz = 1;
        kamera.AddComponent<AudioSource>();
        var arkaplan = new Sprite("Arkaplan", 20, 10);
        // Both tiles share one 20 x 10 sprite. The first spans x -10 to 10 and the second, centred
        // at 20, spans 10 to 30, so they meet edge to edge.
        SpriteNesnesi("Arkaplan1", arkaplan, new Vector3(0, 0, 10)).AddComponent<ArkaplanTekrarlama>();
        SpriteNesnesi("Arkaplan2", arkaplan, new Vector3(20, 0, 10)).AddComponent<ArkaplanTekrarlama>();

        var oyuncuSprites = Sprites("Oyuncu", 3, 1);
        var oyuncu = SpriteNesnesi("Oyuncu", oyuncuSprites[0], Vector3.zero);
        oyuncu.tag = "Oyuncu";
        // Collider2D takes its box from the sprite renderer, so the player's trigger box is 1 x 1;
        // Rigidbody2D moves it by its velocity each frame.
        oyuncu.AddComponent<Collider2D>();
        oyuncu.AddComponent<Rigidbody2D>();
        var kontrol = oyuncu.AddComponent<OyuncuKontrol>();
        kontrol.Koruma = SpriteNesnesi("Koruma", new Sprite("Koruma", 1.5f, 1.5f), Vector3.zero);
        // Made at the origin like the player and then parented, so it keeps a zero offset and
        // follows every move of the player.
        kontrol.Koruma.transform.parent = oyuncu.transform;
        Set(kontrol, "sprites", oyuncuSprites);
        var parcacik = SpriteNesnesi("KalkanParcaciklari", new Sprite("Parcacik", 2, 2), Vector3.zero);
        parcacik.transform.parent = oyuncu.transform;

        var kalpler = new[] { new Sprite("Kalp0", 3, 1), new Sprite("Kalp1", 3, 1), new Sprite("Kalp2", 3, 1), new Sprite("Kalp3", 3, 1) };
        var hak = Picture("hakGosterge", kalpler[3]);
        // Made before the end-of-game labels, which become its children and so are left out of the
        // screen whenever it is inactive.
        var oyunBitti = Picture("oyunBittiPanel", null).gameObject;
        var yonetim = new GameObject("SahneYonetimi");
        yonetim.AddComponent<AudioSource>();
        var sahne = yonetim.AddComponent<SahneYonetimi>();
        sahne.font = new Font("Yazi");
        sahne.renk = new Color(1, 0.8f, 0, 1);
        sahne.oyuncu = oyuncu;
        sahne.oyuncuKalkanKorumaParcacikSistemi = parcacik;
        sahne.kalanGucGosterge = Label("kalanGucGosterge", null);
        sahne.mesafeGosterge = Label("mesafeGosterge", null);
        sahne.mesajGosterge = Label("mesajGosterge", null);
        sahne.eniyimesafeGosterge = Label("eniyimesafeGosterge", oyunBitti);
        sahne.ensonmesafeGosterge = Label("ensonmesafeGosterge", oyunBitti);
        sahne.kalkanSnGosterge = Label("kalkanSnGosterge", null);
        sahne.miknatisSnGosterge = Label("miknatisSnGosterge", null);
        sahne.iksirSnGosterge = Label("iksirSnGosterge", null);
        sahne.hakGosterge = hak.gameObject;
        sahne.kalpGrafikler = kalpler;
        sahne.MenuDugmesi = Picture("MenuDugmesi", null).gameObject;
        sahne.Menuler = Picture("Menuler", null).gameObject;
        sahne.KalkanGosterge = Picture("KalkanGosterge", new Sprite("Kalkan", 1, 1)).gameObject;
        sahne.MiknatisGosterge = Picture("MiknatisGosterge", new Sprite("Miknatis", 1, 1)).gameObject;
        sahne.iksirGosterge = Picture("iksirGosterge", new Sprite("Iksir", 1, 1)).gameObject;
        sahne.oyunBittiPanel = oyunBitti;
        sahne.seviyeAtlandiPanel = Picture("seviyeAtlandiPanel", null).gameObject;
        // GetFields() returns public fields only, so each public AudioClip field gets a blank clip
        // named after the field, and sound lines print that name; a private clip field stays null.
        foreach (FieldInfo field in typeof(SahneYonetimi).GetFields())
            if (field.FieldType == typeof(AudioClip))
                field.SetValue(sahne, new AudioClip { name = field.Name });

        var dogma = new GameObject("DogmaNoktasi");
        dogma.AddComponent<NesneKonumlandirma>().Pozisyon = NesneKonumlandirma.Pozisyonlar.Sag;
        // A child of the camera, so it keeps its offset as the camera moves.
        dogma.transform.parent = kamera.transform;
        var dusmanSprites = Sprites("Dusman", 2, 1);
        // Only the enemy template gets a Rigidbody2D; the pickup templates below have none, so
        // their clones have no velocity to move by.
        var dusman = Prefab("Dusman", dusmanSprites[0], true);
        Set(dusman.AddComponent<DusmanKontrol>(), "sprites", dusmanSprites);
        var dusmanOlustur = new GameObject("DusmanOlustur").AddComponent<DusmanOlustur>();
        dusmanOlustur.DogmaNoktasi = dogma;
        dusmanOlustur.Nesne = dusman;
        var toplanacak = Prefab("Toplanacak", new Sprite("Toplanacak", 0.6f, 0.6f), false);
        toplanacak.AddComponent<ToplanacakKontrol>();
        new GameObject("ToplanacakNesneOlustur").AddComponent<ToplanacakNesneOlustur>().Nesne = toplanacak;
        var kalkan = Prefab("Kalkan", new Sprite("Kalkan", 0.8f, 0.8f), false);
        kalkan.AddComponent<KalkanKontrol>();
        new GameObject("KalkanNesneOlustur").AddComponent<KalkanNesneOlustur>().Nesne = kalkan;
        var miknatis = Prefab("Miknatis", new Sprite("Miknatis", 0.8f, 0.8f), false);
        miknatis.AddComponent<MiknatisKontrol>();
        new GameObject("MiknatisNesneOlustur").AddComponent<MiknatisNesneOlustur>().Nesne = miknatis;
        var iksir = Prefab("Iksir", new Sprite("Iksir", 0.8f, 0.8f), false);
        iksir.AddComponent<IksirKontrol>();
        new GameObject("IksirNesneOlustur").AddComponent<IksirNesneOlustur>().Nesne = iksir;

        new GameObject("ReklamYonetimi").AddComponent<ReklamYonetimi>();
        new GameObject("BannerGizle").AddComponent<BannerGizleScript>();
        var sesAcik = new Sprite("SesAcik", 1, 1);
        var ses = Picture("SesDugmesi", sesAcik).gameObject.AddComponent<SpriteDegistir>();
        ses.Aktif = sesAcik;
        ses.Pasif = new Sprite("SesKapali", 1, 1);
    }

    /// <summary>
    /// Tagged MainCamera so Camera.main finds it. orthographicSize 5 shows 10 units high and, at
    /// 1280 x 720, 10 × 1.78 ≈ 17.8 units wide.
    /// </summary>
    static GameObject MainCamera()
    {
        var kamera = new GameObject("Main Camera") { tag = "MainCamera" };
        kamera.transform.position = new Vector3(0, 0, -10);
        kamera.AddComponent<Camera>().orthographicSize = 5;
        return kamera;
    }

    static GameObject SpriteNesnesi(string name, Sprite sprite, Vector3 position)
    {
        var nesne = new GameObject(name);
        nesne.transform.position = position;
        nesne.AddComponent<SpriteRenderer>().sprite = sprite;
        return nesne;
    }

    /// <summary>
    /// Names count from 1: Sprites("Dusman", 2, 1) gives Dusman1 and Dusman2, each 1 x 1.
    /// </summary>
    static Sprite[] Sprites(string name, int count, float size)
    {
        var sprites = new Sprite[count];
        for (int i = 0; i < count; i++)
            sprites[i] = new Sprite(name + (i + 1), size, size);
        return sprites;
    }

    static GameObject Prefab(string tag, Sprite sprite, bool moves)
    {
        // Engine.Prefab takes the new object out of the scene list before its components are
        // added, so Load's Awake pass and every Frame skip the template. Clones made from it by
        // Instantiate after loading get Awake instead.
        var nesne = Engine.Prefab(new GameObject(tag) { tag = tag });
        nesne.AddComponent<SpriteRenderer>().sprite = sprite;
        nesne.AddComponent<Collider2D>();
        if (moves)
            nesne.AddComponent<Rigidbody2D>();
        return nesne;
    }

    static Image Picture(string name, Sprite sprite)
    {
        var image = new GameObject(name).AddComponent<Image>();
        image.sprite = sprite;
        return image;
    }

    /// <summary>
    /// Every label also carries YaziTipi, and with a panel it becomes that panel's child.
    /// </summary>
    static Text Label(string name, GameObject panel)
    {
        var text = new GameObject(name).AddComponent<Text>();
        text.gameObject.AddComponent<YaziTipi>();
        if (panel != null)
            text.transform.parent = panel.transform;
        return text;
    }

    // What the inspector sets in a [SerializeField] private field.
    static void Set(object script, string field, object value)
    {
        // GetField with NonPublic finds only fields declared on the script's own class, not
        // private ones of a base class. A name that is not found gives null, and SetValue then
        // throws.
        script.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(script, value);
    }
}
