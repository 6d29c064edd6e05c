/*
 * Command-line demo: with at least three arguments it first writes the shortcut and prints whether
 * that worked, then always reads the shortcut back and prints its target, description and
 * arguments.
 */
using System;
using melvatix;

class Program
{
    static void Main(string[] args)
    {
        if (args.Length < 1)
        {
            Console.WriteLine("usage: example <shortcut> [<target> <description> [delete]]");
            return;
        }
        if (args.Length >= 3)
        {
            // Only an exact fourth argument "delete" turns on deletion; any other value is
            // ignored.
            bool bDeleteExisting = args.Length >= 4 && args[3] == "delete";
            Console.WriteLine(cHelperFunctions.CreateShortcut(args[1], args[0], args[2], bDeleteExisting));
        }
        string sDesc;
        string sArguments;
        Console.WriteLine(cHelperFunctions.GetShortcutpath(args[0], out sDesc, out sArguments));
        Console.WriteLine(sDesc);
        Console.WriteLine(sArguments);
    }
}
