using System;
using UnityEngine;

/// <summary>
/// `dotnet run --project host -- [Scene]` starts the named scene (default Main), then reads one
/// command a line: `click Type.Method`, `wait SECONDS`, `show`. It ends at the end of input or on
/// Application.Quit, saving PlayerPrefs to the file named by PLAYERPREFS_FILE (default
/// playerprefs.txt in the working folder), from which the next start reads them again.
/// </summary>
public static class Program
{
    public static int Main(string[] args)
    {
        PlayerPrefs.File = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt";
        PlayerPrefs.Load();
        Scenes.Register();
        Engine.LoadScene(args.Length > 0 ? args[0] : "Main");
        string line;
        while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
            Player.Execute(line, Console.Out);
        PlayerPrefs.Save();
        return 0;
    }
}
