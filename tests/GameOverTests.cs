/*
 * Plays whole games through the Session helpers until they reach the game-over screen, then checks
 * what the screen shows and what its buttons do. The first test ends a Medium game with one extra
 * landing so that its score becomes the best. It then restarts with the prefs file kept. Start
 * clears every static field, so a best score that is still there afterwards can only have been
 * read back from the stored prefs. The second test clicks each share button and reads the links
 * that Host recorded, in click order.
 */
using System;
using StandIn;
using UnityEngine;
using Xunit;
using static Session;

/// <summary>The game-over screen: scores and sharing.</summary>
public class GameOverTests
{
    [Fact]
    public void GameOverShowsTheScoreAndTheBestOfItsDifficultyWhichSurvivesARestart()
    {
        Start();
        Play("wait 3", "click 3DModeButton", "click MediumButton", "wait 0.1");
        // The extra cube lands beside the stacked column and adds a landing's two points that the
        // second run lacks, so the second score comes out lower.
        EndGame(extra: 1);
        Assert.Equal("GameOver", Host.Scene);
        var best = MemoryScript.CurrentScore;
        Assert.True(best > 0);
        Assert.Equal(best.ToString(), Script<GOMain>().CurrentScore.text);
        Assert.Equal(best.ToString(), Script<GOMain>().BestScore.text);
        Assert.Equal("GOSprite 1", Sprite("GO"));
        Assert.Equal("BestScoreSprite 1", Sprite("BestScore"));
        Assert.Equal("Watsapp 1", Sprite("WhatsappButton"));

        Start(keepPrefs: true);
        Play("wait 3", "click MediumButton", "wait 0.1");
        Assert.Equal(best, MemoryScript.MediumBestScore);
        EndGame();
        Assert.Equal("GameOver", Host.Scene);
        Assert.True(MemoryScript.CurrentScore < best);
        Assert.Equal(MemoryScript.CurrentScore.ToString(), Script<GOMain>().CurrentScore.text);
        Assert.Equal(best.ToString(), Script<GOMain>().BestScore.text);
        // The first run showed suffix 1 after 3DModeButton was clicked; this run never clicks it,
        // and the sprite is expected to carry suffix 0.
        Assert.Equal("GOSprite 0", Sprite("GO"));
    }

    [Fact]
    public void ShareButtonsOpenTheirLinksWithTheScoreAndBackAndTryAgainReturnToTheMenu()
    {
        Start();
        Play("wait 3", "click EasyButton", "wait 0.1");
        EndGame();
        var score = MemoryScript.CurrentScore;
        Play("click WhatsappButton", "click MailButton", "click SmsButton", "click RateButton", "click FBButton");
        Assert.Equal(5, Host.OpenedUrls.Count);
        Assert.StartsWith("whatsapp://send?text=", Host.OpenedUrls[0]);
        Assert.Contains($"My score is  {score} ", Uri.UnescapeDataString(Host.OpenedUrls[0]));
        Assert.StartsWith("mailto:", Host.OpenedUrls[1]);
        Assert.Contains($"My score is  {score} ", Uri.UnescapeDataString(Host.OpenedUrls[1]));
        Assert.StartsWith("sms:", Host.OpenedUrls[2]);
        Assert.Equal("market://details" + new Uri(Script<FBShare>().Link).Query, Host.OpenedUrls[3]);
        Assert.StartsWith("https://www.facebook.com/dialog/feed?", Host.OpenedUrls[4]);
        Assert.Contains($"caption=I%20just%20got%20{score}score", Host.OpenedUrls[4]);

        Play("back");
        Assert.Equal("MenuScene", Host.Scene);
        Play("wait 0.1", "click EasyButton", "wait 0.1");
        EndGame();
        Play("click TryagainButton");
        Assert.Equal("MenuScene", Host.Scene);
    }
}
