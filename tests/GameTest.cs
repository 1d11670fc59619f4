// Drives the game as a user does: the player's own scenes and commands, one test at a time, as the engine's state is shared.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest : IDisposable
{
    readonly StringWriter output = new StringWriter(), errors = new StringWriter();
    readonly TextWriter stdout = Console.Out, stderr = Console.Error;
    readonly string prefs = Path.GetTempFileName();

    protected GameTest()
    {
        Engine.Reset();
        PlayerPrefs.FilePath = prefs;
        Console.SetOut(output);
        Console.SetError(errors);
        Player.Start();
        Run("wait 0.1");
    }

    public void Dispose()
    {
        Console.SetOut(stdout);
        Console.SetError(stderr);
        Engine.Reset();
        File.Delete(prefs);
        Assert.DoesNotContain("Exception", errors.ToString());
    }

    // Runs player commands and returns what they printed.
    protected string Run(params string[] lines)
    {
        int from = output.GetStringBuilder().Length;
        foreach (string line in lines)
            Player.Command(line);
        return output.ToString().Substring(from);
    }

    protected static T Get<T>(string name)
    {
        GameObject go = GameObject.Find(name);
        return go ? go.GetComponent<T>() : default(T);
    }

    protected static GameWidget Board { get { return Get<GameWidget>("GameWidget"); } }

    protected static string Id(int level)
    {
        return LevelSequence.GetInstance().levels[level].id;
    }

    // Opens the Game on a level, with the progress made through the game's own calls.
    protected void Open(int level, int maxLevel)
    {
        PersistenceManager.SetMaxLevel(maxLevel);
        PersistenceManager.SetCurrentLevel(level);
        Run("load Game", "wait 2");
    }

    protected static Sheet Piece(int id)
    {
        return Engine.Objects.Select(o => o.GetComponent<Sheet>()).First(s => s != null && s.id == id && s.gameObject.activeInHierarchy);
    }

    // Drags a piece by the offset with the player's drag command, from a point inside it, and lets it settle.
    protected string Drag(int id, float dx, float dy)
    {
        Sheet sheet = Piece(id);
        Vector3[] v = sheet.GetComponent<MeshCollider>().sharedMesh.vertices;
        Vector3 at = (v[0] + v[1] + v[2]) * (1f / 3) + sheet.transform.position;
        return Run(FormattableString.Invariant($"drag {at.x} {at.y} {dx} {dy}"), "wait 1");
    }

    // Plays a level's stored solution by dragging.
    protected string Solve(int level)
    {
        return string.Concat(LevelSequence.GetInstance().levels[level].solution.moves.Select(m => Drag(m.id, m.x, m.y)));
    }
}
