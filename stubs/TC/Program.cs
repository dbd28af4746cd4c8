/*
 * Stand-in for the installed program, which this project does not have: each start appends a line
 * with the time and the arguments to a .log file of the same name beside the executable, so that
 * the flags the installer passes can be seen.
 */
using System;
using System.IO;
using System.Reflection;

static class Program
{
    static void Main(string[] args)
    {
        string log = Path.ChangeExtension(Assembly.GetExecutingAssembly().Location, ".log");
        File.AppendAllText(log, DateTime.Now.ToString("s") + " [" + string.Join(" ", args) + "]" + Environment.NewLine);
    }
}
