/*
 * Drives the engine two ways: it builds a one-object scene by hand and advances its clock, and it
 * feeds typed commands through Play with console output captured.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The scripts share statics: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class EngineTests
{
    [Fact]
    public void MoveLeftMovesItsBlockOneUnitWhenResetIsSet()
    {
        PlayerPrefs.path = Path.GetTempFileName();
        Engine.ClearScenes();
        Engine.AddScene("test", () => new GameObject("Block").AddComponent<Move_Left_>().transform.position = new Vector3(2, 1, 0));
        Engine.Load(0);
        Engine.Step();
        var block = GameObject.Find("Block");

        // Reset is static, and half a second later the block has gone from x 2 to x 1 and the flag
        // reads false again.
        Move_Left_.Reset = true;
        Engine.Wait(0.5f);

        Assert.Equal(new Vector3(1, 1, 0), block.transform.position);
        Assert.False(Move_Left_.Reset);
    }

    [Fact]
    public void StartSaysSoOnAnUnknownOrIncompleteCommandAndGoesOn()
    {
        Play.Start();
        var output = new StringWriter();
        var console = Console.Out;
        Console.SetOut(output);
        // The valid third command still runs after the two bad ones, which is why level 1 ends up
        // loaded.
        Play.Do("jump", "click 340", "click 340 170");
        Console.SetOut(console);

        Assert.Contains("unknown command: jump", output.ToString());
        Assert.Contains("usage: click X Y", output.ToString());
        Assert.Equal(1, Application.loadedLevel);
    }
}
