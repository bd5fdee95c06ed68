// The game started as a player would: loads level 0 (the title), runs the frames and takes typed commands, one a line on
// standard input (see Host). Without any input it runs 10 s of frames and prints the screen.
using System;

public static class Program
{
    public static int Main(string[] args)
    {
        Host.Start();
        Console.Write(Host.PlatformShown());
        Host.ReportProblems(Console.Error);
        bool anyInput = false;
        string line;
        while (!Host.QuitRequested && (line = Console.ReadLine()) != null)
        {
            if (line.Trim().Length == 0) continue;
            anyInput = true;
            // Typed from a file or a pipe, each command is shown before what it prints, as a transcript.
            if (Console.IsInputRedirected) Console.WriteLine("> " + line.Trim());
            string output = Host.RunCommand(line);
            if (!string.IsNullOrEmpty(output)) Console.Write(output);
            Console.Write(Host.PlatformShown());
            Host.ReportProblems(Console.Error);
        }
        if (!anyInput)
        {
            Console.Write(Host.RunCommand("wait 10"));
            Console.Write(Host.PlatformShown());
            Console.Write(Host.RunCommand("screen"));
            Host.ReportProblems(Console.Error);
        }
        return 0;
    }
}
