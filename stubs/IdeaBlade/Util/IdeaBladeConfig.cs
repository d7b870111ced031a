// Stands in for IdeaBlade (DevForce classic) persistence: the configuration object of the persistence layer.
using System;
using System.Configuration;
using System.IO;

namespace IdeaBlade.Util
{
    /// <summary>
    /// Settings of the persistence layer. The data store file and the seed-data folder come from
    /// appSettings "DataStoreFile" and "SeedDataFolder" (relative paths are taken from the program's folder).
    /// </summary>
    public class IdeaBladeConfig
    {
        private static readonly IdeaBladeConfig _instance = new IdeaBladeConfig();

        public static IdeaBladeConfig Instance
        {
            get { return _instance; }
        }

        private IdeaBladeConfig()
        {
            DataStoreFile = FullPath(ConfigurationManager.AppSettings["DataStoreFile"], "DataStore.xml");
            SeedDataFolder = FullPath(ConfigurationManager.AppSettings["SeedDataFolder"], "Data");
        }

        /// <summary>The file the data store is loaded from on Connect and written to when a save commits.</summary>
        public string DataStoreFile { get; set; }

        /// <summary>The folder whose seed data fills a data store whose file is missing.</summary>
        public string SeedDataFolder { get; set; }

        private static string FullPath(string setting, string fallback)
        {
            string path = string.IsNullOrWhiteSpace(setting) ? fallback : Environment.ExpandEnvironmentVariables(setting);
            return Path.IsPathRooted(path) ? path : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
        }
    }
}
