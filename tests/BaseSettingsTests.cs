/*
 * Settings saved as JSON come back through Load and Load<T>, with a derived class's own values,
 * and a loaded instance saves to the file it came from.
 */
using System;
using System.IO;
using AlbeLix.Models;
using Xunit;

namespace AlbeLix.Tests
{
    /// <summary>
    /// Saves a derived settings class to a temporary file, reads it back through both Load
    /// overloads, and resaves the loaded instance; a missing file gives null.
    /// </summary>
    public class BaseSettingsTests
    {
        /// <summary>
        /// Theme lets the test tell whether Load&lt;T&gt; restores a derived class's own property
        /// and not only the BaseSettings ones.
        /// </summary>
        public class ThemeSettings : BaseSettings
        {
            public ThemeSettings()
            {
            }

            public ThemeSettings(string path) : base(path)
            {
            }

            public string Theme { get; set; }
        }

        private static string NewPath()
        {
            // A new GUID in the name gives each call a file that does not exist yet.
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json");
        }

        [Fact]
        public void DerivedSettingsLoadBackAndSaveToTheSameFile()
        {
            var path = NewPath();
            try
            {
                new ThemeSettings(path) { Theme = "Dark", Language = "de", IsAutomaticUpdateEnabled = false }.Save();

                var loaded = BaseSettings.Load<ThemeSettings>(path);
                Assert.Equal("Dark", loaded.Theme);
                Assert.Equal("de", loaded.Language);
                Assert.False(loaded.IsAutomaticUpdateEnabled);
                // The untyped Load reads the same file as BaseSettings, so the shared Language
                // still comes back.
                Assert.Equal("de", BaseSettings.Load(path).Language);

                loaded.Theme = "Light";
                // No path is passed, so this checks that a loaded instance saves to the file it
                // was read from.
                loaded.Save();
                Assert.Equal("Light", BaseSettings.Load<ThemeSettings>(path).Theme);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void LoadOfAMissingFileReturnsNull()
        {
            Assert.Null(BaseSettings.Load(NewPath()));
            Assert.Null(BaseSettings.Load<ThemeSettings>(NewPath()));
        }
    }
}
