/*
 * Checks single rules by setting state directly, such as seviye or OyuncuKontrol properties
 * through reflection, and by calling SahneYonetimi methods: the ad on level up, the speed past
 * level 10, the cost of a hit, the levels enemies need to take pickups, scroll directions,
 * messages, the best distance and SA_Texture.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class RuleTests
{
    /// <summary>
    /// The ad depends on the level being left: 1 shows none, 2 and 10 StartApp, 3 and 9 AdMob.
    /// </summary>
    [Theory]
    [InlineData(1, 0, 0)]
    [InlineData(2, 1, 0)]
    [InlineData(3, 0, 1)]
    [InlineData(9, 0, 1)]
    [InlineData(10, 1, 0)]
    public void Level_up_shows_the_interstitial_of_the_level_it_leaves(int seviye, int startApp, int adMob)
    {
        var sahne = Play.Running();
        sahne.seviye = seviye;
        sahne.SeviyeAtlandi();
        Assert.Equal(seviye + 1, sahne.seviye);
        Assert.Equal(startApp, Play.Count("[StartApp] interstitial shown"));
        Assert.Equal(adMob, Play.Count("[AdMob] interstitial shown"));
    }

    /// <summary>
    /// At level 10 the speed stays 1 after 20.1 s; at 11 it rises by 0.1 each 10 s, two steps in
    /// 20.1 s: 1 + 0.2 = 1.2.
    /// </summary>
    [Theory]
    [InlineData(10, 1)]
    [InlineData(11, 1.2f)]
    public void Past_level_10_speed_rises_every_10_s(int seviye, float hiz)
    {
        var sahne = Play.Running();
        Play.Calm();
        sahne.seviye = seviye;
        Engine.Play(20.1f);
        Assert.Equal(hiz, KameraKaydirma.Ornek.Hiz, 3);
    }

    /// <summary>
    /// A shield, the potion or the blinking stops the hit, so the hearts stay 3; the shield is
    /// kept, the potion is always lost, and with no power one heart goes.
    /// </summary>
    [Theory]
    [InlineData("Kalkan", 3)]
    [InlineData("iksir", 3)]
    [InlineData("KaybolduMu", 3)]
    [InlineData(null, 2)]
    public void What_an_enemy_hit_costs(string power, int hak)
    {
        Play.Running();
        Play.Calm();
        if (power != null)
            typeof(OyuncuKontrol).GetProperty(power).SetValue(OyuncuKontrol.Ornek, true);
        Play.Spawn("Dusman", Play.Player.position);
        Engine.Frame();
        Assert.Equal(hak, OyuncuKontrol.Ornek.hak);
        Assert.Equal(power == "Kalkan", OyuncuKontrol.Ornek.Kalkan);
        Assert.False(OyuncuKontrol.Ornek.iksir);
    }

    [Theory]
    [InlineData("Toplanacak", 4)]
    [InlineData("Kalkan", 5)]
    [InlineData("Miknatis", 7)]
    [InlineData("Iksir", 9)]
    public void Level_that_an_enemy_needs_to_take_each_pickup(string tag, int seviye)
    {
        // An enemy one level short leaves the pickup; at the level it takes it within one frame.
        // The second pair sits 8 units left so the two pairs do not meet.
        var sahne = Play.Running();
        Play.Calm();
        Vector3 at = Play.CameraAt + new Vector3(4, 3, 10);
        sahne.seviye = seviye - 1;
        Play.Spawn("Dusman", at);
        var kept = Play.Spawn(tag, at);
        Engine.Frame();
        sahne.seviye = seviye;
        at.x -= 8;
        Play.Spawn("Dusman", at);
        var taken = Play.Spawn(tag, at);
        Engine.Frame();
        Assert.True(kept);
        Assert.False(taken);
    }

    [Theory]
    [InlineData(KameraKaydirma.Yonler.SagaKaydir, 1, 0)]
    [InlineData(KameraKaydirma.Yonler.SolaKaydir, -1, 0)]
    [InlineData(KameraKaydirma.Yonler.YukariKaydir, 0, 1)]
    [InlineData(KameraKaydirma.Yonler.AsagiKaydir, 0, -1)]
    public void Scroll_direction_moves_the_camera_spawns_pickups_ahead_sends_enemies_against_it_and_wraps_the_background(KameraKaydirma.Yonler yon, int x, int y)
    {
        var sahne = Play.Oyun();
        OyuncuKontrol.Ornek.GetComponent<Collider2D>().enabled = false;
        // The direction is set before closing the panel, and level 8 lets every pickup kind spawn.
        KameraKaydirma.Ornek.Yon = yon;
        Program.Press("SahneYonetimi", "TamamDugmesineBasildi");
        sahne.seviye = 8;
        var seen = new HashSet<GameObject>();
        for (int frame = 0; frame < 300; frame++)
        {
            Engine.Frame();
            // Each pickup is checked once, when it first appears; its offset from the camera along
            // the scroll must not be below -0.1.
            foreach (var o in Play.PickupTags.SelectMany(Play.Tagged).Where(seen.Add))
            {
                Vector3 ahead = o.transform.position - Play.CameraAt;
                Assert.True(ahead.x * x + ahead.y * y > -0.1f, o.tag + " behind at " + ahead);
            }
        }
        Assert.True(seen.Count > 8);
        Play.Calm();
        var dusman = Play.Spawn("Dusman", Play.CameraAt + new Vector3(0, 4, 10));
        // 16 s more moves the camera about 21 units along the direction, sends the enemy the
        // opposite way, and wraps the first background to (40x, 20y, 10).
        Engine.Play(16);
        Assert.Equal(new Vector2(-x, -y), dusman.GetComponent<Rigidbody2D>().velocity);
        Assert.Equal(21 * x, Play.CameraAt.x, 0);
        Assert.Equal(21 * y, Play.CameraAt.y, 0);
        Assert.Equal(new Vector3(40 * x, 20 * y, 10), Play.Find("Arkaplan1").transform.position);
    }

    [Fact]
    public void Message_sent_while_another_shows_is_dropped()
    {
        var sahne = Play.Running();
        Engine.Play(2);
        sahne.StartCoroutine(sahne.MesajGoster("a"));
        // The second message arrives while "a" shows and is dropped; after 2.1 s the text is
        // cleared to empty.
        sahne.StartCoroutine(sahne.MesajGoster("b"));
        Assert.Equal("a", sahne.mesajGosterge.text);
        Engine.Play(2.1f);
        Assert.Equal("", sahne.mesajGosterge.text);
    }

    [Fact]
    public void Best_distance_only_rises()
    {
        // A 3 s run does not lower a saved best of 1000.
        PlayerPrefs.SetInt("bestscore_tutucu", 1000);
        var sahne = Play.Running();
        Engine.Play(3);
        sahne.OyunBitti();
        Assert.Equal("1000 m.", sahne.eniyimesafeGosterge.text);
        Assert.Equal(1000, PlayerPrefs.GetInt("bestscore_tutucu"));
    }

    [Fact]
    public void Texture_set_through_SA_Texture_changes_only_its_own_material()
    {
        Play.Menu();
        var logo = Play.Find("Logo");
        // The material read before the component is added stays without a texture, while the
        // component returns the texture set on it.
        var shared = logo.GetComponent<Renderer>().material;
        var sa = logo.AddComponent<SA_Texture>();
        var texture = new Texture();
        sa.texture = texture;
        Assert.Same(texture, sa.texture);
        Assert.Null(shared.mainTexture);
    }
}
