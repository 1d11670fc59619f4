// The console start's `show`: prints what the screen shows (texts, buttons, sprites, move indicators, board).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public static partial class Player
{
    static void Show()
    {
        List<GameObject> all = Engine.Objects.ToList();
        // Both lists keep Engine.Objects order; all is kept for labels, which count hidden objects
        // too.
        List<GameObject> seen = all.Where(o => Active(o) && Seen(o)).ToList();

        // Texts; 3D letters under one parent (a title) print as one word, named after the parent.
        List<string[]> texts = new List<string[]>();
        // Parent of the last TextMesh printed; letters join only while they come one after another
        // with the same parent, so any other text in between starts a new entry.
        Transform group = null;
        foreach (GameObject go in seen)
        {
            TextMesh tm = go.GetComponent<TextMesh>();
            Text ui = go.GetComponent<Text>();
            Transform parent = go.transform.parent;
            if (tm != null && parent != null && parent == group)
                texts[texts.Count - 1][1] += tm.text;
            else if (tm != null || ui != null && ui.enabled && (parent == null || parent.GetComponent<LevelWidget>() == null))
            {
                group = tm != null ? parent : null;
                // A title whose six letter children spell SHEETS prints once, as text TitleWidget
                // "SHEETS".
                texts.Add(new[] { Label(group != null ? group.gameObject : go, all), tm != null ? tm.text : ui.text });
            }
        }
        foreach (string[] t in texts)
            Console.WriteLine("text " + t[0] + " \"" + t[1] + "\"");

        foreach (GameObject go in seen)
        {
            Button b = go.GetComponent<Button>();
            ToggleButton tb = go.GetComponent<ToggleButton>();
            LevelWidget lw = go.GetComponent<LevelWidget>();
            SpriteRenderer sr = go.GetComponent<SpriteRenderer>();
            CurvedAnimation ca = go.GetComponent<CurvedAnimation>();
            ScaleTween st = go.GetComponent<ScaleTween>();
            // Objects that are not buttons, toggles or level widgets print only if they have a
            // SpriteRenderer; the sprite name is added only when it differs from the object's, so
            // Art(go.name) sprites print bare.
            if (b == null && tb == null && lw == null)
            {
                if (sr != null)
                    Console.WriteLine("sprite " + Label(go, all) + (sr.sprite != null && sr.sprite.name != go.name ? " " + sr.sprite.name : ""));
                continue;
            }
            string line = (tb != null ? "toggle " : lw != null ? "level " : "button ") + Label(go, all);
            if (lw != null && lw.text.enabled)
                line += " \"" + lw.text.text + "\"";
            if (lw == null)
                line += Clickable(go) ? " clickable" : " unclickable";
            if (tb != null)
                line += sr.sprite == tb.SpriteOn ? " on" : " off";
            if (ca != null && ca.enabled || st != null && Tweening(st))
                line += " pulsing";
            if (lw != null && lw.locked.enabled)
                line += " locked";
            Console.WriteLine(line);
        }

        // One mark per indicator, first match wins: used U, current C, unused ., none enabled *;
        // e.g. "moves: U C .".
        string moves = string.Concat(seen.Select(o => o.GetComponent<MovesIndicator>()).Where(m => m != null)
            .Select(m => m.used.enabled ? " U" : m.current.enabled ? " C" : m.unused.enabled ? " ." : " *"));
        if (moves != "")
            Console.WriteLine("moves:" + moves);

        GameWidget gw = all.Where(Active).Select(o => o.GetComponent<GameWidget>()).FirstOrDefault(w => w != null);
        if (gw != null)
            ShowBoard(gw, all);
    }

    // 12 rows of 10 cells, top row first: visible sheet layers per cell ('g' = greyed), then the target cells ('#').
    static void ShowBoard(GameWidget gw, List<GameObject> all)
    {
        // Indexed [x, y] over the same 10 by 12 cells that TestMove allows.
        int[,] count = new int[10, 12];
        bool[,] grey = new bool[10, 12];
        foreach (GameObject go in all.Where(Active))
        {
            Sheet sheet = go.GetComponent<Sheet>();
            if (sheet == null)
                continue;
            List<Color> layers = new List<Color>();
            foreach (Transform child in go.transform)
            {
                Renderer r = child.GetComponent<Renderer>();
                if (r != null && r.material.color.a > 0)
                    layers.Add(r.material.color);
            }
            // A sheet counts as greyed if any visible layer is within 0.01 of 0.5 in each of red,
            // green and blue.
            bool g = layers.Any(c => Math.Abs(c.r - 0.5f) < 0.01f && Math.Abs(c.g - 0.5f) < 0.01f && Math.Abs(c.b - 0.5f) < 0.01f);
            HashSet<(int, int)> cells = new HashSet<(int, int)>();
            foreach (Vector3[] t in Triangles(sheet))
                cells.Add(((int)Math.Floor((t[0].x + t[1].x + t[2].x) / 3), (int)Math.Floor((t[0].y + t[1].y + t[2].y) / 3)));
            foreach ((int x, int y) in cells)
                if (x >= 0 && x < 10 && y >= 0 && y < 12)
                {
                    count[x, y] += layers.Count;
                    grey[x, y] |= g;
                }
        }

        // Target cells are marked only while some target line is visible.
        bool lines = gw.target.GetComponentsInChildren<LineRenderer>().Any(l => l.startColor.a > 0);
        Console.WriteLine("board (row 11 first; layers per cell, g = greyed) | target");
        for (int y = 11; y >= 0; y--)
        {
            StringBuilder row = new StringBuilder(y.ToString().PadLeft(2) + " |");
            for (int x = 0; x < 10; x++)
                row.Append(count[x, y] == 0 ? "  ." : (grey[x, y] ? " g" : "  ") + count[x, y]);
            row.Append(" |");
            for (int x = 0; x < 10; x++)
                row.Append(lines && gw.level != null && Enumerable.Range(0, 4).Any(v => gw.level.targets[x, y, v] == 1) ? " #" : " .");
            Console.WriteLine(row);
        }
    }

    // Shown: no renderer, text or canvas group on the way up is fully transparent.
    static bool Seen(GameObject go)
    {
        Renderer r = go.GetComponent<Renderer>();
        TextMesh tm = go.GetComponent<TextMesh>();
        if (r != null && r.material.color.a <= 0 || tm != null && tm.color.a <= 0)
            return false;
        for (Transform t = go.transform; t != null; t = t.parent)
        {
            CanvasGroup cg = t.GetComponent<CanvasGroup>();
            if (cg != null && cg.alpha <= 0)
                return false;
        }
        return true;
    }

    // ScaleTween keeps its on/off state in a private TweenHandler.
    static bool Tweening(ScaleTween st)
    {
        return ((TweenHandler)typeof(ScaleTween).GetField("tween", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(st)).enabled;
    }

    static bool Clickable(GameObject go)
    {
        Collider c = go.GetComponent<Collider>();
        Collider2D c2 = go.GetComponent<Collider2D>();
        // Needs the object active and at least one enabled collider of either kind.
        return Active(go) && (c != null && c.enabled || c2 != null && c2.enabled);
    }

    // The name, with #N when several objects share it (N counts all of them in creation order, as commands do).
    static string Label(GameObject go, List<GameObject> all)
    {
        List<GameObject> same = all.Where(o => o.name == go.name).ToList();
        // With three objects named Tile the second prints as Tile#2, the form Find resolves back
        // to the same object.
        return same.Count > 1 ? go.name + "#" + (same.IndexOf(go) + 1) : go.name;
    }
}
