using System;
using System.IO;
using System.Reactive.Disposables;
using System.Xml.Serialization;

namespace Brarovo.Front.Api.Coperto
{
    /// <summary>
    /// Holds the plugin config: read from its XML file in the front's data storage folder, replaced
    /// by <see cref="Save"/> when the cloud sends new settings.
    /// </summary>
    internal static class ConfigService
    {
        private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(Config));
        private static readonly object SyncObj = new object();
        private static volatile Config config = Config.CreateDefault();

        /// <summary> The current config, never null. </summary>
        public static Config Config => config;

        private static string FilePath => Path.Combine(PluginContext.Integration.GetDataStorageDirectoryPath(), Config.PluginName + ".config.xml");

        /// <summary> Loads the config from its file, or the default one when the file is missing or broken. </summary>
        public static IDisposable Initialize()
        {
            Config loaded = null;
            try
            {
                string path = FilePath;
                if (File.Exists(path))
                {
                    using (var stream = File.OpenRead(path))
                        loaded = (Config)Serializer.Deserialize(stream);
                }
                else
                    PluginContext.Log.Warn($"Config file “{path}” not found, default config is used.");
            }
            catch (Exception e)
            {
                PluginContext.Log.Error("Couldn't read config, default config is used.", e);
            }

            config = (loaded ?? Config.CreateDefault()).FillCache();
            return Disposable.Empty;
        }

        /// <summary> Writes the config to its file and makes it the current one. </summary>
        public static void Save(Config newConfig)
        {
            lock (SyncObj)
            {
                string path = FilePath;
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                using (var stream = File.Create(path))
                    Serializer.Serialize(stream, newConfig);
                config = newConfig.FillCache();
            }
            PluginContext.Log.Info("Config saved.");
        }
    }
}
