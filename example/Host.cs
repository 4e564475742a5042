/*
 * Runs the game without a window, driven by text commands. Start restores the game's static
 * fields, resets the engine, registers the three scenes and loads the first one. Run parses one
 * command and applies it as a button click, a touch, text entry or a key press. It then steps
 * simulated frames through Frames and renders what is visible with Screen. Every lookup walks all
 * root objects depth first through All and Collect, and Active treats an object as visible only
 * when it and every ancestor are active. Program calls Start once, then Run once per input line.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// What Unity does for this game: the build list, the frame loop, touches and keys, driven by
/// typed commands. Simulated time: 1/30 s a frame.
/// </summary>
public static class Host
{
    /// <summary>
    /// Each Frames step advances Engine.Frame by this fixed amount, and Run turns seconds into
    /// frames with it: `wait 2` gives Math.Round(2 / (1/30)) = 60 frames.
    /// </summary>
    const float Dt = 1f / 30f;
    /// <summary>
    /// This is the default run after every command except show and wait: 1.5 s becomes 45 frames.
    /// </summary>
    const float Settle = 1.5f;

    /// <summary>Starts the program afresh: engine, seed, prefs file, build list, splash scene.</summary>
    public static void Start(int seed, string prefsFile)
    {
        // The first call only records the game's static values; later calls put them back. Both
        // happen before any scene is loaded, so scene scripts start from launch values.
        ResetGameStatics();
        Engine.Reset();
        Engine.Seed(seed);
        if (prefsFile != null)
            Engine.PrefsFile = prefsFile;
        // The scenes are registered in build-list order, so index 0 is Splash, which LoadScene(0)
        // opens.
        Engine.AddScene("Splash", Scenes.Splash);
        Engine.AddScene("Start", Scenes.Menu);
        Engine.AddScene("batak 1", Scenes.Game);
        Engine.LoadScene(0);
        // One frame is stepped so the splash is running before the first command arrives.
        Frames(1);
    }

    /// <summary>Runs one command, then 1.5 s of frames (or S for `wait S`), and returns the screen.</summary>
    public static string Run(string command)
    {
        // A null or blank command gives an empty array, which the switch treats as show.
        // RemoveEmptyEntries collapses repeated spaces, so "type  Name  a  b" gives rest "Name a
        // b".
        string[] w = (command ?? "").Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        string rest = w.Length > 1 ? string.Join(" ", w, 1, w.Length - 1) : "";
        string msg = null;
        float seconds = Settle;
        switch (w.Length == 0 ? "show" : w[0])
        {
            case "show":
                // show steps no frames and only renders.
                seconds = 0;
                break;
            case "quit":
                // quit returns before any frame and leaves Engine.Quit untouched; Program stops
                // reading after this command.
                return "bye";
            case "wait":
                // Invariant culture makes "0.5" parse the same on every locale. Negative or
                // unparsable values are rejected, and "wait 0" renders without stepping.
                if (!float.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds) || seconds < 0)
                    return "usage: wait SECONDS";
                break;
            case "click":
                msg = Click(rest);
                break;
            case "tap":
                msg = Tap(w);
                break;
            case "type":
                msg = Type(w);
                break;
            case "key":
                KeyCode key;
                // Parsing ignores case, so "key escape" matches KeyCode.Escape; Enum.TryParse also
                // accepts numeric text.
                if (!Enum.TryParse(rest, true, out key))
                    return "unknown key: " + rest;
                Engine.PressKey(key);
                break;
            default:
                return "unknown command: " + w[0] +
                    " (show, click NAME, tap [p3] N, type NAME TEXT, key K, wait S, quit)";
        }
        // The step count is rounded, so 1.5 s at 1/30 s per frame gives 45 frames.
        Frames((int)Math.Round(seconds / Dt));
        // Any message from click, tap or type is printed above the screen.
        return (msg == null ? "" : msg + "\n") + Screen();
    }

    /// <summary>
    /// Steps up to n frames and stops early once the engine reports quit. The seen set deduplicates
    /// exceptions by type name plus message within one call, so a script that throws every frame is
    /// logged once per command.
    /// </summary>
    static void Frames(int n)
    {
        HashSet<string> seen = new HashSet<string>();
        for (int i = 0; i < n && !Engine.Quit; i++)
        {
            // The roots are snapshotted before the frame. A root that compares equal to null
            // afterwards shows that a scene load replaced it during this frame.
            List<GameObject> roots = new List<GameObject>(Engine.Roots);
            try
            {
                Engine.Frame(Dt);
            }
            catch (Exception e)
            {
                // Unity logs a script's exception and goes on with the next frame.
                if (seen.Add(e.GetType().Name + e.Message))
                    Console.Error.WriteLine("exception in frame: " + e);
            }
            // A scene loaded on the last frame is shown once its Start has run, as Unity draws it.
            if (i == n - 1 && n > 1 && roots.Exists(r => r == null))
                n++;
        }
    }

    /// <summary>
    /// Returns the first Button, in depth-first order, whose object has exactly this name and is
    /// active. A matching inactive button only changes the error text. A disabled button is
    /// reported without invoking it, and an exception from a listener is logged and returned as the
    /// message.
    /// </summary>
    static string Click(string name)
    {
        Button found = null, inactive = null;
        foreach (GameObject g in All())
        {
            Button b = g.GetComponent<Button>();
            if (b == null || g.name != name)
                continue;
            if (Active(g))
            {
                found = b;
                // The search stops at the first active match. `inactive` keeps the last inactive
                // match, which is used only for the message.
                break;
            }
            inactive = b;
        }
        if (found == null)
            return inactive == null ? "no button " + name : name + " is not there (not shown)";
        if (!found.interactable)
            return name + " is not interactable";
        try
        {
            // The listeners are invoked directly, with no pointer position involved.
            found.onClick.Invoke();
        }
        catch (Exception e)
        {
            Console.Error.WriteLine("exception in " + name + ": " + e);
            return "click " + name + ": " + e.GetType().Name + ": " + e.Message;
        }
        return null;
    }

    /// <summary>
    /// A bare "tap" touches the origin. "tap N" touches the N-th card (1-based) across MyHand 1
    /// then MyHand 2, and "tap p3 N" uses the P3Hand rows. With the rows as Scenes builds them, 6
    /// then 7 cards, "tap 7" is the first card of MyHand 2. The count includes cards whose renderer
    /// is off, which Screen's hand line leaves out.
    /// </summary>
    static string Tap(string[] w)
    {
        if (w.Length == 1)
        {
            // A tap on the screen, not on a card (the splash reads any touch).
            Engine.Touch(new Vector2(0, 0));
            return null;
        }
        // The partner rows are used only when a number follows "p3". "tap p3" alone tries to parse
        // "p3" as the number and returns the usage text.
        bool partner = w.Length > 2 && w[1] == "p3";
        int n;
        if (!int.TryParse(w[w.Length - 1], out n))
            return "usage: tap N | tap p3 N";
        List<Transform> cards = Row(partner ? "P3Hand" : "MyHand");
        if (n < 1 || n > cards.Count)
            return "no card " + n + " (" + cards.Count + " cards)";
        // The card's world position is used, with z dropped.
        Vector3 p = cards[n - 1].position;
        Engine.Touch(new Vector2(p.x, p.y));
        return null;
    }

    /// <summary>
    /// The text is every word after the name, rejoined with single spaces, so "type Name" alone
    /// sets an empty string. Only the first active field with that name is set.
    /// </summary>
    static string Type(string[] w)
    {
        if (w.Length < 2)
            return "usage: type NAME TEXT";
        string text = w.Length > 2 ? string.Join(" ", w, 2, w.Length - 2) : "";
        foreach (GameObject g in All())
        {
            InputField f = g.GetComponent<InputField>();
            if (f != null && g.name == w[1] && Active(g))
            {
                f.text = text;
                return null;
            }
        }
        return "no input field " + w[1];
    }

    /// <summary>
    /// Scene, coins, active texts and buttons, the human's hand (and partner rows when shown), the
    /// cards on the table.
    /// </summary>
    public static string Screen()
    {
        // Once the engine has quit, nothing else is rendered.
        if (Engine.Quit)
            return "(the game has quit)";
        StringBuilder sb = new StringBuilder();
        // PlayerPrefs.GetInt returns 0 when Total_Coins was never saved.
        sb.Append("== ").Append(Engine.SceneName).Append(" == coins ").Append(PlayerPrefs.GetInt("Total_Coins")).Append('\n');
        List<string> buttons = new List<string>();
        List<string> trump = new List<string>();
        // One depth-first pass prints texts and input fields in tree order. Buttons and trump
        // names are collected during the pass and printed after it.
        foreach (GameObject g in All())
        {
            if (!Active(g))
                continue;
            Text t = g.GetComponent<Text>();
            // Multi-line text is flattened: "a\nb" prints as "a / b".
            if (t != null && t.enabled && !string.IsNullOrWhiteSpace(t.text))
                sb.Append("  ").Append(g.name).Append(": ").Append(t.text.Trim().Replace("\n", " / ")).Append('\n');
            InputField f = g.GetComponent<InputField>();
            if (f != null)
                sb.Append("  ").Append(g.name).Append(": [").Append(f.text).Append("]\n");
            Button b = g.GetComponent<Button>();
            if (b != null)
                buttons.Add(b.interactable ? g.name : g.name + " [disabled]");
            Image img = g.GetComponent<Image>();
            // Only enabled images named "Rung X" count, and X is printed: "Rung Heart" gives
            // "Heart". "RungCard 1", "RungShow" and "RungAnimator 1" have no space after "Rung"
            // and are skipped.
            if (img != null && img.enabled && g.name.StartsWith("Rung "))
                trump.Add(g.name.Substring(5));
            // The fill amount prints with one or two decimals: 0.456 gives "0.46" and 1 gives
            // "1.0".
            if (img != null && g.name == "LevelProgress")
                sb.Append("  level progress: ").Append(img.fillAmount.ToString("0.0#", CultureInfo.InvariantCulture)).Append('\n');
        }
        if (trump.Count > 0)
            sb.Append("trump: ").Append(string.Join(", ", trump)).Append('\n');
        sb.Append("buttons: ").Append(buttons.Count == 0 ? "-" : string.Join(", ", buttons)).Append('\n');
        AppendCards(sb, "hand", Row("MyHand"), true);
        // The partner line appears only while P3Hand 1 and all of its ancestors are active.
        GameObject p3 = Find("P3Hand 1");
        if (p3 != null && Active(p3))
            AppendCards(sb, "partner", Row("P3Hand"), false);
        GameObject table = Find("Tabletop");
        if (table != null)
        {
            // Cards taken in a trick stay under Tabletop at the winner's side; only the ones in
            // the middle are on the table.
            List<Transform> onTable = new List<Transform>();
            foreach (Transform c in table.transform)
            {
                Vector3 p = c.position;
                // A child counts as on the table only if it is active and lies within 8 units of
                // (0.9, 2.8) on each axis. A card at (5, 4) counts; one at (12, 2.8) does not.
                if (Active(c.gameObject) && Math.Abs(p.x - 0.9f) < 8 && Math.Abs(p.y - 2.8f) < 8)
                    onTable.Add(c);
            }
            AppendCards(sb, "table", onTable, false);
        }
        // Each section ends in a newline, and only the last one is trimmed.
        return sb.ToString().TrimEnd('\n');
    }

    /// <summary>
    /// Each card prints as its sprite name, or "?" when it has none, with "*" added when its
    /// MyPlayer has enableCard set. onlyShown skips disabled renderers. An empty list prints
    /// nothing, except for the table, which prints "-".
    /// </summary>
    static void AppendCards(StringBuilder sb, string label, List<Transform> cards, bool onlyShown)
    {
        List<string> names = new List<string>();
        foreach (Transform c in cards)
        {
            SpriteRenderer r = c.GetComponent<SpriteRenderer>();
            if (r == null || (onlyShown && !r.enabled))
                continue;
            MyPlayer m = c.GetComponent<MyPlayer>();
            names.Add((r.sprite == null ? "?" : r.sprite.name) + (m != null && m.enableCard ? "*" : ""));
        }
        if (names.Count > 0 || label == "table")
            sb.Append(label).Append(": ").Append(names.Count == 0 ? "-" : string.Join(", ", names)).Append('\n');
    }

    /// <summary>The cards of rows PREFIX 1 then PREFIX 2, in order.</summary>
    static List<Transform> Row(string prefix)
    {
        // A row that is not found is skipped, and inactive children are still included.
        List<Transform> cards = new List<Transform>();
        for (int i = 1; i <= 2; i++)
        {
            GameObject row = Find(prefix + " " + i);
            if (row != null)
                foreach (Transform c in row.transform)
                    cards.Add(c);
        }
        return cards;
    }

    /// <summary>
    /// Names are not unique (the game scene has three BackToMenu buttons), so this returns the
    /// first match in depth-first order.
    /// </summary>
    static GameObject Find(string name)
    {
        foreach (GameObject g in All())
            if (g.name == name)
                return g;
        return null;
    }

    /// <summary>Every live object, active or not, depth first in sibling order.</summary>
    static List<GameObject> All()
    {
        // Roots that compare equal to null are skipped.
        List<GameObject> list = new List<GameObject>();
        foreach (GameObject root in Engine.Roots)
            if (root != null)
                Collect(root.transform, list);
        return list;
    }

    static void Collect(Transform t, List<GameObject> list)
    {
        // The parent comes before its children, and children follow in sibling order; inactive
        // objects are included.
        list.Add(t.gameObject);
        for (int i = 0; i < t.childCount; i++)
            Collect(t.GetChild(i), list);
    }

    static bool Active(GameObject g)
    {
        // Like activeInHierarchy, this is true only when the object and every ancestor are active
        // themselves.
        for (Transform t = g.transform; t != null; t = t.parent)
            if (!t.gameObject.activeSelf)
                return false;
        return true;
    }

    // The game's static fields, as they are when the program starts, so that every Start begins
    // as a fresh launch even when tests run several games in one process.
    static List<KeyValuePair<FieldInfo, object>> statics;

    /// <summary>
    /// The first call records every settable static field of the assembly that holds CardsLogic, as
    /// it stands at launch. Each later call writes those values back.
    /// </summary>
    static void ResetGameStatics()
    {
        if (statics == null)
        {
            statics = new List<KeyValuePair<FieldInfo, object>>();
            foreach (Type t in typeof(CardsLogic).Assembly.GetTypes())
            {
                // Open generic types are skipped because their statics cannot be read without type
                // arguments. Compiler-generated types, such as lambda closures whose names contain
                // "<", are skipped too.
                if (t.IsGenericTypeDefinition || t.Name.Contains("<") || t.IsDefined(typeof(CompilerGeneratedAttribute), false))
                    continue;
                foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (!f.IsLiteral && !f.IsInitOnly)
                        statics.Add(new KeyValuePair<FieldInfo, object>(f, Copy(f.GetValue(null))));
            }
            // On the first call the current values are the launch values, so there is nothing to
            // restore.
            return;
        }
        foreach (KeyValuePair<FieldInfo, object> s in statics)
            s.Key.SetValue(null, Copy(s.Value));
    }

    /// <summary>
    /// Arrays are copied one level deep, so an array of arrays shares its inner arrays; every other
    /// value is returned unchanged.
    /// </summary>
    static object Copy(object v)
    {
        Array a = v as Array;
        return a != null ? a.Clone() : v;
    }
}
