// The start: does Unity's part and no more. It builds in code the objects that the game's scene holds,
// wires GameManager's public fields as the scene would, starts the stand-in's player loop (stubs/) and
// turns typed lines into the player's taps. Art is blank: textures and materials are named, with no pixels.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using VacuumShaders.CurvedWorld;

public static class Program
{
    /// <summary>
    /// Order sets each skin's index: Skins[2] is England, which the tests reach through
    /// TextureChanged(2) and through a saved id of 2.
    /// </summary>
    static readonly string[] Skins = { "Default", "Argentina", "England", "Germany", "Italy", "Spain", "Russia", "Australia",
        "Denmark", "France", "Japan", "Korea", "Mexico", "Netherlands", "Portugal", "Saudia", "USA" };

    // GameManager's 21 price tags, ArgentinaGems … Floor5Gems
    static readonly FieldInfo[] PriceTags = typeof(GameManager).GetFields().Where(field => field.Name.EndsWith("Gems")).ToArray();

    // The scene, its objects wired to GameManager as the game's scene wires them.
    public static GameManager BuildScene()
    {
        // The cube's three Text fields must be set before Play, because Cube_Controller.Start
        // writes the stored gem count into all of them.
        Cube_Controller cube = new GameObject("Cube").AddComponent<Cube_Controller>();
        cube.gameObject.AddComponent<Renderer>().material = new Material { name = "Cube" };
        cube.Gems = new Text();
        cube.Gems2 = new Text();
        cube.Gems3 = new Text();

        GameManager game = new GameObject("GameManager").AddComponent<GameManager>();
        game.BackGround = new GameObject("BackGround");
        game.BackGround.AddComponent<Renderer>();
        // Set as the scene would set it; with it true, the speed test sees the speed go from 0 to
        // 7 after about seven seconds of play.
        new GameObject("UIController").AddComponent<UIController>().isSpeedIncreased = true;

        // Every chunk shares this one material, and so does every copy, since Instantiate copies
        // components shallowly; a floor texture set on it therefore shows on all of them, and
        // Screen reads chunk 0 alone.
        Material floor = new Material { name = "Floor" };
        game.chunks = Enumerable.Range(0, 11).Select(i =>
        {
            // Prefab takes each chunk out of the scene, so the eleven templates never get
            // FixedUpdate and Chunks() lists only the copies made from them.
            GameObject chunk = SceneManager.Prefab(new GameObject("Chunk" + i));
            chunk.AddComponent<MoveElement_Chunk>();
            chunk.AddComponent<Renderer>().material = floor;
            return chunk;
        }).ToArray();

        game.score = new Text { text = "0" };
        game.HighScoreText = new Text();
        game.texture = Skins.Select(skin => new Texture { name = skin }).ToArray();
        game.FloorTextures = Enumerable.Range(0, 6).Select(i => new Texture { name = "Floor" + i }).ToArray();
        game.Mat = Enumerable.Range(0, 6).Select(i => new Material { name = "Mat" + i }).ToArray();
        game.NotEnoughDiamonds = new GameObject("NotEnoughDiamonds");
        game.NotEnoughDiamonds.SetActive(false);
        // Each price tag gets its own object named as its field, active at first; Screen lists the
        // inactive ones under hidden tags.
        foreach (FieldInfo tag in PriceTags)
            tag.SetValue(game, new GameObject(tag.Name));
        return game;
    }

    // The chunks in the running scene, front first.
    public static GameObject[] Chunks()
    {
        // FindObjectsOfType keeps the order in which objects joined the scene, so newer copies
        // come last; prefabs are left out.
        return UnityEngine.Object.FindObjectsOfType(typeof(MoveElement_Chunk)).Select(chunk => ((Component)chunk).gameObject).ToArray();
    }

    // What the screen shows.
    public static string Screen(GameManager game)
    {
        // Positions print with the invariant culture and at most two decimals, so -50 shows as -50
        // and -49.6 as -49.6 whatever the machine's locale.
        return "score " + game.score.text + " | best " + game.HighScoreText.text + " | gems " + game.cube.Gems.text
            + " | speed " + game.speed + " | skin " + game.cube.gameObject.GetComponent<Renderer>().material.mainTexture.name
            + " | floor " + game.chunks[0].GetComponent<Renderer>().material.mainTexture.name
            + " | background " + game.rend.material.name + " | note " + (game.NotEnoughDiamonds.activeSelf ? "shown" : "hidden")
            + " | chunks " + string.Join(" ", Chunks().Select(chunk => chunk.transform.position.x.ToString("0.##", CultureInfo.InvariantCulture)))
            + " | hidden tags " + string.Join(" ", PriceTags.Where(tag => !((GameObject)tag.GetValue(game)).activeSelf).Select(tag => tag.Name));
    }

    public static void Main()
    {
        // BuildScene must come first, because Play wakes and starts only the objects already in
        // the scene.
        GameManager game = BuildScene();
        SceneManager.Play();
        Console.WriteLine(Screen(game));

        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            // A missing or unreadable number leaves number at 0, so skin alone picks Default and
            // run alone plays no steps; the int casts truncate, so skin 2.7 picks 2.
            float.TryParse(words.ElementAtOrDefault(1), NumberStyles.Float, CultureInfo.InvariantCulture, out float number);
            switch (words.FirstOrDefault())
            {
                // Plays S seconds in steps of 0.02, so run 1 is 50 fixed steps.
                case "run": SceneManager.Run(number); break;
                case "skin": game.TextureChanged((int)number); break;
                case "floor": game.FloorTexture((int)number); break;
                case "hide": game.HIde(); break;
                case "score": game.scoreValue = (int)number; break;
                case "save": game.SavedScore(); break;
                default: Console.WriteLine("type one of: run S, skin N, floor N, hide, score N, save"); continue;
            }
            Console.WriteLine(Screen(game));
        }
    }
}
