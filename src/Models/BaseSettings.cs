/*
 * User settings (language, update switch, main window size, position and state) persisted as JSON
 * at a file path. An instance remembers its path so Save writes back where Load read from, and all
 * saves and loads in the process share one static lock, so none of them run concurrently.
 */
using System.IO;
using AlbeLix.Helper;
using AlbeLix.Interfaces;

namespace AlbeLix.Models
{
    public class BaseSettings : ISettings
    {
        protected string SettingsPath;
        protected static readonly object Lock = new object();

        public BaseSettings(string path)
        {
            this.SettingsPath = path;
        }

        /// <summary>
        /// Leaves SettingsPath null until Load sets it.
        /// </summary>
        public BaseSettings()
        {
        }

        public string Language { get; set; }

        public double Version { get; set; }

        public bool IsAutomaticUpdateEnabled { get; set; } = true;

        public double? MainWindowWidth { get; set; }
        public double? MainWindowHeight { get; set; }
        public double? MainWindowLeft { get; set; }
        public double? MainWindowTop { get; set; }
        public bool IsMainWindowMaximized { get; set; }

        public bool IsExpired { get; set; }

        public virtual void Save()
        {
            lock (Lock)
            {
                SerializationHelper.JsonSerializeToFile<BaseSettings>(this, this.SettingsPath);
            }
        }

        /// <summary>
        /// Returns null when the file does not exist; otherwise the deserialized settings with
        /// SettingsPath set to filePath so a later Save targets the same file.
        /// </summary>
        public static BaseSettings Load(string filePath)
        {
            lock (Lock)
            {
                if (File.Exists(filePath))
                {
                    var settings = SerializationHelper.JsonDeserializeFromFile<BaseSettings>(filePath);
                    if (settings != null)
                    {
                        settings.SettingsPath = filePath;
                    }
                    return settings;
                }

                return null;
            }
        }

        /// <summary>
        /// Same as Load, but returns an instance of the derived type T.
        /// </summary>
        public static T Load<T>(string filePath) where T : BaseSettings
        {
            lock (Lock)
            {
                if (File.Exists(filePath))
                {
                    var settings = SerializationHelper.JsonDeserializeFromFile<T>(filePath);
                    if (settings != null)
                    {
                        settings.SettingsPath = filePath;
                    }
                    return settings;
                }

                return null;
            }
        }
    }
}
