using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine and the game keep their state in statics: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Short ways into the running game for the tests.</summary>
static class G
{
    public static CardsLogic CL { get { return CardsLogic.cardlogic; } }
    public static GamePlay GP { get { return GamePlay.gameplayinstance; } }
    public static SaveForNextHand Save { get { return GameObject.Find("NeverDestroy").GetComponent<SaveForNextHand>(); } }
    public static bool Muted { get { return GameObject.Find("Main Camera").GetComponent<AudioSource>().mute; } }

    /// <summary>Runs the host commands in turn and returns the last screen.</summary>
    public static string Run(params string[] commands)
    {
        string screen = Host.Screen();
        foreach (string c in commands)
            screen = Host.Run(c);
        return screen;
    }

    /// <summary>Opens a game of the mode from the menu and runs the commands, 3 s apart.</summary>
    public static string Game(int mode, params string[] commands)
    {
        Run("wait 3", "click Mode " + mode, "wait 1.5");
        foreach (string c in commands)
            Run(c, "wait 1.5");
        return Host.Screen();
    }

    /// <summary>Presses a shown button as the host does, without running frames after it.</summary>
    public static void Press(string name)
    {
        GameObject.Find(name).GetComponent<Button>().onClick.Invoke();
    }

    public static bool Shown(string name) { return GameObject.Find(name) != null; }

    public static object Call(object o, string method, params object[] args)
    {
        return o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(o, args);
    }

    /// <summary>The cards of a screen line ("hand", "partner", "table").</summary>
    public static string[] Cards(string screen, string label)
    {
        string line = screen.Split('\n').FirstOrDefault(l => l.StartsWith(label + ": "));
        return line == null || line.EndsWith(": -") ? new string[0] : line.Substring(label.Length + 2).Split(", ");
    }

    public static bool Ended() { return CL.GameEnd.activeSelf || CL.GameEndPair.activeSelf; }

    /// <summary>
    /// Plays the hand to its end as a player: taps the first playable (*) card of the human's
    /// row, or of the partner's, else waits. `turn` sees each such turn before the tap.
    /// </summary>
    public static void Play(Action<Player> turn = null)
    {
        for (int k = 0; k < 300 && !Ended(); k++)
        {
            string s = Host.Screen();
            int n = Array.FindIndex(Cards(s, "hand"), c => c.EndsWith("*")) + 1;
            int m = Array.FindIndex(Cards(s, "partner"), c => c.EndsWith("*")) + 1;
            if (turn != null && n + m > 0)
                turn(n > 0 ? CL.p1 : CL.p3);
            Host.Run(n > 0 ? "tap " + n : m > 0 ? "tap p3 " + m : "wait 1");
        }
        Assert.True(Ended(), "the hand did not end:\n" + Host.Screen());
    }

    // ---- cards: deck index = block × 13 + number − 1, blocks Club, Diamond, Heart, Spades (suit codes 1-4)

    static readonly string[] Suits = { "Club", "Diamond", "Heart", "Spades" };

    public static string Name(Card c) { return Suits[c.index / 13] + " " + (c.index % 13 + 1); }

    public static Card Parse(string name)
    {
        string[] w = name.TrimEnd('*').Split(' ');
        int n = int.Parse(w[1]), suit = Array.IndexOf(Suits, w[0]) + 1;
        return new Card(suit, n, true, (suit - 1) * 13 + n - 1);
    }

    /// <summary>Same suit and higher, or a trump on another suit.</summary>
    public static bool Beats(Card c, Card best)
    {
        return c.suit == best.suit ? c.index > best.index : c.suit == CardsLogic.selectedRung;
    }

    public static List<Transform> Row(GameObject a, GameObject b)
    {
        List<Transform> cards = new List<Transform>();
        foreach (Transform t in a.transform) cards.Add(t);
        foreach (Transform t in b.transform) cards.Add(t);
        return cards;
    }

    static readonly int[] Order = { 1, 4, 3, 2 };   // seats in playing order

    /// <summary>
    /// Checks every trick of the ended hand from the cards left on Tabletop (in play order, each
    /// at its taker's side): the best card's seat took the four cards and led the next trick,
    /// and the seats' trick counts are what they took. `leader` led the first trick.
    /// </summary>
    public static void CheckTricks(int leader)
    {
        Transform table = GameObject.Find("Tabletop").transform;
        Assert.Equal(52, table.childCount);
        int[] took = new int[5];
        for (int t = 0; t < 13; t++)
        {
            int best = 0;
            Card[] trick = new Card[4];
            for (int i = 0; i < 4; i++)
            {
                trick[i] = Parse(table.GetChild(4 * t + i).GetComponent<SpriteRenderer>().sprite.name);
                if (i > 0 && Beats(trick[i], trick[best]))
                    best = i;
            }
            int winner = Order[(Array.IndexOf(Order, leader) + best) % 4];
            for (int i = 0; i < 4; i++)
            {
                Vector3 at = table.GetChild(4 * t + i).localPosition;
                int side = at.y < -10 ? 1 : at.y > 10 ? 3 : at.x > 10 ? 4 : at.x < -10 ? 2 : 0;
                Assert.True(winner == side, "trick " + (t + 1) + " went to seat " + side + ", its best card is seat " + winner + "'s");
            }
            took[winner]++;
            leader = winner;
        }
        Player[] p = { null, CL.p1, CL.p2, CL.p3, CL.p4 };
        if (SaveForNextHand.mood == 3)
        {
            Assert.Equal(took[1] + took[3], CL.p1.tricks_won);
            Assert.Equal(took[2] + took[4], CL.p2.tricks_won);
        }
        else
            for (int s = 1; s <= 4; s++)
                Assert.Equal(took[s], p[s].tricks_won);
    }
}
