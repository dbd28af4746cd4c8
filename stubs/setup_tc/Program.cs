/*
 * Stand-in for the self-extracting archive embedded as setup_tc, whose real payload (the product's
 * program files) this project does not have. Run with "e" it writes each embedded file into the
 * folder where the archive lies; "-y" overwrites files that are already there, without it they are
 * kept.
 */
using System;
using System.IO;
using System.Reflection;

static class Program
{
    static int Main(string[] args)
    {
        if (args.Length == 0 || args[0] != "e")
            return 1;

        bool overwrite = Array.IndexOf(args, "-y") > 0;
        Assembly archive = Assembly.GetExecutingAssembly();
        string folder = Path.GetDirectoryName(archive.Location);
        foreach (string name in archive.GetManifestResourceNames())
        {
            string target = Path.Combine(folder, name);
            if (File.Exists(target) && !overwrite)
                continue;

            using (Stream payload = archive.GetManifestResourceStream(name))
            using (FileStream file = new FileStream(target, FileMode.Create))
                payload.CopyTo(file);
        }
        return 0;
    }
}
