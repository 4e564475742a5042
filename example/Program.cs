using System;
using UnityEngine;

/// <summary>
/// dotnet run --project example [-- --seed N] [--prefs FILE]; then one command a line on standard
/// input (show, click NAME, tap [p3] N, type NAME TEXT, key K, wait S, quit).
/// </summary>
public static class Program
{
    public static int Main(string[] args)
    {
        int seed = Environment.TickCount;
        string prefs = null;
        for (int i = 0; i < args.Length; i++)
        {
            if (args[i] == "--seed" && i + 1 < args.Length && int.TryParse(args[i + 1], out seed))
                i++;
            else if (args[i] == "--prefs" && i + 1 < args.Length)
                prefs = args[++i];
            else
            {
                Console.Error.WriteLine("usage: Example [--seed N] [--prefs FILE]");
                return 2;
            }
        }
        Host.Start(seed, prefs);
        string line;
        while (!Engine.Quit && (line = Console.ReadLine()) != null)
        {
            if (line.Trim().Length == 0)
                continue;
            Console.WriteLine("> " + line.Trim());
            Console.WriteLine(Host.Run(line));
            if (line.Trim() == "quit")
                break;
        }
        return 0;
    }
}
