using System;

/// <summary>Starts the game: one host event a line on standard input, until it ends or the game quits.</summary>
public static class Program
{
    public static void Main()
    {
        var host = new Host("game.prefs");
        string line;
        while (!host.Quit && (line = Console.ReadLine()) != null)
            host.Execute(line);
    }
}
