/*
 * Tests the menu scene: the start button loads Oyun with its level panel open, the store buttons
 * open their addresses, and the exit flow runs through an ad and the Android dialogs answered with
 * Program.Answer. Further tests cover the back key, the top banner, the screen resolution and the
 * logo scaling done by XScaleModifayer.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void Play_loads_Oyun()
    {
        var sahne = Play.Oyun();
        Assert.Equal("Oyun", Engine.SceneName);
        Assert.True(sahne.seviyeAtlandiPanel.activeSelf);
    }

    [Fact]
    public void Store_buttons_open_their_addresses()
    {
        Play.Menu();
        Program.Press("DigerOyunlaraGit", "GenelAdreseGit");
        Program.Press("DigerOyunlaraGit", "OzelAdreseGit");
        // Opening a link logs "[device] opens " plus the address, which is compared with the
        // class's own fields.
        Assert.Contains("[device] opens " + DigerOyunlaraGit.GenelAdres, Play.Output);
        Assert.Contains("[device] opens " + DigerOyunlaraGit.OzelAdres, Play.Output);
    }

    [Fact]
    public void Exit_shows_an_interstitial_then_the_dialog_whose_NO_stays_and_YES_asks_to_rate()
    {
        Play.Menu();
        Program.Press("OyundanCik", "Cikis");
        Assert.Contains("[AdMob] interstitial shown", Play.Output);
        // NO closes the dialog without quitting, so the same flow can be started again.
        Program.Answer("NO");
        Assert.Null(AndroidPopUp.open);
        Assert.False(Engine.quit);
        Program.Press("OyundanCik", "Cikis");
        // YES replaces the exit dialog with the rate pop-up.
        Program.Answer("YES");
        Assert.IsType<AndroidRateUsPopUp>(AndroidPopUp.open);
    }

    [Theory]
    [InlineData("RATED", true)]
    [InlineData("REMIND", false)]
    [InlineData("DECLINED", false)]
    public void Each_answer_to_the_rate_pop_up_quits(string answer, bool opensRatingPage)
    {
        Play.Menu();
        Program.Press("OyundanCik", "Cikis");
        Program.Answer("YES");
        Program.Answer(answer);
        Assert.True(Engine.quit);
        // Only RATED opens OzelAdres; the other answers quit without opening it.
        Assert.Equal(opensRatingPage, Play.Output.Contains("[device] opens " + DigerOyunlaraGit.OzelAdres));
    }

    [Fact]
    public void Back_key_goes_to_StartApp_first_and_quits_once_it_is_not_taken()
    {
        Play.Menu();
        // The first back release is handled by showing a StartApp ad; the second quits.
        Engine.Frame(backReleased: true);
        Assert.Contains("[StartApp] interstitial shown", Play.Output);
        Assert.False(Engine.quit);
        Engine.Frame(backReleased: true);
        Assert.True(Engine.quit);
    }

    [Fact]
    public void Top_smart_banner_shows_on_the_menu_and_hides_in_the_game()
    {
        Play.Menu();
        Assert.Contains("(SMART_BANNER) loaded and shown at UpperCenter", Play.Output);
        // The banner loaded on the menu is on screen, and loading the game hides it.
        Assert.True(Admob.Instance.banner.IsOnScreen);
        Play.Oyun();
        Assert.False(Admob.Instance.banner.IsOnScreen);
    }

    [Fact]
    public void Menu_sets_the_resolution_and_scales_the_logo_to_its_share_of_the_screen()
    {
        // The resolution is first set to 1 by 1, so 800 by 480 must come from the menu itself.
        Screen.SetResolution(1, 1, true);
        Play.Menu();
        Assert.Equal(800, Screen.width);
        Assert.Equal(480, Screen.height);
        // The logo is 400 pixels wide, half of the 800 pixel screen.
        Assert.Equal(400, PreviewScreenUtil.getObjectBounds(Play.Find("Logo")).width, 2);
    }

    [Theory]
    [InlineData(true, 1)]
    [InlineData(false, 2)]
    public void Logo_narrower_than_its_share_grows_only_without_scaleDownOnly(bool scaleDownOnly, float scale)
    {
        Play.Menu();
        var logo = Play.Find("Logo").GetComponent<XScaleModifayer>();
        logo.scaleDownOnly = scaleDownOnly;
        // With scale 1 and XMaxSize 120 the logo is narrower than its share: it stays at 1 with
        // scaleDownOnly, and grows to 2 without it.
        logo.transform.localScale = new Vector3(1, 1, 1);
        logo.XMaxSize = 120;
        logo.Calculate();
        Assert.Equal(scale, logo.transform.localScale.x, 3);
    }
}
