// Start-up, back key, the menu and its buttons, screen fitting.
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The tests run the app from start-up and drive it through the inherited Run, Get, Open and Piece
/// helpers.
/// </summary>
public class MenuTests : GameTest
{
    [Fact]
    public void StartUpStoresTheFirstInstallOnceSetsUpAnalyticsAndOpensTheMenu()
    {
        // On first start the app version and a time are stored as the first install.
        Assert.Equal(Application.version, PersistenceManager.GetFirstInstallVersion());
        Assert.True(PersistenceManager.GetFirstInstallTime().HasValue);
        Assert.NotNull(Get<MenuController>("MenuController"));
        // The stored values are overwritten and the app is restarted. The unchanged values after
        // the restart show that they are written only once.
        PersistenceManager.SetFirstInstallVersion("0.9");
        PersistenceManager.SetFirstInstallTime(new DateTime(2020, 1, 2));
        Engine.Reset();
        Player.Start();
        string later = Run("wait 0.1");
        Assert.Equal("0.9", PersistenceManager.GetFirstInstallVersion());
        Assert.Equal(new DateTime(2020, 1, 2), PersistenceManager.GetFirstInstallTime());
        // The start-up log must show the analytics init on every start, not only the first.
        Assert.Contains("AppsFlyer init", later);
        Assert.NotNull(Get<MenuController>("MenuController"));
    }

    [Fact]
    public void BackKeyMovesTheAppToTheBackgroundInAnyScene()
    {
        Run("load Game", "wait 0.1");
        // The escape key must call moveTaskToBack even in the Game scene.
        Assert.Contains("moveTaskToBack(True)", Run("key escape"));
    }

    [Fact]
    public void MenuShowsNavigationWithTheStoredSettingsOnlyAfterTheTitle()
    {
        // Music is switched off before the menu loads, so the toggle must read the stored setting.
        PersistenceManager.SetMusicOn(false);
        Run("load Menu", "wait 1");
        // One second after load the buttons cannot be clicked yet; 0.6 seconds later they can.
        Assert.Contains("not clickable", Run("click GameButton"));
        Assert.Contains("not clickable", Run("click MusicButton"));
        string screen = Run("wait 0.6", "show");
        Assert.Contains("text TitleWidget \"SHEETS\"", screen);
        Assert.Contains("button GameButton clickable", screen);
        Assert.Contains("sprite GameButtonFlash", screen);
        // The music toggle shows off from storage, while the other toggles show on.
        Assert.Contains("toggle MusicButton clickable off", screen);
        Assert.Contains("toggle SfxButton clickable on", screen);
        Assert.Contains("toggle ColorButton clickable on", screen);
        Assert.Contains("button PrivacyPolicyButton clickable", screen);
        Assert.Contains("text PrivacyPolicyButtonLabel", screen);
    }

    [Fact]
    public void MusicToggleStoresTheSettingAndEasesTheVolume()
    {
        // Sound source 0 is the music source that the toggle fades.
        AudioSource music = Get<AudioController>("AudioController").sounds[0];
        // Waiting 1.5 seconds lets the menu become clickable, and the next second lets the fade
        // reach 0.
        Run("wait 1.5", "click MusicButton", "wait 1");
        Assert.False(PersistenceManager.GetMusicOn());
        Assert.Equal(0, music.volume);
        Assert.Contains("toggle MusicButton clickable off", Run("show"));
        Run("click MusicButton", "wait 0.1");
        // After 0.1 seconds the volume is partway up; after one more second it reaches 1.
        Assert.True(music.volume > 0 && music.volume < 1);
        Run("wait 1");
        Assert.Equal(1, music.volume);
        Assert.True(PersistenceManager.GetMusicOn());
    }

    [Fact]
    public void SoundToggleStopsAndRestartsTheEffects()
    {
        Run("wait 1.5");
        // The clicks play on source 3. The click that turns effects off does not play, the colour
        // click plays nothing while effects are off, and the click that turns them back on plays.
        Assert.DoesNotContain("source 3 plays", Run("click SfxButton"));
        Assert.False(PersistenceManager.GetSfxOn());
        Assert.DoesNotContain("plays", Run("click ColorButton"));
        Assert.Contains("source 3 plays", Run("click SfxButton"));
        Assert.True(PersistenceManager.GetSfxOn());
    }

    [Fact]
    public void ColourTogglePicksTheLevelsSchemeOrSchemeZero()
    {
        Run("wait 1.5", "click ColorButton");
        Assert.False(PersistenceManager.GetColorOn());
        Assert.Contains("toggle ColorButton clickable off", Run("show"));
        Open(1, 1);
        // With colour off, the first layer of piece 0 uses the first colour of scheme 0.
        Assert.Equal(ColorSchemeLib.GetSheetColors(0)[0], LayerColour());
        PersistenceManager.SetColorOn(true);
        Open(1, 1);
        // The level needs a non-zero scheme so that this check differs from the scheme 0 case.
        Assert.NotEqual(0, Board.level.colorscheme);
        Assert.Equal(ColorSchemeLib.GetSheetColors(Board.level.colorscheme)[0], LayerColour());
    }

    /// <summary>
    /// Returns the material colour of the first child of piece 0, or clear if it has none.
    /// </summary>
    static Color LayerColour()
    {
        foreach (Transform layer in Piece(0).transform)
            return layer.GetComponent<Renderer>().material.color;
        return Color.clear;
    }

    [Fact]
    public void PrivacyPolicyButtonOpensThePolicy()
    {
        Assert.Contains("OpenURL: https://", Run("wait 1.5", "click PrivacyPolicyButton"));
    }

    [Fact]
    public void PlayHidesTheMenuAndOpensTheGameLater()
    {
        // 0.6 seconds after Play, the menu no longer accepts clicks but the game is not loaded
        // yet; it appears 0.2 seconds later.
        Run("wait 1.5", "click GameButton", "wait 0.6");
        Assert.Contains("not clickable", Run("click MusicButton"));
        Assert.Null(Get<GameController>("GameController"));
        Run("wait 0.2");
        Assert.NotNull(Get<GameController>("GameController"));
    }

    [Fact]
    public void ScreenFittingScalesTheUiFitsTheCameraAndSizesTheBars()
    {
        Run("load Game", "wait 0.1");
        // The third argument is the number of decimal places the comparison checks.
        Assert.Equal(5.8f / 0.5625f, Camera.main.orthographicSize, 3);
        Assert.Equal(new Vector3(5, 6, -10), Camera.main.transform.position);
        Assert.Equal(1080f / 640, Get<CanvasScaler>("Canvas").scaleFactor, 3);
        float screen = Get<RectTransform>("Canvas").rect.size.y, area = Get<RectTransform>("GameArea").rect.size.y;
        // The top bar must be half the canvas height left over above and below the game area.
        Assert.Equal((screen - area) / 2, Get<RectTransform>("TopBar").sizeDelta.y, 3);
    }
}
