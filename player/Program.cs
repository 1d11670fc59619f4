// The console start: does the host's part for the game's scripts (loads the scenes, runs frames, feeds input, prints the screen).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static partial class Player
{
    /// <summary>
    /// Set once the scene builders are registered, so Start can run again (it reloads Loader)
    /// without registering them a second time.
    /// </summary>
    static bool registered;
    /// <summary>
    /// Token counts include the command word: "drag 1 2 3 4" is five tokens, and a line's token
    /// count must equal its entry exactly.
    /// </summary>
    static readonly Dictionary<string, int> Arity = new Dictionary<string, int> {
        { "show", 1 }, { "wait", 2 }, { "click", 2 }, { "key", 2 }, { "load", 2 }, { "send", 3 }, { "drag", 5 } };

    public static void Main(string[] args)
    {
        Start();
        string line;
        // Reads until end of input, where ReadLine returns null; each line runs fully, frames
        // included, before the next is read.
        while ((line = Console.ReadLine()) != null)
            Command(line);
    }

    public static void Start()
    {
        if (!registered)
        {
            RegisterScenes();
            registered = true;
        }
        Application.LoadLevel("Loader");
        Engine.Frame();
    }

    public static void Command(string line)
    {
        string[] a = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries); // any white space
        if (a.Length == 0)
            return;
        int arity;
        // An unknown word leaves arity at 0, which the message below uses to tell it apart from a
        // wrong count; "wait" alone prints "takes 1 argument(s)".
        if (!Arity.TryGetValue(a[0], out arity) || a.Length != arity)
        {
            Console.WriteLine(arity == 0 ? "error: unknown command: " + a[0] : "error: " + a[0] + " takes " + (arity - 1) + " argument(s)");
            return;
        }
        // Same length as the tokens so n[i] pairs with a[i]; n[0], and every slot for non-numeric
        // commands, stays 0. The invariant culture parses "0.5" whatever the machine's locale.
        float[] n = new float[a.Length];
        for (int i = 1; i < a.Length; i++)
            if ((a[0] == "wait" || a[0] == "drag") && !float.TryParse(a[i], NumberStyles.Float, CultureInfo.InvariantCulture, out n[i]))
            {
                Console.WriteLine("error: not a number: " + a[i]);
                return;
            }

        switch (a[0])
        {
            case "show":
                Show();
                break;
            case "wait":
                Engine.Run(n[1]);
                break;
            case "click":
                Click(a[1]);
                break;
            case "send":
                // Find has already printed its error, so a miss ends the command without running a
                // frame.
                GameObject go = Find(a[1]);
                if (go != null)
                {
                    go.SendMessage(a[2]);
                    Engine.Frame();
                }
                break;
            case "drag":
                Drag(n[1], n[2], n[3], n[4]);
                break;
            case "key":
                if (a[1] != "escape")
                {
                    Console.WriteLine("error: unknown key: " + a[1]);
                    return;
                }
                // Only Escape can be sent; its key-up is set before one frame runs.
                Input.SetKeyUp(KeyCode.Escape);
                Engine.Frame();
                break;
            case "load":
                if (Array.IndexOf(SceneNames, a[1]) < 0)
                {
                    Console.WriteLine("error: unknown scene: " + a[1]);
                    return;
                }
                Application.LoadLevel(a[1]);
                Engine.Frame();
                break;
        }
    }

    // NAME is the first active object of that name; NAME#N the N-th of all with that name, in creation order.
    static GameObject Find(string name)
    {
        // One '#' splits off the index; a name with two gives three parts and matches nothing. A
        // plain name needs an active object, but NAME#N ignores activity: with three Tile objects,
        // Tile#2 is the second created even if hidden.
        string[] parts = name.Split('#');
        List<GameObject> all = Engine.Objects.Where(o => o.name == parts[0]).ToList();
        int n = 0;
        GameObject go = null;
        if (parts.Length == 1)
            go = all.FirstOrDefault(Active);
        else if (parts.Length == 2 && int.TryParse(parts[1], out n) && n >= 1 && n <= all.Count)
            go = all[n - 1];
        if (go == null)
            Console.WriteLine("error: no object " + name);
        return go;
    }

    static bool Active(GameObject go)
    {
        return go.activeInHierarchy;
    }

    static void Click(string name)
    {
        GameObject go = Find(name);
        if (go == null)
            return;
        if (Clickable(go))
        {
            go.SendMessage("OnMouseDown");
            Engine.Frame();
        }
        else
            Console.WriteLine("error: " + name + " is not clickable");
    }

    static void Drag(float x, float y, float dx, float dy)
    {
        // The first active sheet, in creation order, whose collider triangles contain the world
        // point is used.
        Sheet sheet = Engine.Objects.Where(Active).Select(o => o.GetComponent<Sheet>())
            .FirstOrDefault(s => s != null && Triangles(s).Any(t => Inside(t, x, y)));
        if (sheet == null)
        {
            Console.WriteLine("error: no sheet at " + x.ToString(CultureInfo.InvariantCulture) + " " + y.ToString(CultureInfo.InvariantCulture));
            return;
        }
        // Press, drag and release each get a frame; the pointer moves only between press and drag,
        // so release happens at the dragged-to point.
        Input.mousePosition = ToScreen(x, y);
        sheet.SendMessage("OnMouseDown");
        Engine.Frame();
        Input.mousePosition = ToScreen(x + dx, y + dy);
        sheet.SendMessage("OnMouseDrag");
        Engine.Frame();
        sheet.SendMessage("OnMouseUp");
        Engine.Frame();
    }

    // The inverse of Camera.ScreenToWorldPoint for the orthographic main camera.
    static Vector3 ToScreen(float x, float y)
    {
        Camera cam = Camera.main;
        Vector3 p = cam.transform.position;
        float h = cam.orthographicSize;
        // Example: with the camera at x 5, size 6 and aspect 0.5 the half-width is 3, so world x 8
        // maps to ((8-5)/3+1)/2 = 1, the right edge, and x 5 to the middle.
        return new Vector3(((x - p.x) / (h * cam.aspect) + 1) / 2 * Screen.width, ((y - p.y) / h + 1) / 2 * Screen.height, 0);
    }

    // The sheet's mesh triangles where the sheet is now, in world units.
    static IEnumerable<Vector3[]> Triangles(Sheet sheet)
    {
        // Only the position is added to the mesh vertices; the sheet's rotation and scale are not
        // applied.
        Mesh mesh = sheet.GetComponent<MeshCollider>().sharedMesh;
        Vector3[] v = mesh.vertices;
        int[] t = mesh.triangles;
        Vector3 p = sheet.transform.position;
        for (int i = 0; i + 2 < t.Length; i += 3)
            yield return new[] { v[t[i]] + p, v[t[i + 1]] + p, v[t[i + 2]] + p };
    }

    static bool Inside(Vector3[] t, float x, float y)
    {
        float d1 = Side(t[0], t[1], x, y), d2 = Side(t[1], t[2], x, y), d3 = Side(t[2], t[0], x, y);
        // Inside unless the point is strictly left of one edge and strictly right of another, so
        // points on an edge or vertex count as inside, whatever the winding.
        return !((d1 < 0 || d2 < 0 || d3 < 0) && (d1 > 0 || d2 > 0 || d3 > 0));
    }

    static float Side(Vector3 a, Vector3 b, float x, float y)
    {
        // Cross product of b - a with the point's offset from a: with a=(0,0) and b=(1,0), point
        // (0,1) gives 1 and point (0,-1) gives -1.
        return (b.x - a.x) * (y - a.y) - (b.y - a.y) * (x - a.x);
    }
}
