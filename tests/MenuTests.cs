/*
 * Checks the menu scene through clicks at screen positions: which level buttons a save enables,
 * page turning, the follow page's flags and skins, the wipe button, and timed story scenes that
 * return to scene 0.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void LevelSelectOpensLevelsUpToLevelLockAndShowsKeyGates()
    {
        Play.Start();
        // Shows matches the whole drawn description, meaning the label, left and top, width and
        // height, and any disabled mark.
        Assert.True(Play.Shows("Button \" 02 \" (300,221 80x72) disabled"));
        Assert.True(Play.Shows("Button \" 10 \" (762,389 80x72)"));
        Assert.True(Play.Shows("Button \" 15 \" (762,471 80x72)"));
        // Level 02 is disabled, so the click leaves scene 0, while 01 loads level 1 and saves a
        // lock of 1.
        Play.Do("click 340 250");
        Assert.Equal(0, Application.loadedLevel);

        Play.Do("click 340 170");
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal(1, Play.Saved("LevelLockSave"));
    }

    [Fact]
    public void LevelLockAndKeysOpenTheirLevels()
    {
        Play.Start("LevelLockSave=19 KeySave=10");
        Assert.True(Play.Shows("Button \" 19 \" (762,389 80x72)"));
        Assert.True(Play.Shows("Button \" 15 \" (762,471 80x72)"));
        // With lock 19 the button at 800 420 opens level 19.
        Play.Do("click 800 420");
        Assert.Equal(19, Application.loadedLevel);
    }

    [Fact]
    public void PagesTurnByWrappingArrowsAndTheSlider()
    {
        Play.Start();
        // The left arrow wraps from the first page to the follow window. Rights then show the 01
        // page and the 21 page, twenty levels apart, and the slider jumps to 61.
        Play.Do("click 100 230");
        Assert.True(Play.Shows("Window \"Follow us!\" (284,36 640x257)"));
        Play.Do("click 1100 230");
        Assert.True(Play.Shows("Button \" 01 \" (300,133 80x72)"));
        Play.Do("click 1100 230");
        Assert.True(Play.Shows("Button \" 21 \" (300,133 80x72) disabled"));
        Play.Do("click 580 650");
        Assert.True(Play.Shows("Button \" 61 \" (300,133 80x72) disabled"));
    }

    [Fact]
    public void SkinsPageSetsFollowFlagsAndSavesSkinsWhoseGateIsOpen()
    {
        Play.Start();
        // The first 370 230 tap sets FacebookSave and leaves SkinSave at 0. The second saves skin
        // 8, and the 670 470 tap sets TwitterSave without changing it.
        Play.Do("click 100 230", "click 370 230");
        Assert.Equal(0, Play.Saved("SkinSave"));
        Assert.Equal(1, Play.Saved("FacebookSave"));

        Play.Do("click 370 230");
        Assert.Equal(8, Play.Saved("SkinSave"));
        Play.Do("click 670 470");
        Assert.Equal(8, Play.Saved("SkinSave"));
        Assert.Equal(1, Play.Saved("TwitterSave"));

        Play.Do("click 1100 230", "click 340 170", Play.Spawner, "wait 2");
        // With skin 8 saved, the spawned block's particle object is inactive.
        Assert.False(GameObject.Find("FireBlock(Clone)").GetComponent<FireScript>().PE.active);
    }

    [Fact]
    public void FacebookIconOpensThePageAndOpensItsSkins()
    {
        Play.Start("LevelLockSave=41");
        // At lock 41 the icon click prints the page URL, sets FacebookSave and stops drawing the
        // icon. Skins 1 and 7 then save while TwitterSave stays 0.
        Play.Do("click 100 230", "click 600 190");
        Assert.True(Play.Printed("url: https://www.facebook.com/pages/Example-Game-Page/000000000000000"));
        Assert.Equal(1, Play.Saved("FacebookSave"));
        Assert.False(Play.ShowsText("FacebookIcon"));

        Play.Do("click 520 230");
        Assert.Equal(1, Play.Saved("SkinSave"));
        Play.Do("click 670 470");
        Assert.Equal(7, Play.Saved("SkinSave"));
        Assert.Equal(0, Play.Saved("TwitterSave"));
    }

    [Fact]
    public void MenuHudShowsKeysAndRunsWhipeAndIntro()
    {
        Play.Start("KeySave=7 LevelLockSave=80 Key1Save=1 SkinSave=3");
        Assert.True(Play.Shows("Button \"7\" (124,30 128x60)"));
        Assert.False(Play.ShowsText("Ending"));

        // The wipe resets the lock, the keys and the key flag, yet SkinSave ends at 8 rather than
        // 0.
        Play.Do("click 450 700");
        Assert.Equal(1, Play.Saved("LevelLockSave"));
        Assert.Equal(0, Play.Saved("KeySave"));
        Assert.Equal(0, Play.Saved("Key1Save"));
        Assert.Equal(8, Play.Saved("SkinSave"));

        // The 200 670 button opens the intro, scene 83.
        Play.Do("click 200 670");
        Assert.Equal(83, Application.loadedLevel);
    }

    [Fact]
    public void StoriesTellFivePartsThenReturnToTheMenu()
    {
        string[] intro =
        {
            "It was not always as you see. Once we roamed as free as the molten rock…",
            "But one fell day, a chill wind swept over our lands…",
            "Those who dwelled on the planes were caught in its grip, and imprisoned with shackles of stone…",
            "And now the valley belongs to the frost and the snow…",
            "But no longer!...",
        };
        Play.Start();
        // Narration starts after 4.6 seconds. Each part is drawn and voiced, parts 1 to 4 last 10
        // seconds, and 5 seconds after part 5 the menu returns.
        Play.Do("click 200 670", "wait 4.6");
        for (int part = 1; part <= 5; part++)
        {
            Assert.True(Play.ShowsText(intro[part - 1]));
            Assert.True(Play.Printed("sound: Narration" + part));
            Play.Do(part < 5 ? "wait 10" : "wait 5");
        }
        Assert.Equal(0, Application.loadedLevel);

        // Scene 81 is loaded directly and returns to the menu within 50 seconds.
        Engine.Load(81);
        Play.Do("wait 5.2");
        Assert.True(Play.ShowsText("Alex Rowan : Digital artist, developer, designer"));
        Play.Do("wait 45");
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void EndingShowsTheCreditsThenTheMenu()
    {
        Play.Start("LevelLockSave=81");
        // Lock 81 enables 1100 670, which loads scene 82, and Credits appear between 14 and 15
        // seconds in.
        Play.Do("click 1100 670");
        Assert.Equal(82, Application.loadedLevel);
        Play.Do("wait 14");
        Assert.False(Play.ShowsText("Credits"));
        Play.Do("wait 1");
        Assert.True(Play.ShowsText("Credits"));
        Assert.True(Play.ShowsText("Art/Development        : Alex Rowan"));
        Play.Do("wait 40");
        Assert.Equal(0, Application.loadedLevel);
    }
}
