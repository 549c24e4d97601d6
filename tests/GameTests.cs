/*
 * Drives the game scene through the Play helpers and the Engine clock and checks what a player
 * would see: scrolling, the level panel, power, pickups, enemies, game over, pause, sound and ads.
 * Most tests start with Play.Running, which loads the menu, presses start and closes the level
 * panel. Play.Calm then removes the spawners, so only what a test spawns is in the scene. Time
 * moves only through Engine.Play and Engine.Frame, so every asserted number follows from the
 * seconds played. Ads and sounds are checked as lines written to Play.Output.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameTests
{
    [Fact]
    public void Level_panel_holds_the_game_until_Tamam_then_each_25_m_is_a_new_level()
    {
        // Play.Oyun leaves the level panel open, unlike Running, so the two seconds played next
        // must not move the camera.
        var sahne = Play.Oyun();
        Play.Calm();
        float start = Play.CameraAt.x;
        Engine.Play(2);
        Assert.Equal(start, Play.CameraAt.x);
        Assert.Equal("Level 1", sahne.mesajGosterge.text);
        // Closing the panel releases the game; the camera then moves one unit per second, so 10 s
        // gives start + 10 and "10 m.".
        Program.Press("SahneYonetimi", "TamamDugmesineBasildi");
        Engine.Play(10);
        Assert.Equal(start + 10, Play.CameraAt.x, 1);
        Assert.Equal("10 m.", sahne.mesafeGosterge.text);
        // Power starts at 100 (the item test reaches 105 from it) and loses one point per second:
        // 100 - 10 = 90.
        Assert.Equal("90", sahne.kalanGucGosterge.text);
        // At 25 s the run crosses into level 2, which reopens the panel and raises the camera
        // speed from 1 to 1.1.
        Engine.Play(15);
        Assert.Equal(2, sahne.seviye);
        Assert.True(sahne.seviyeAtlandiPanel.activeSelf);
        Assert.Equal("Level 2", sahne.mesajGosterge.text);
        Assert.Equal(1.1f, KameraKaydirma.Ornek.Hiz, 3);
        Program.Press("SahneYonetimi", "TamamDugmesineBasildi");
        // The next boundary is checked from both sides: 24.9 s after closing the panel is still
        // level 2, and 0.2 s more reaches level 3.
        Engine.Play(24.9f);
        Assert.Equal(2, sahne.seviye);
        Engine.Play(0.2f);
        Assert.Equal(3, sahne.seviye);
    }

    [Fact]
    public void Player_moves_on_its_own_bounces_at_the_edge_animates_and_turns_toward_a_tap()
    {
        Play.Running();
        Play.Calm();
        var sprite = Play.Player.GetComponent<SpriteRenderer>();
        string first = sprite.sprite.name;
        float x = Play.Player.position.x;
        // 0.15 s is enough for the player's sprite animation to show a different frame.
        Engine.Play(0.15f);
        Assert.NotEqual(first, sprite.sprite.name);
        Engine.Play(0.85f);
        // The player walks on its own at two units per second: after 1 s in all, x has grown by 2.
        Assert.Equal(x + 2, Play.Player.position.x, 1);
        // After nine more seconds the player has reached the right edge and turned back, so half a
        // second later its x is smaller.
        Engine.Play(9);
        x = Play.Player.position.x;
        Engine.Play(0.5f);
        Assert.True(Play.Player.position.x < x);
        // The player never got more than 8.34 units right of the camera centre.
        Assert.True(x - Play.CameraAt.x <= 8.34f);
        // A tap at the player's screen x and screen y 480, the top of the 800 by 480 screen set by
        // the menu, turns the player upward.
        Engine.Frame(true, new Vector3(Camera.main.WorldToScreenPoint(Play.Player.position).x, 480, 0));
        Engine.Play(0.5f);
        Assert.True(Play.Player.position.y > 0.9f);
    }

    [Fact]
    public void Item_adds_5_power()
    {
        var sahne = Play.Running();
        Play.Calm();
        // An item placed on the player is collected within two frames: 100 + 5 = 105, and the item
        // is destroyed.
        Play.Spawn("Toplanacak", Play.Player.position);
        Engine.Play(2 * Engine.FrameTime);
        Assert.Equal("105", sahne.kalanGucGosterge.text);
        Assert.Empty(Play.Tagged("Toplanacak"));
    }

    [Fact]
    public void Shield_shows_its_seconds_and_guard_and_lasts_10_s()
    {
        var sahne = Play.Running();
        Play.Calm();
        // Taking the shield shows a 10 s counter, turns on the guard object and its particles, and
        // makes the shield icon fully opaque; 10 s later the guard and the counter are off.
        Play.Spawn("Kalkan", Play.Player.position);
        Engine.Play(2 * Engine.FrameTime);
        Assert.Equal("10", sahne.kalkanSnGosterge.text);
        Assert.True(sahne.kalkanSnGosterge.enabled && OyuncuKontrol.Ornek.Koruma.activeSelf && sahne.oyuncuKalkanKorumaParcacikSistemi.activeSelf);
        Assert.Equal(1, sahne.KalkanGosterge.GetComponent<Image>().color.a);
        Engine.Play(10);
        Assert.False(OyuncuKontrol.Ornek.Koruma.activeSelf || sahne.kalkanSnGosterge.enabled);
    }

    [Fact]
    public void Magnet_pulls_items_to_the_player()
    {
        Play.Running();
        Play.Calm();
        Play.Spawn("Miknatis", Play.Player.position);
        // One frame lets the player take the magnet before the item is placed 3 units right and 3
        // up; within 3 s it is pulled in and collected, so the destroyed object compares false.
        Engine.Frame();
        var item = Play.Spawn("Toplanacak", Play.Player.position + new Vector3(3, 3, 0));
        Engine.Play(3);
        Assert.False(item);
    }

    [Fact]
    public void Potion_shrinks_the_player_for_10_s()
    {
        Play.Running();
        Play.Calm();
        Play.Spawn("Iksir", Play.Player.position);
        Engine.Play(2 * Engine.FrameTime);
        // The potion shrinks the player to 0.8 and the scale is back to 1 after 10 s.
        Assert.Equal(0.8f, Play.Player.localScale.x);
        Engine.Play(10);
        Assert.Equal(1, Play.Player.localScale.x);
    }

    [Theory]
    [InlineData("Kalkan", "Kalkan")]
    [InlineData("Miknatis", "Miknatis")]
    [InlineData("Iksir", "iksir")]
    public void Taking_a_power_again_while_it_lasts_adds_10_s(string tag, string power)
    {
        // The potion's property is named "iksir" in lower case, unlike its tag. The second pickup
        // at 5 s extends the power to 20 s: still on at 15 s, off at 20.1 s.
        Play.Running();
        Play.Calm();
        var property = typeof(OyuncuKontrol).GetProperty(power);
        Play.Spawn(tag, Play.Player.position);
        Engine.Play(5);
        Play.Spawn(tag, Play.Player.position);
        Engine.Play(10);
        Assert.True((bool)property.GetValue(OyuncuKontrol.Ornek));
        Engine.Play(5.1f);
        Assert.False((bool)property.GetValue(OyuncuKontrol.Ornek));
    }

    [Fact]
    public void Enemy_hit_costs_a_heart_and_3_s_of_blinking_in_which_nothing_hurts()
    {
        var sahne = Play.Running();
        Play.Calm();
        var renderer = Play.Player.GetComponent<Renderer>();
        // A hit at full hearts takes 3 down to 2, and the heart icon switches to the Kalp2 sprite.
        Play.Spawn("Dusman", Play.Player.position);
        Engine.Play(2 * Engine.FrameTime);
        Assert.Equal(2, OyuncuKontrol.Ornek.hak);
        Assert.Equal("Kalp2", sahne.hakGosterge.GetComponent<Image>().sprite.name);
        // A second enemy during the blinking costs nothing: over 60 frames the renderer is hidden
        // at least once, KaybolduMu stays true and the hearts stay at 2.
        Play.Spawn("Dusman", Play.Player.position);
        bool hidden = false;
        for (int i = 0; i < 60; i++)
        {
            Engine.Frame();
            hidden |= !renderer.enabled;
        }
        Assert.True(hidden && OyuncuKontrol.Ornek.KaybolduMu);
        Assert.Equal(2, OyuncuKontrol.Ornek.hak);
        // 2.1 s more ends the 3 s window, and the renderer is shown again.
        Engine.Play(2.1f);
        Assert.True(renderer.enabled && !OyuncuKontrol.Ornek.KaybolduMu);
    }

    [Fact]
    public void Game_ends_at_no_hearts_and_keeps_the_best_distance_across_restarts()
    {
        // Clears the saved best distance, so this run's distance becomes the best.
        PlayerPrefs.SetInt("bestscore_tutucu", 0);
        var sahne = Play.Running();
        Play.Calm();
        Engine.Play(5);
        // Each hit is followed by 3.1 s so the blinking ends before the next hit; the third hit
        // comes at 5 + 2 × 3.1 = 11.2 s, hence "11 m.".
        for (int i = 0; i < 3; i++)
        {
            Play.Spawn("Dusman", Play.Player.position);
            Engine.Play(3.1f);
        }
        Assert.Equal(0, Time.timeScale);
        Assert.True(sahne.oyunBittiPanel.activeSelf);
        Assert.Equal("11 m.", sahne.ensonmesafeGosterge.text);
        // Carriage returns are removed so the check works with either line ending; the ad line
        // must come directly before the game-over sound line.
        Assert.Contains("[StartApp] interstitial shown\n[sound] OyunBittiSesi plays once", Play.Output.Replace("\r", ""));
        // Restarting makes a new SahneYonetimi, so sahne is read again from Ornek.
        Program.Press("SahneYonetimi", "YenidenOyna");
        sahne = SahneYonetimi.Ornek;
        Program.Press("SahneYonetimi", "TamamDugmesineBasildi");
        // Draining all power ends the new run at once at 0 m, while the best distance of 11 m is
        // kept from the saved value.
        sahne.GucEkle(-100);
        Engine.Frame();
        Assert.Equal("11 m.", sahne.eniyimesafeGosterge.text);
        Assert.Equal("0 m.", sahne.ensonmesafeGosterge.text);
    }

    [Fact]
    public void Game_ends_once_when_power_runs_out()
    {
        var sahne = Play.Running();
        Play.Calm();
        // 100 - 99 leaves one point, used up within 3 s; the sound and the ad are each counted
        // once, so the end is not run again on later frames.
        sahne.GucEkle(-99);
        Engine.Play(3);
        Assert.True(sahne.oyunBittiPanel.activeSelf);
        Assert.Equal(1, Play.Count("OyunBittiSesi"));
        Assert.Equal(1, Play.Count("[StartApp] interstitial shown"));
    }

    [Fact]
    public void Items_spawn_from_the_start_enemies_from_level_2_shields_3_magnets_6_potions_8()
    {
        var sahne = Play.Running();
        // With the player's collider off, nothing spawned is collected or hits the player.
        OyuncuKontrol.Ornek.GetComponent<Collider2D>().enabled = false;
        Engine.Play(2);
        Assert.NotEmpty(Play.Tagged("Toplanacak"));
        // For each kind, one level below its threshold nothing appears in 2 s, and at the
        // threshold at least one appears; the level is set directly.
        foreach (var (level, tag) in new[] { (2, "Dusman"), (3, "Kalkan"), (6, "Miknatis"), (8, "Iksir") })
        {
            sahne.seviye = level - 1;
            Engine.Play(2);
            Assert.Empty(Play.Tagged(tag));
            sahne.seviye = level;
            Engine.Play(2);
            Assert.NotEmpty(Play.Tagged(tag));
        }
    }

    [Fact]
    public void Enemies_move_against_the_scroll_animate_and_leave_the_list_and_scene_off_screen()
    {
        var sahne = Play.Running();
        Play.Calm();
        // The enemy starts near the right edge, moves at -1 against the scroll and is added to
        // Dusman_Listesi.
        var dusman = Play.Spawn("Dusman", Play.CameraAt + new Vector3(8, 4, 10));
        var sprite = dusman.GetComponent<SpriteRenderer>();
        string first = sprite.sprite.name;
        Engine.Play(0.15f);
        Assert.NotEqual(first, sprite.sprite.name);
        Assert.Equal(-1, dusman.GetComponent<Rigidbody2D>().velocity.x);
        Assert.Contains(dusman, sahne.Dusman_Listesi);
        // After 9 s it is off screen: destroyed and removed from the list.
        Engine.Play(9);
        Assert.False(dusman);
        Assert.Empty(sahne.Dusman_Listesi);
    }

    [Fact]
    public void Enemy_with_a_magnet_pulls_items_and_with_a_potion_grows()
    {
        var sahne = Play.Running();
        Play.Calm();
        // Level 9 is high enough for an enemy to take every pickup kind, as the rule tests show.
        sahne.seviye = 9;
        Vector3 at = Play.CameraAt + new Vector3(4, 3, 10);
        var dusman = Play.Spawn("Dusman", at);
        Play.Spawn("Miknatis", at);
        Play.Spawn("Iksir", at);
        var item = Play.Spawn("Toplanacak", at + new Vector3(-3, 0, 0));
        Engine.Play(0.5f);
        Assert.True(dusman.GetComponent<DusmanKontrol>().Miknatis);
        // The enemy takes the magnet and the potion: the potion grows it to 1.5, and the magnet
        // pulls the item placed 3 units left to within 2.5 units of it.
        Assert.Equal(1.5f, dusman.transform.localScale.x);
        Assert.True(item.transform.position.x > at.x - 2.5f);
    }

    [Fact]
    public void Pickups_leave_once_off_screen()
    {
        Play.Running();
        Play.Calm();
        // Every pickup is placed low on the left, behind the scroll, and all are gone after 1.5 s.
        foreach (var tag in Play.PickupTags)
            Play.Spawn(tag, Play.CameraAt + new Vector3(-8, -4, 10));
        Engine.Play(1.5f);
        Assert.Empty(Play.PickupTags.SelectMany(Play.Tagged));
    }

    [Fact]
    public void Buttons_pause_and_resume_with_an_interstitial()
    {
        Play.Running();
        var music = Camera.main.GetComponent<AudioSource>();
        // Pause shows an AdMob interstitial, stops the camera and the music; a second press
        // resumes both.
        Program.Press("SahneYonetimi", "OyunuDurdurBaslat");
        Assert.Contains("[AdMob] interstitial shown", Play.Output);
        float x = Play.CameraAt.x;
        Engine.Play(1);
        Assert.Equal(x, Play.CameraAt.x);
        Assert.False(music.isPlaying);
        Program.Press("SahneYonetimi", "OyunuDurdurBaslat");
        Assert.True(music.isPlaying && Play.CameraAt.x > x);
    }

    [Fact]
    public void Sound_button_silences_music_and_effects_and_swaps_its_icon()
    {
        Play.Running();
        Play.Calm();
        var music = Camera.main.GetComponent<AudioSource>();
        var icon = Play.Find("SesDugmesi").GetComponent<Image>();
        // The sound button's two handlers are pressed together: one mutes music and effects, the
        // other swaps the icon.
        Program.Press("SahneYonetimi", "SesAcKapa");
        Program.Press("SpriteDegistir", "AcKapa");
        Assert.False(music.isPlaying);
        Assert.Equal("SesKapali", icon.sprite.name);
        Play.Spawn("Toplanacak", Play.Player.position);
        Engine.Frame();
        // While muted, collecting an item plays no pickup sound.
        Assert.Equal(0, Play.Count("OyuncununTemelNesneyiAlmaSesi"));
        Program.Press("SahneYonetimi", "SesAcKapa");
        Program.Press("SpriteDegistir", "AcKapa");
        Assert.True(music.isPlaying);
        Assert.Equal("SesAcik", icon.sprite.name);
    }

    [Fact]
    public void Menu_button_opens_and_closes_the_menu_panel()
    {
        var sahne = Play.Running();
        Program.Press("SahneYonetimi", "MenuAcKapa");
        Assert.True(sahne.Menuler.activeSelf);
        Program.Press("SahneYonetimi", "MenuAcKapa");
        Assert.False(sahne.Menuler.activeSelf);
    }

    [Fact]
    public void Restart_shows_an_interstitial_and_loads_the_game_anew()
    {
        var eski = Play.Running();
        Engine.Play(3);
        // Restarting after 3 s shows an AdMob ad and builds a new game at level 1 and 0 m.
        Program.Press("SahneYonetimi", "YenidenOyna");
        Assert.Contains("[AdMob] interstitial shown", Play.Output);
        Assert.NotSame(eski, SahneYonetimi.Ornek);
        Assert.Equal("Level 1", SahneYonetimi.Ornek.mesajGosterge.text);
        Assert.Equal("0 m.", SahneYonetimi.Ornek.mesafeGosterge.text);
    }

    [Fact]
    public void Ad_buttons_show_StartApp_for_back_and_resume_and_AdMob_for_restart_and_next_level()
    {
        Play.Running();
        // Back and resume each show a StartApp ad, while restart and next level each show an AdMob
        // ad.
        Program.Press("ReklamYonetimi", "BackDugmesineBasildi");
        Program.Press("ReklamYonetimi", "ResumeDugmesineBasildi");
        Assert.Equal(2, Play.Count("[StartApp] interstitial shown"));
        Program.Press("ReklamYonetimi", "RestartDugmesineBasildi");
        Program.Press("ReklamYonetimi", "NextLevelDugmesineBasildi");
        Assert.Equal(2, Play.Count("[AdMob] interstitial shown"));
    }
}
