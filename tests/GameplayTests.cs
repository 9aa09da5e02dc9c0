/*
 * Plays levels through typed clicks, keys, swipes and waits, then checks positions, saved values,
 * printed lines and drawn text. Each test starts from a save file holding only the values passed
 * to Play.Start, and clicking 340 170 opens level 1.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GameplayTests
{
    /// <summary>
    /// Spawned blocks are Instantiate copies, so Unity appends "(Clone)" to the prefab name.
    /// </summary>
    const string Block = "FireBlock(Clone)";

    [Fact]
    public void SpawnerDropsABlockAfterASecondAndCountsDown()
    {
        Play.Start();
        Play.Do("click 340 170");
        var point = GameObject.Find("SpawnPoint").GetComponent<Sprite>();
        // Tapping the spawner hides its point at once, but the block only appears within the next
        // 0.6 seconds of waiting.
        Play.Do(Play.Spawner);
        Assert.Null(GameObject.Find(Block));
        Assert.False(point.gameObject.active);

        Play.Do("wait 0.6");
        Assert.NotNull(GameObject.Find(Block));
        Assert.Equal(2, point.Spawns);

        // A second tap while a block is live still leaves just one block, and the count stays at
        // 2.
        Play.Do(Play.Spawner, "wait 2");
        Assert.Single(Engine.Live(), g => g.name == Block);
        Assert.Equal(2, point.Spawns);
        Assert.False(point.gameObject.active);
    }

    [Fact]
    public void ArrowsAndSwipesMoveTheBlockOneUnitUnlessAStoneIsThere()
    {
        Play.Start();
        Play.Do("click 340 170", Play.Spawner, "wait 2");
        Assert.Equal(new Vector3(0, 1, 0), Play.At(Block));
        // From x 0 the first two presses reach x 2, and the third is blocked and prints the
        // warning instead.
        Play.Do("key right", "key right", "key right");
        Assert.Equal(new Vector3(2, 1, 0), Play.At(Block));
        Assert.True(Play.Printed("There is something in front of the object!"));
        Play.Do("key left");
        Assert.Equal(new Vector3(1, 1, 0), Play.At(Block));

        // The last two touch numbers act as a drag: -50 moves the block one unit left and +50
        // moves it one unit right.
        Play.Do("touch 712 432 -50 0");
        Assert.Equal(new Vector3(0, 1, 0), Play.At(Block));
        Play.Do("touch 640 432 50 0");
        Assert.Equal(new Vector3(1, 1, 0), Play.At(Block));

        // Retry reloads level 1. After the 500 500 click closes the popup, two more lefts stop at
        // x -2.
        Play.Do("click 1040 60", Play.Spawner, "wait 2", "key left", "click 500 500", "key left", "key left");
        Assert.Equal(new Vector3(-2, 1, 0), Play.At(Block));
        Assert.True(Play.Printed("There is something behind the object!"));
    }

    [Fact]
    public void SecondMeltTurnsTheBlockToRockAndTheLastIceClosesTheSpawner()
    {
        Play.Start();
        Play.Do("click 340 170", Play.Spawner, "wait 2", "key right", "key right");
        Assert.DoesNotContain(Engine.Live(), g => g.name == "Ice" && g.transform.position == new Vector3(2, 1, 0));
        Assert.NotNull(GameObject.Find("Melting(Clone)"));
        Assert.NotNull(GameObject.Find(Block));

        // The second melt replaces the block with a rock where it stopped, and with no ice left
        // the spawn point is removed.
        Play.Do("key left", "key left", "key left", "click 500 500", "key left");
        Assert.Null(GameObject.Find(Block));
        Assert.Equal(new Vector3(-2, 1, 0), Play.At("Rock(Clone)"));
        Assert.Null(GameObject.Find("SpawnPoint"));

        Play.Do("click 496 432");
        Assert.True(Play.Printed("sound: Yawn"));
    }

    [Fact]
    public void SnowTurnsToIceAndLightningSwapsItsNeighbours()
    {
        // A saved lock of 2 lets 340 250 open level 2. Three seconds after spawning, the snow is
        // gone and an ice copy stands at (0,2,0).
        Play.Start("LevelLockSave=2");
        Play.Do("click 340 250", Play.Spawner, "wait 3");
        Assert.Null(GameObject.Find("Snow"));
        Assert.Equal(new Vector3(0, 2, 0), Play.At("Ice(Clone)"));

        // The lightning, original ice and stone all go, and copies reappear swapped, with ice at x
        // 1 and stone at x -1.
        Play.Do(Play.Spawner, "wait 3");
        Assert.Null(GameObject.Find("Lightning"));
        Assert.Null(GameObject.Find("Ice"));
        Assert.Null(GameObject.Find("Stone"));
        Assert.Equal(new Vector3(1, 1, 0), Play.At("Ice(Clone)"));
        Assert.Equal(new Vector3(-1, 1, 0), Play.At("Stone(Clone)"));
    }

    [Fact]
    public void IceQueenIsGoneAfterThreeHits()
    {
        Play.Start("LevelLockSave=3");
        // HitCount is static. It reads 1 after the first drop and 2 after the second, and at the
        // third the queen is gone.
        Play.Do("click 340 310", Play.Spawner, "wait 3");
        Assert.Equal(1, IceQueenScript.HitCount);
        Assert.Equal(new Vector3(0, 2, 0), Play.At("Rock(Clone)"));

        Play.Do(Play.Spawner, "wait 3", "key left", "wait 2");
        Assert.Equal(2, IceQueenScript.HitCount);
        Assert.NotNull(GameObject.Find("IceQueen"));

        Play.Do(Play.Spawner, "wait 3", "key right", "wait 2");
        Assert.Null(GameObject.Find("IceQueen"));
        Assert.True(Play.ShowsText("Level Complete"));
    }

    [Fact]
    public void KeyIsSavedShownAndStaysGoneOnReplay()
    {
        // Collecting the key raises KeySave from 4 to 5, marks Key1Save and opens the popup.
        Play.Start("KeySave=4");
        Play.Do("click 340 170", Play.Spawner, "wait 2", "key left");
        Assert.Equal(5, Play.Saved("KeySave"));
        Assert.Equal(1, Play.Saved("Key1Save"));
        Assert.True(Play.ShowsText("Key Collect"));

        Play.Do("click 500 500");
        Assert.False(Play.ShowsText("Key Collect"));
        // After retry, level 1 has been loaded twice, yet the collected key is not recreated.
        Play.Do("click 1040 60");
        Assert.Equal(2, Engine.Lines.Count(l => l == "loaded: 1"));
        Assert.Null(GameObject.Find("Key"));
    }

    [Fact]
    public void LevelCompleteNextRaisesTheLockAndAKeyGateOffersTheMenu()
    {
        Play.Start("LevelLockSave=1");
        Play.Do("click 340 170");
        Play.CompleteLayoutOne();
        Assert.True(Play.ShowsText("Collect keys to unlock new levels"));
        // With the lock at 1, Next raises it to 2 and loads level 2.
        Play.Do("click 690 500");
        Assert.Equal(2, Play.Saved("LevelLockSave"));
        Assert.Equal(2, Application.loadedLevel);

        // At lock 18 the completion popup draws no Next, and the same click raises the lock to 19
        // but returns to scene 0.
        Play.Start("LevelLockSave=18");
        Play.Do("click 800 340");
        Play.CompleteLayoutOne();
        Assert.False(Play.ShowsText("Next"));
        Play.Do("click 690 500");
        Assert.Equal(19, Play.Saved("LevelLockSave"));
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void ReplayingALowerLevelLeavesTheLock()
    {
        Play.Start("LevelLockSave=5");
        Play.Do("click 340 170");
        Play.CompleteLayoutOne();
        Play.Do("click 500 500");
        Assert.Equal(5, Play.Saved("LevelLockSave"));
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void HudBackMuteRetryAndTutorialHintsInOrder()
    {
        Play.Start();
        Play.Do("click 340 170");
        Assert.True(Play.ShowsText("Tap the triangle to spawn a block"));
        Play.Do(Play.Spawner, "wait 2");
        Assert.True(Play.ShowsText("Use L and R arrow to move it"));
        Play.Do("key right");
        Assert.True(Play.ShowsText("Melt the ice by colliding with it"));

        // The 1120 60 button toggles AudioListener.volume between 0 and 1.
        Play.Do("click 1120 60");
        Assert.Equal(0f, AudioListener.volume);
        Assert.True(Play.ShowsText("Muted"));
        Play.Do("click 1120 60");
        Assert.Equal(1f, AudioListener.volume);

        Play.Do("click 1040 60");
        Assert.Equal(2, Engine.Lines.Count(l => l == "loaded: 1"));
        Play.Do("click 1190 60");
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void TappedLightningCriesAndMovesItsMouth()
    {
        Play.Start("LevelLockSave=2");
        Play.Do("click 340 250");
        // The material is taken before the tap. Its texture may be null at first, hence the
        // null-conditional name.
        var mouth = GameObject.Find("Lightning").GetComponent<LightningScript>().Mouth.renderer.material;
        Assert.NotEqual("Sprite1", mouth.mainTexture?.name);
        // Right after the tap the cry prints and the mouth shows Sprite1, and half a second later
        // it shows Sprite3.
        Engine.Click(640, 432);
        Assert.True(Play.Printed("sound: Eep"));
        Assert.Equal("Sprite1", mouth.mainTexture.name);
        Play.Do("wait 0.5");
        Assert.Equal("Sprite3", mouth.mainTexture.name);
    }
}
