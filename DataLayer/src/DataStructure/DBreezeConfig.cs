/*
 * Builds the DBreeze engine configuration from the configuration section and validates it first.
 * The database folder is required and is placed under the application's base directory. When
 * backups are on, the backup folder must be set and must already exist, and the interval is read
 * from the section. A missing or invalid setting raises a plain Exception.
 */
using System;
using DataLayer.DataBaseConfig;

namespace DataLayer.DataStructure
{
    internal static class DBreezeConfig
    {
        public static DBreeze.DBreezeConfiguration GetConfig()
        {
            string dataBaseFolder = "";
            if (string.IsNullOrEmpty(DBreezeConfiguration.Settings.DBreezeConfig.DataBaseFolder))
                throw new Exception("Database folder not set.");
            else
                dataBaseFolder = System.AppDomain.CurrentDomain.BaseDirectory + DBreezeConfiguration.Settings.DBreezeConfig.DataBaseFolder;

            string backupFolder = "";
            int backupinterval = 60;
            if(DBreezeConfiguration.Settings.DBreezeConfig.UseBackUp)
            {
                if(string.IsNullOrEmpty(DBreezeConfiguration.Settings.DBreezeConfig.BackUpFolder))
                throw new Exception("Backup folder is not set.");
                
                // Unlike the database folder, the backup folder is used exactly as configured and
                // is not joined to the base directory.
                backupFolder = DBreezeConfiguration.Settings.DBreezeConfig.BackUpFolder;
                if (!System.IO.Directory.Exists(backupFolder))
                throw new Exception("Backup folder provided does not exists.");
                
                // Convert.ToInt32 turns a missing attribute (null) into 0 and throws
                // FormatException on non-numeric text.
                backupinterval = Convert.ToInt32(DBreezeConfiguration.Settings.DBreezeConfig.BackUpInterval);

            }

            DBreeze.DBreezeConfiguration config = new DBreeze.DBreezeConfiguration();
            // A Backup object is always assigned; when backups are off it keeps its default
            // values.
            DBreeze.Storage.Backup backupSettings = new DBreeze.Storage.Backup();
            if(DBreezeConfiguration.Settings.DBreezeConfig.UseBackUp)
            {
                backupSettings.BackupFolderName = backupFolder;
                backupSettings.IncrementalBackupFileIntervalMin = Convert.ToUInt32(backupinterval);
            }
            config.Backup = backupSettings;
            config.DBreezeDataFolderName = dataBaseFolder;
            return config;
        }
    }
}
