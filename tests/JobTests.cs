/*
 * Drives the game and menu scenes through Host.Command and checks what becomes visible. The
 * constructor loads a fresh game scene before each test. Each test then sends commands whose frame
 * counts set how many Update rounds run, and compares score text, active flags, velocity,
 * Time.timeScale and PlayerPrefs with fixed values. Load does not reset static engine values such
 * as Time.timeScale or PlayerPrefs, so a highscore stored by one test stays for later ones.
 */
using UnityEngine;
using Xunit;

// One class, since the engine's state is static.
public class JobTests
{
    public JobTests() => Host.Load("game");

    [Fact]
    public void ClickJumpsKeepingHorizontalSpeed()
    {
        var body = Host.hair.GetComponent<Rigidbody2D>();
        body.velocity = new Vector2(2, 0);
        Host.Command("click");
        Assert.Equal((2f, 5f), (body.velocity.x, body.velocity.y));
    }

    [Fact]
    public void ScoreGrowsOnGroundAndChangesTheLook()
    {
        var hair = Host.hair;
        Host.Command("air 60");
        Host.Command("ground 1769");
        Assert.Equal(("Trump-anometry : 2948", true, false), (hair.score.text, hair.part.activeSelf, hair.part3.activeSelf));
        Host.Command("ground 1");
        Assert.Equal((true, false), (hair.part3.activeSelf, hair.super.activeSelf));
        Host.Command("ground 30");
        Assert.Equal((true, false), (hair.super.activeSelf, hair.hairreg.activeSelf));
    }

    [Fact]
    public void DieFreezesAndKeepsTheBest()
    {
        Host.Command("ground 60");
        Host.Command("die");
        var hair = Host.hair;
        Assert.Equal((true, 0f), (hair.Completed.activeSelf, Time.timeScale));
        Assert.Equal(("HIGHSCORE : 100", "Trump-anometry : 100"), (hair.highScoreText.text, hair.score.text));
        // Runs of 30 and 60 ground frames in fresh scenes must leave both the shown and the stored
        // best at 100.
        foreach (var frames in new[] { "30", "60" })
        {
            Host.Load("game");
            Host.Command("ground " + frames);
            Host.Command("die");
            Assert.Equal(("HIGHSCORE : 100", 100f), (Host.hair.highScoreText.text, PlayerPrefs.GetFloat("HIGHSCORE")));
        }
    }

    [Fact]
    public void MenuShowsRulesPlaysAndQuits()
    {
        Host.Load("menu");
        var menu = Host.menu;
        Host.Command("howto");
        Assert.True(menu.Rule.activeSelf);
        // Quitting also hides the rules.
        Host.Command("quit");
        Assert.Equal((true, false), (Application.quitRequested, menu.Rule.activeSelf));
        Host.Command("howto");
        Host.Command("play");
        Assert.Equal(("game", false), (Host.scene, menu.Rule.activeSelf));
    }

    [Fact]
    public void CompletedButtonGoesToMenu()
    {
        // The menu command sends MainMenu to Completed; the scene name checks that the host then
        // loaded the menu.
        Host.Command("menu");
        Assert.Equal("menu", Host.scene);
    }
}
