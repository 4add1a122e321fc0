/*
 * Example of the library: loads the settings at SETTINGS_FILE, or makes them when there is no file
 * yet, sets the language when one is given, saves them, and prints the library's type and version
 * and the settings.
 */
using System;
using AlbeLix;
using AlbeLix.Models;

namespace Example
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.WriteLine("Usage: Example.exe SETTINGS_FILE [LANGUAGE]");
                return 1;
            }

            var settings = BaseSettings.Load(args[0]) ?? new BaseSettings(args[0]);
            if (args.Length > 1)
                settings.Language = args[1];
            settings.Save();

            Console.WriteLine("Library: " + NorraRo.Type + " " + NorraRo.VersionFormatted);
            Console.WriteLine("Language: " + settings.Language);
            Console.WriteLine("Automatic updates: " + settings.IsAutomaticUpdateEnabled);
            return 0;
        }
    }
}
