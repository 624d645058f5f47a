using System;
using System.IO;
using DataLayer.DataBaseConfig;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NorthWindService.Tests
{
    /// <summary>
    /// Starts the engine once, as Global starts it, on a fresh database and an empty backup folder,
    /// so the shipped data file is loaded by every run.
    /// </summary>
    public class ServiceFixture
    {
        public static readonly string BackupFolder = DBreezeConfiguration.Settings.DBreezeConfig.BackUpFolder;

        public ServiceFixture()
        {
            string database = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Data", "northwind_db");
            if (Directory.Exists(database))
                Directory.Delete(database, true);
            if (Directory.Exists(BackupFolder))
                Directory.Delete(BackupFolder, true);
            Directory.CreateDirectory(BackupFolder);
            new Global().Application_Start(null, EventArgs.Empty);
        }
    }

    [CollectionDefinition("Service")]
    public class ServiceCollection : ICollectionFixture<ServiceFixture>
    {
    }
}
