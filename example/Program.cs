// The host example: starts the game at build index 0 and reads one command a line from
// standard input until "quit" or the end of input (commands: see Host.Run).
using System;

public static class Program
{
    public static void Main()
    {
        Host.Start(0);
        string line;
        while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            Console.Write(Host.Run(line));
        }
    }
}
