/*
 * Helpers shared by the tests: Menu, Oyun and Running each build on the one before, and each start
 * sends Console output to a fresh StringWriter, so Output holds only the current test's log. Calm
 * collects the spawner prefabs into a static dictionary keyed by tag, and Spawn reads from it, so
 * Spawn needs a tag that Calm has collected.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The stand-ins keep one engine state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the game as the program does and plays it as a player would.
static class Play
{
    static StringWriter output;
    /// <summary>
    /// Static, so prefabs stay here between tests; Calm overwrites an entry whenever it meets the
    /// same tag again.
    /// </summary>
    static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
    public static readonly string[] PickupTags = { "Toplanacak", "Kalkan", "Miknatis", "Iksir" };

    public static string Output { get { return output.ToString(); } }
    /// <summary>
    /// Counts lines, so a line holding the text twice counts as one.
    /// </summary>
    public static int Count(string text) { return Output.Split('\n').Count(l => l.Contains(text)); }

    public static void Menu()
    {
        Console.SetOut(output = new StringWriter());
        Scenes.Start();
    }

    public static SahneYonetimi Oyun()
    {
        Menu();
        Program.Press("SahneYukle", "Basla");
        return SahneYonetimi.Ornek;
    }

    public static SahneYonetimi Running()
    {
        var sahne = Oyun();
        Program.Press("SahneYonetimi", "TamamDugmesineBasildi");
        return sahne;
    }

    // Takes the spawners out, keeping their prefabs, so that only what a test spawns is on screen.
    public static void Calm()
    {
        foreach (var o in Engine.Objects.Where(o => o.name.EndsWith("Olustur")))
        {
            var spawner = o.GetComponent<MonoBehaviour>();
            // Spawners are found by names ending in "Olustur"; the first MonoBehaviour must be the
            // spawner, and its public field Nesne holds the prefab, read by reflection.
            var prefab = (GameObject)spawner.GetType().GetField("Nesne").GetValue(spawner);
            prefabs[prefab.tag] = prefab;
            UnityEngine.Object.Destroy(o);
        }
    }

    public static GameObject Spawn(string tag, Vector3 at)
    {
        // Throws KeyNotFoundException for a tag that Calm has never collected.
        return UnityEngine.Object.Instantiate(prefabs[tag], at, Quaternion.identity);
    }

    public static GameObject Find(string name) { return Engine.Objects.First(o => o.name == name); }
    public static List<GameObject> Tagged(string tag) { return Engine.Objects.Where(o => o.tag == tag).ToList(); }
    public static Transform Player { get { return OyuncuKontrol.Ornek.transform; } }
    public static Vector3 CameraAt { get { return Camera.main.transform.position; } }
}
