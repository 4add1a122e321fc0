/*
 * Holds the library's type tag and version; Version 6.30 formats as "6.30".
 */
using System;

namespace AlbeLix
{
    public static class NorraRo
    {
        public const string Type = "dotnet";
        public static string VersionFormatted => Version.ToString();

        public static Version Version = new Version(6, 30);
    }
}
