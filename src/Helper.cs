/*
 * Names of the application, its files and its publisher, and a small text file writer, shared by
 * the installer's steps.
 */
using System;
using System.IO;

namespace setup
{
    public static class Helper
    {
        public static string getBaseApplicationName()
        {
            return "TC";
        }

        public static string getSetupApplicationName()
        {
            return getBaseApplicationName() + " Setup";
        }

        public static string getBaseExeName()
        {
            return getBaseApplicationName() + ".exe";
        }

        public static string getSetupExeName()
        {
            return "setup_tc.exe";
        }

        public static string getEraserExeName()
        {
            return "eraser_tc.exe";
        }

        public static string getUninstallExeName()
        {
            return "uninstall_tc.exe";
        }

        public static string getUninstallIniName()
        {
            return "uninstall_tc.ini";
        }

        public static string getPublisherName()
        {
            return "TC Publisher";
        }

        public static void writeToFile(string path, string text, Boolean append)
        {
            // Overwrites the file unless append is true.
            using (StreamWriter writer = new StreamWriter(path, append))
                writer.Write(text);
        }
    }
}
