/*
 * Checks the start-up timing and the menu scene, stepping Host one frame at a time wherever timing
 * matters. Every test begins with a fresh Start, so it gets new statics, new prefs and the same
 * random seed. Sprite names are compared in full, and their trailing number is the 0-based theme
 * index, which is ColourShadeNumber minus one, or for some menu art the mode.
 */
using System.Collections.Generic;
using System.Linq;
using StandIn;
using UnityEngine;
using Xunit;
using static Session;

/// <summary>Start-up and the menu: music, look, leaving, info.</summary>
public class MenuTests
{
    [Fact]
    public void StartUpWaitsTwoSecondsThenLightsTheProgressCubesOneByOneAndOpensTheMenu()
    {
        Start();
        var frames = 0;
        while (Host.Scene == "SplashScreen") { Host.Frame(); frames++; }
        Assert.Equal("LoadingScreen", Host.Scene);
        Assert.InRange(frames, 99, 102);
        var cubes = Script<g>().ProgressCubes;
        var lit = new List<int>();
        while (Host.Scene == "LoadingScreen")
        {
            Host.Frame();
            lit.Add(cubes.Count(c => c.GetComponent<SpriteRenderer>().enabled));
        }
        Assert.Equal("MenuScene", Host.Scene);
        // The loading screen lasts exactly ten frames, and the lit count rises by one each frame
        // from zero to nine; the last count is taken on the frame that opens the menu.
        Assert.Equal(Enumerable.Range(0, 10), lit);
    }

    [Fact]
    public void MusicPlaysFromTheSplashAcrossScenesAndTheAudioButtonMutesAndUnmutesIt()
    {
        Start();
        var music = Find("BGMusic").GetComponent<AudioSource>();
        Play("wait 3");
        Assert.Equal("MenuScene", Host.Scene);
        // It is the same component instance after the scene change, so the music object is carried
        // over rather than rebuilt.
        Assert.Same(music, Find("BGMusic").GetComponent<AudioSource>());
        Assert.True(music.isPlaying);
        var theme = Memory.ColourShadeNumber - 1;

        Play("click AudioButton");
        Assert.True(music.mute);
        Assert.Equal($"AudioButton2DMute {theme}", Sprite("AudioButton"));
        Play("click AudioButton");
        Assert.False(music.mute);
        Assert.Equal($"AudioButton2D {theme}", Sprite("AudioButton"));

        Play("click EasyButton", "wait 1");
        Assert.Equal("PlayScene", Host.Scene);
        Assert.Same(music, Find("BGMusic").GetComponent<AudioSource>());
        Assert.True(music.isPlaying);
    }

    [Fact]
    public void ModeAndColourButtonsRestyleTheMenuAndThePlaySceneTakesTheTheme()
    {
        Start();
        Play("wait 3", "click 3DModeButton", "click ColourBlue");
        // In 3D mode the difficulty and title sprites take suffix 1, while the three corner
        // buttons take their 3D art with Blue's index, 3 - 1 = 2.
        Assert.Equal("EasySprite 1", Sprite("EasyButton"));
        Assert.Equal("TitleSprite 1", Sprite("Title"));
        Assert.Equal("ModeButton 1", Sprite("2DModeButton"));
        Assert.Equal("modeButton1 1", Sprite("3DModeButton"));
        Assert.Equal("InfoButton3D 2", Sprite("InfoButton"));
        Assert.Equal("CartButton3D 2", Sprite("CartButton"));
        Assert.Equal("AudioButton3D 2", Sprite("AudioButton"));

        Play("click EasyButton", "wait 1");
        Assert.StartsWith("BlueShade3D ", Sprite("Cube"));
        Assert.StartsWith("BlueNextBlock3D ", Sprite("NextBlock"));
        Assert.Equal("BluePause3D", Sprite("PauseButton"));
    }

    [Theory]
    [InlineData("ColourPink", 1)]
    [InlineData("ColourOrange", 2)]
    [InlineData("ColourBlue", 3)]
    [InlineData("ColourGreen", 4)]
    [InlineData("ColourYellow", 5)]
    public void EachColourButtonSetsItsTheme(string button, int theme)
    {
        Start();
        Play("wait 3", "click " + button);
        Assert.Equal(theme, Memory.ColourShadeNumber);
        Assert.Equal($"InfoButton2D {theme - 1}", Sprite("InfoButton"));
    }

    [Fact]
    public void BackShowsTheQuitPromptNoHidesItAndYesQuits()
    {
        Start();
        Play("wait 3", "back", "wait 0.1");
        // Sorting order 10 raises the prompt, and while it shows, a press on a menu button reports
        // no hit and the scene does not change.
        Assert.Equal(10, Find("Quit").GetComponent<Renderer>().sortingOrder);
        Assert.False(Host.Press("EasyButton"));
        Assert.Equal("MenuScene", Host.Scene);

        Play("click No");
        // No sends the prompt back to order -2 and turns the menu buttons' colliders on again.
        Assert.Equal(-2, Find("Quit").GetComponent<Renderer>().sortingOrder);
        Assert.True(Find("EasyButton").GetComponent<Collider2D>().enabled);
        Assert.False(Host.HasQuit);

        Play("back", "click Yes");
        Assert.True(Host.HasQuit);
    }

    [Fact]
    public void InfoOpensItsCarouselMovesByASwipeWithinItsLimitsAndBackReturns()
    {
        Start();
        Play("wait 3", "click InfoButton", "wait 0.1");
        Assert.Equal("Info", Host.Scene);
        var carousel = Script<Swipe>().MovingObject.transform;

        // A 500-pixel drag to the left moves the carousel to about -15. Dragging back ends at
        // exactly 0, the right-hand limit, and a long drag to the left goes no further than
        // -22.69.
        Play("swipe 600 600 100 600 1");
        Assert.InRange(carousel.position.x, -16f, -14f);
        Play("swipe 100 600 600 600 8");
        Assert.Equal(0f, carousel.position.x);
        Play("swipe 600 600 100 600 8");
        Assert.InRange(carousel.position.x, -22.69f, 0f);

        Play("back");
        Assert.Equal("MenuScene", Host.Scene);
    }
}
