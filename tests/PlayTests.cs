/*
 * Plays the falling-cube game in PlayScene and checks falling, steering, merging, row clearing,
 * scoring, levels, pause and the end of a game. Most tests script the game with Session.Next: it
 * sets the next cube's shade and column, lands the falling cube and returns the cube just
 * released. The bottom row sits at y -8.47 and the row above it at -6.33. Columns are indexes into
 * Scenes.Pos, and MoveButton1 to MoveButton5 choose columns 0 to 4.
 */
using System.Linq;
using StandIn;
using UnityEngine;
using Xunit;
using static Session;

/// <summary>The play scene.</summary>
public class PlayTests
{
    [Theory]
    [InlineData("EasyButton", 5)]
    [InlineData("MediumButton", 6)]
    [InlineData("HardButton", 7)]
    public void EachDifficultyOpensThePlaySceneAndSetsTheFallSpeed(string button, float speed)
    {
        PlayScene(button);
        Assert.Equal((button == "EasyButton", button == "MediumButton", button == "HardButton"), (MemoryScript.isEasy, MemoryScript.isMedium, MemoryScript.isHard));
        var cube = Find("Cube").transform;
        var y = cube.position.y;
        Play("wait 1");
        // Speed is in units per second, so Easy's cube should drop 5 units during the one-second
        // wait, compared to one decimal place.
        Assert.Equal(speed, y - cube.position.y, 1);
    }

    [Fact]
    public void CubesComeOneAtATimeFromThePoolAtThePreviewAndLandForTwoPointsAndTheSound()
    {
        var source = PlayScene();
        var pool = Script<ObjectPool>().Pool;
        var first = Find("Cube");
        Assert.Same(pool[0], first);
        var landing = Find("BG").GetComponent<AudioSource>();
        Assert.False(landing.isPlaying);
        string preview = null;
        var previewX = 0f;
        var lastY = first.transform.position.y;
        // cubeNo stays at 1 while the first cube falls. The preview is sampled before each frame,
        // so after the landing it still holds what was shown just before the release.
        while (source.cubeNo == 1)
        {
            preview = Sprite("NextBlock");
            previewX = Find("NextBlock").transform.position.x;
            Host.Frame();
            Assert.Single(GameObject.FindGameObjectsWithTag("Cube"));
            Assert.True(first.transform.position.y < lastY);
            lastY = first.transform.position.y;
        }
        Assert.Equal("Base", first.tag);
        Assert.Equal(-8.47f, first.transform.position.y, 2);
        Assert.Equal(2, source.CurrentScore);
        Assert.True(landing.isPlaying);
        var second = Find("Cube");
        Assert.Same(pool[1], second);
        Assert.Equal(previewX, second.transform.position.x);
        Assert.EndsWith(" " + second.GetComponent<CubeScript>().Value, preview);
    }

    [Fact]
    public void ThePoolGrowsWhenItsLastCubeIsReleased()
    {
        var source = PlayScene();
        var pool = Script<ObjectPool>().Pool;
        // With cubeNo set two short of the pool's end, the next landing releases pool[248] and
        // leaves 500 cubes in the pool, and the landing after that releases pool[249].
        source.cubeNo = pool.Count - 2;
        var next = Land();
        Assert.Same(pool[248], next.gameObject);
        Assert.Equal(500, pool.Count);
        Assert.Same(pool[249], Land().gameObject);
    }

    [Fact]
    public void MoveButtonsAndLandedCubesSteerTheFallingCubeButNotWhilePaused()
    {
        var source = PlayScene();
        var first = Land();
        var landed = Find("Base");
        Play("click MoveButton5");
        Assert.Equal(4.31f, first.transform.position.x);
        Play("click MoveButton1");
        Assert.Equal(-4.303f, first.transform.position.x);
        Play("click Base");
        Assert.Equal(landed.transform.position.x, first.transform.position.x);

        Play("click PauseButton");
        Play("click MoveButton1");
        Assert.Equal(landed.transform.position.x, first.transform.position.x);
    }

    [Fact]
    public void AColumnStackedTooHighAndTheColumnsBeyondItCannotBeChosen()
    {
        PlayScene();
        // The stack is kept out of the first cube's column so that it ends exactly five cubes
        // high. The cube under test is released on the far side, in column 4 - stack, which is 3
        // or 1.
        var stack = Column(Find("Cube").transform) == 1 ? 3 : 1;
        for (var shade = 0; shade < 5; shade++) Next(3 + shade % 2, stack);
        var cube = Next(0, 4 - stack);
        while (cube.transform.position.y > 2.5f) Host.Frame();
        // The first click aims at the stacked column and the second at the edge beyond it; neither
        // moves the cube, but the edge on the cube's own side still can.
        Play($"click MoveButton{stack + 1}", $"click MoveButton{(stack == 1 ? 1 : 5)}");
        Assert.Equal(4 - stack, Column(cube));
        Play($"click MoveButton{(stack == 1 ? 5 : 1)}");
        Assert.Equal(stack == 1 ? 4 : 0, Column(cube));
    }

    [Fact]
    public void ASwipeDownOfMoreThanAHundredPixelsDropsTheCubeAtSpeedFifteen()
    {
        PlayScene();
        var cube = Find("Cube").GetComponent<CubeScript>();
        // A drag of 80 pixels down keeps Easy's factor of 5. A drag of 200 pixels switches it to
        // 15, which over the 0.2-second wait is 15 × 0.2 = 3 units.
        Play("swipe 360 900 360 820 0.2");
        Assert.Equal(5, cube.SpeedFactor);
        Play("swipe 360 900 360 700 0.2");
        Assert.Equal(15, cube.SpeedFactor);
        var y = cube.transform.position.y;
        Play("wait 0.2");
        Assert.Equal(3, y - cube.transform.position.y, 1);
    }

    [Fact]
    public void ACubeLandingOnItsOwnShadeMergesIntoTheNextShade()
    {
        var source = PlayScene();
        var lower = Find("Cube").GetComponent<CubeScript>();
        // Landing the first cube releases one of the same shade into the same column, so the Land
        // that follows drops it straight onto the first cube.
        var upper = Next(lower.Value, Column(lower));
        var shade = upper.Value;
        Land();
        Play("wait 1");
        Assert.False(lower.gameObject.activeSelf);
        Assert.Equal(shade + 1, upper.Value);
        Assert.Equal(Memory.SelectedColourShade[shade + 1], upper.GetComponent<SpriteRenderer>().sprite);
        Assert.Equal(-8.47f, upper.transform.position.y, 2);
        Assert.Equal(2 + 5 + 2, source.CurrentScore);
    }

    [Fact]
    public void TheTopShadeDoesNotMerge()
    {
        var source = PlayScene();
        var lower = Next(4, 0);
        var upper = Next(4, 0);
        Land();
        Assert.True(lower.gameObject.activeSelf);
        Assert.Equal((4, 4), (lower.Value, upper.Value));
        Assert.Equal(-6.33f, upper.transform.position.y, 2);
    }

    [Fact]
    public void AFullRowOfOneShadeClearsAndTheCubesAboveFallAndLandAgain()
    {
        var source = PlayScene();
        var first = Find("Cube").GetComponent<CubeScript>();
        var row = Enumerable.Range(0, 5).Where(c => c != Column(first)).ToList();
        // For any integer v, 1 - v differs from v, so this cube can never complete the row; the
        // shade-3 cube then lands on top of it.
        var above = Next(1 - first.Value, Column(first));
        var top = Next(3, Column(first));
        // Each call lands the previous cube and releases one of the first cube's shade into
        // another column, so after the final Land the bottom row holds five cubes of one shade.
        var cubes = row.Select(c => Next(first.Value, c)).Prepend(first).ToList();
        var score = source.CurrentScore;
        Land();
        Play("wait 2");
        Assert.All(cubes, cube => Assert.False(cube.gameObject.activeSelf));
        Assert.Equal(score + 2 + 5, source.CurrentScore);
        Assert.True(above.gameObject.activeSelf);
        Assert.Equal(-8.47f, above.transform.position.y, 2);
        Assert.Equal(-6.33f, top.transform.position.y, 2);
        Assert.True(above.Set);
        Assert.Contains(above.gameObject, Script<CubeManagment>().RowArray8);
    }

    [Fact]
    public void FourOfOneShadeAndOneOtherDoNotClearTheRow()
    {
        PlayScene();
        var first = Find("Cube").GetComponent<CubeScript>();
        var others = Enumerable.Range(0, 5).Where(c => c != Column(first)).ToList();
        // The fourth of the other columns gets shade 1 - v, so the bottom row ends with four cubes
        // of one shade and one of another, and all five stay.
        var cubes = others.Select((c, i) => Next(i == 3 ? 1 - first.Value : first.Value, c)).Prepend(first).ToList();
        Land();
        Play("wait 2");
        Assert.All(cubes, cube => Assert.True(cube.gameObject.activeSelf));
        Assert.Equal(5, Script<CubeManagment>().RowArray8.Count);
    }

    [Fact]
    public void ScoreAndLevelAreDrawnAndALandingPastAThousandRaisesTheLevelSpeedAndTheme()
    {
        var source = PlayScene();
        Assert.Equal(new[] { "0", "1" }, Host.Labels.Select(l => l.text));
        // 998 plus the next landing's 2 makes 1000, which is level 3. The cube released after the
        // second landing is checked for the new speed, 4 + 3, and for theme 2's orange sprites.
        source.CurrentScore = 998;
        Land();
        var faster = Land();
        Assert.Equal(3, source.LevelNumber);
        Assert.Equal(new[] { source.CurrentScore.ToString(), "3" }, Host.Labels.Select(l => l.text));
        Assert.Equal(4 + 3, faster.SpeedFactor);
        Assert.Equal(2, Memory.ColourShadeNumber);
        Assert.StartsWith("OrangeShade2D ", faster.GetComponent<SpriteRenderer>().sprite.name);
    }

    /// <summary>
    /// The level is score / 500 + 1 in integer division, so 2000 gives 5. Odd levels from 3 on set
    /// the theme to 2, 3, 4 and 5 in turn, then 1 at level 11; a 0 in the data means the theme
    /// stays as it was.
    /// </summary>
    [Theory]
    [InlineData(499, 1, 0)]
    [InlineData(500, 2, 0)]
    [InlineData(1000, 3, 2)]
    [InlineData(2000, 5, 3)]
    [InlineData(3000, 7, 4)]
    [InlineData(4000, 9, 5)]
    [InlineData(5000, 11, 1)]
    [InlineData(5999, 12, 0)]
    public void LevelsRiseEveryFiveHundredPointsAndOddLevelsSetTheTheme(int score, int level, int theme)
    {
        var source = PlayScene();
        var before = Memory.ColourShadeNumber;
        source.CurrentScore = score;
        Host.Frame();
        Assert.Equal(level, source.LevelNumber);
        Assert.Equal(theme == 0 ? before : theme, Memory.ColourShadeNumber);
    }

    [Fact]
    public void PastSixThousandTheLevelStays()
    {
        var source = PlayScene();
        source.CurrentScore = 5500;
        Host.Frame();
        source.CurrentScore = 6500;
        Host.Frame();
        // By the same rule 6500 would give level 14, yet the level stays at 12.
        Assert.Equal(12, source.LevelNumber);
    }

    [Fact]
    public void PauseStopsTheGameAndTheOverlayResumesItAndBackReturnsToTheMenu()
    {
        PlayScene();
        var cube = Find("Cube").transform;
        Play("click PauseButton");
        Assert.Equal(0, Time.timeScale);
        var overlay = Find("ResumeBack").GetComponent<SpriteRenderer>();
        Assert.Equal(4, overlay.sortingOrder);
        Assert.Equal(Memory.SelectedResume, overlay.sprite);
        Assert.All(Script<sourceScript>().MoveButtons, b => Assert.False(b.GetComponent<ButtonScript>().canUse));
        var y = cube.position.y;
        Play("wait 1");
        Assert.Equal(y, cube.position.y);

        Play("click ResumeBack", "wait 1");
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(-3, overlay.sortingOrder);
        Assert.True(cube.position.y < y - 4);

        Play("back");
        Assert.Equal("MenuScene", Host.Scene);
    }

    [Fact]
    public void ACubeRestingInTheTopRowEndsTheGame()
    {
        PlayScene();
        var column = Column(Find("Cube").transform);
        // Alternating shades 3 and 4 keep the stack from merging, and the six-second wait gives
        // the last cube time to land and the game time to reach GameOver.
        for (var shade = 0; shade < 8; shade++) Next(3 + shade % 2, column);
        Assert.Equal("PlayScene", Host.Scene);
        Play("wait 6");
        Assert.Equal("GameOver", Host.Scene);
    }
}
