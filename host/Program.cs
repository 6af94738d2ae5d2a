// The start: plays the engine's part for this game. It builds scene 0, then reads commands from
// standard input, one a line (see README.md), and runs the frames between them.
using System;
using System.Text;
using UnityEngine;

public static class Program
{
    public static int Main(string[] args)
    {
        Console.OutputEncoding = Encoding.UTF8;
        Commands.Start(Scenes.Menu, "playerprefs.txt");
        string line;
        while (!Application.isQuitting && (line = Console.ReadLine()) != null)
            Console.Write(Commands.Run(line));
        PlayerPrefs.Save();
        return 0;
    }
}
