/*
 * Drives the example's scene through SceneManager's loop and checks the game by what it shows and
 * saves: progress restored at start, the chunk track, the speed rise, the high score, both shops
 * and the timed note. The constructor resets the prefs file, the scene and GameManager's statics
 * and captures the console; each test seeds prefs through Start, then moves time on with
 * SceneManager.Run, at 50 steps a second.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using VacuumShaders.CurvedWorld;
using Xunit;

// One class: xunit runs its tests one at a time, each on a fresh start of the example's scene.
public class GameTests
{
    /// <summary>
    /// Debug.Log writes to the console, so logged ad banners and vibrations collect here for the
    /// asserts to find and count.
    /// </summary>
    readonly StringWriter console = new StringWriter();

    public GameTests()
    {
        // PlayerPrefs reads and writes this file on every call, so gems or skins left by an
        // earlier test would otherwise carry over.
        File.Delete("PlayerPrefs.txt");
        SceneManager.Clear();
        GameManager.get = null;
        GameManager.lastChunk = null;
        GameManager.highScoreValue = 0;
        Console.SetOut(console);
    }

    /// <summary>
    /// Prefs are written before BuildScene and Play because components read them in Start, as
    /// Cube_Controller does with GemsStore.
    /// </summary>
    static GameManager Start(params (string key, int value)[] prefs)
    {
        foreach ((string key, int value) in prefs)
            PlayerPrefs.SetInt(key, value);
        GameManager game = Program.BuildScene();
        SceneManager.Play();
        return game;
    }

    static float[] ChunkPositions() => Program.Chunks().Select(chunk => chunk.transform.position.x).ToArray();
    static string Skin(GameManager game) => game.cube.gameObject.GetComponent<Renderer>().material.mainTexture.name;
    static string Floor(GameManager game) => game.chunks[0].GetComponent<Renderer>().material.mainTexture.name;
    static string Background(GameManager game) => game.BackGround.GetComponent<Renderer>().material.name;
    static string[] Gems(GameManager game) => new[] { game.cube.Gems.text, game.cube.Gems2.text, game.cube.Gems3.text };

    [Fact]
    public void StartRestoresSavedProgressAndLaysOutFiveChunks()
    {
        // a renderer that the scene holds ahead of the cube keeps its own texture
        Material gem = new GameObject("Gem").AddComponent<Renderer>().material = new Material { name = "Gem" };
        GameManager game = Start(("highScoreValue", 40), ("GemsStore", 100), ("id", 2), ("England", 1), ("Floorid", 3), ("Floor3", 1));

        Assert.Equal("40", game.HighScoreText.text);
        Assert.Equal(new[] { "100", "100", "100" }, Gems(game));
        Assert.Equal("England", Skin(game));
        Assert.Equal("Floor3", Floor(game));
        Assert.Equal("Mat3", Background(game));
        Assert.Null(gem.mainTexture);
        Assert.False(game.EnglandGems.activeSelf);
        Assert.False(game.Floor3Gems.activeSelf);
        Assert.True(game.ArgentinaGems.activeSelf);
        Assert.Contains("Ad banner shown", console.ToString());
        // Five chunks run from 0 backwards in steps of 50, and the last one is remembered as
        // lastChunk.
        Assert.Equal(new[] { 0f, -50, -100, -150, -200 }, ChunkPositions());
        Assert.Same(Program.Chunks()[4], GameManager.lastChunk);
    }

    [Fact]
    public void PassedChunkIsReplacedBehindTheLastAndTheTrackGoesOn()
    {
        Start();
        GameObject first = Program.Chunks()[0], last = GameManager.lastChunk;

        SceneManager.Run(15);

        Assert.Equal(5, Program.Chunks().Length);
        Assert.DoesNotContain(first, Program.Chunks());
        Assert.DoesNotContain(ChunkPositions(), x => x >= GameManager.chunkSize);
        Assert.NotSame(last, GameManager.lastChunk);
        // The replacement sits one chunkSize behind the old last chunk, checked to three decimals.
        Assert.Equal(last.transform.position.x - GameManager.chunkSize, GameManager.lastChunk.transform.position.x, 3);

        // past the 11th chunk the prefabs come round again from chunks[0], the track still whole
        SceneManager.Run(20);
        // Instantiate names each copy after its original plus (Clone), so this name shows the
        // prefab list has wrapped back to chunks[0].
        Assert.Contains(Program.Chunks(), chunk => chunk.name == "Chunk0(Clone)");
        float[] track = ChunkPositions();
        Assert.Equal(5, track.Length);
        // Each neighbouring pair is one chunkSize apart, so the recycled track has no gap or
        // overlap.
        Assert.All(track.Zip(track.Skip(1)), pair => Assert.Equal(GameManager.chunkSize, pair.First - pair.Second, 3));
    }

    [Fact]
    public void SpeedRisesBySevenEveryLastimeWhileIncreasedUpTo96()
    {
        GameManager game = Start();
        Assert.Equal(0, game.speed);

        SceneManager.Run(6.9f);
        Assert.Equal(0, game.speed);
        // 6.9 s is 345 steps with no rise yet; 0.2 s more makes 355 steps, and the speed is 7.
        SceneManager.Run(0.2f);
        Assert.Equal(7, game.speed);

        // Neither with the flag off nor at 96 with it on does another 7.1 s raise the speed.
        game.Ui.isSpeedIncreased = false;
        SceneManager.Run(7.1f);
        Assert.Equal(7, game.speed);

        game.Ui.isSpeedIncreased = true;
        game.speed = 96;
        SceneManager.Run(7.1f);
        Assert.Equal(96, game.speed);
    }

    [Fact]
    public void SavedScoreKeepsOnlyAHigherScore()
    {
        GameManager game = Start(("highScoreValue", 10));

        game.scoreValue = 12;
        game.SavedScore();
        Assert.Equal("12", game.HighScoreText.text);
        Assert.Equal(12, PlayerPrefs.GetInt("highScoreValue"));

        // A lower score leaves both the label and the stored best at 12.
        game.scoreValue = 5;
        game.SavedScore();
        Assert.Equal("12", game.HighScoreText.text);
        Assert.Equal(12, PlayerPrefs.GetInt("highScoreValue"));
    }

    [Fact]
    public void SkinShopSellsAppliesAndKeepsSkins()
    {
        GameManager game = Start(("GemsStore", 50));

        // 50 gems less England leaves 15, so England costs 35, and the new count reaches the
        // prefs, cube.x and all three labels.
        game.TextureChanged(2);
        Assert.Equal(15, PlayerPrefs.GetInt("GemsStore"));
        Assert.Equal(15, game.cube.x);
        Assert.Equal(new[] { "15", "15", "15" }, Gems(game));
        Assert.Equal("England", Skin(game));
        Assert.Equal(2, PlayerPrefs.GetInt("id"));
        Assert.False(game.EnglandGems.activeSelf);

        // Switching to Default and back to the owned England leaves the gems at 15, so an owned
        // skin is not paid for twice.
        game.TextureChanged(0);
        Assert.Equal("Default", Skin(game));
        Assert.Equal(0, PlayerPrefs.GetInt("id"));

        game.TextureChanged(2);
        Assert.Equal("England", Skin(game));
        Assert.Equal(15, PlayerPrefs.GetInt("GemsStore"));

        // 15 gems buy neither Germany (40) nor Argentina (20); Argentina shows the note
        game.TextureChanged(3);
        Assert.False(game.NotEnoughDiamonds.activeSelf);
        game.TextureChanged(1);
        Assert.Equal("England", Skin(game));
        Assert.Equal(new[] { "15", "15", "15" }, Gems(game));
        Assert.Equal(15, PlayerPrefs.GetInt("GemsStore"));
        Assert.True(game.ArgentinaGems.activeSelf && game.GermanyGems.activeSelf);
        // One 30 ms vibration is logged per refused purchase, so two refusals give two matches.
        Assert.Equal(2, console.ToString().Split("Vibrate 30 ms").Length - 1);
        Assert.True(game.NotEnoughDiamonds.activeSelf);
        SceneManager.Run(5);
        Assert.False(game.NotEnoughDiamonds.activeSelf);
    }

    [Fact]
    public void FloorShopSellsAppliesAndKeepsFloorsWithTheBackground()
    {
        GameManager game = Start(("GemsStore", 30));

        // 30 gems less 20 leaves 10, so floor 1 costs 20, and its background Mat1 comes with it.
        game.FloorTexture(1);
        Assert.Equal(10, PlayerPrefs.GetInt("GemsStore"));
        Assert.Equal(new[] { "10", "10", "10" }, Gems(game));
        Assert.Equal("Floor1", Floor(game));
        Assert.Equal("Mat1", Background(game));
        Assert.Equal(1, PlayerPrefs.GetInt("Floorid"));
        Assert.False(game.FloorGems.activeSelf);

        game.FloorTexture(0);
        Assert.Equal(("Floor0", "Mat0"), (Floor(game), Background(game)));
        Assert.Equal(0, PlayerPrefs.GetInt("Floorid"));

        game.FloorTexture(1);
        Assert.Equal(("Floor1", "Mat1"), (Floor(game), Background(game)));
        Assert.Equal(10, PlayerPrefs.GetInt("GemsStore"));

        // 10 gems cannot buy floor 2, so the floor and background stay, its price tag stays
        // visible and the phone vibrates.
        game.FloorTexture(2);
        Assert.Equal(("Floor1", "Mat1"), (Floor(game), Background(game)));
        Assert.Equal(10, PlayerPrefs.GetInt("GemsStore"));
        Assert.True(game.Floor2Gems.activeSelf);
        Assert.Contains("Vibrate 30 ms", console.ToString());
    }

    [Fact]
    public void HIdeShowsTheNoteForFiveSecondsOfPlay()
    {
        GameManager game = Start();

        game.HIde();
        Assert.True(game.NotEnoughDiamonds.activeSelf);
        // 4.9 s is 245 steps and the note still shows; 0.1 s more makes 250 steps, the five
        // seconds, and it hides.
        SceneManager.Run(4.9f);
        Assert.True(game.NotEnoughDiamonds.activeSelf);
        SceneManager.Run(0.1f);
        Assert.False(game.NotEnoughDiamonds.activeSelf);
    }
}
