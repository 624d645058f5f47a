/*
 * Maps the "dbreezedbconfig" section of the application configuration file onto typed properties:
 * a name attribute and a nested "dbreezeconfig" element with the backup switch, backup folder,
 * database folder and backup interval. The section is read once into a static field the first time
 * the type is used, and Settings returns that field.
 */
namespace DataLayer.DataBaseConfig
{
    using System.Configuration;

    public class DBreezeConfiguration : ConfigurationSection
    {
       
        /// <summary>
        /// GetSection returns null when the section is absent, so Settings is then null and callers
        /// fail when they read from it.
        /// </summary>
        private static DBreezeConfiguration _dbreezeConfiguration = (DBreezeConfiguration)ConfigurationManager.GetSection("dbreezedbconfig");
        
        public static DBreezeConfiguration Settings 
        {
            get
            {
                return _dbreezeConfiguration;
            }
        }
       
        #region Properties
        
        [ConfigurationProperty("name")]
        public string Name
        {
            get { return (string)this["name"]; }
        }

        [ConfigurationProperty("dbreezeconfig")]
        public DBreezeElement DBreezeConfig
        {
            get
            {
                return (DBreezeElement)this["dbreezeconfig"];
            }
        }

        #endregion Properties
    }

    public class DBreezeElement : ConfigurationElement
    {
        /// <summary>
        /// Required, so loading the section fails when the attribute is missing.
        /// </summary>
        [ConfigurationProperty("usebackup", IsRequired=true)]
        public bool UseBackUp
        {
            get { return (bool)this["usebackup"]; }
        }

        [ConfigurationProperty("backupfolder", IsRequired = false)]
        public string BackUpFolder
        {
            get
            {
                return (string)this["backupfolder"];
            }
        }
        [ConfigurationProperty("databasefolder", IsRequired = true)]
        public string DataBaseFolder
        {
            get
            {
                return (string)this["databasefolder"];
            }
        }

        /// <summary>
        /// Held as text; DBreezeConfig converts it to a whole number of minutes.
        /// </summary>
        [ConfigurationProperty("backupinterval", IsRequired = false)]
        public string BackUpInterval
        {
            get
            {
                return (string)this["backupinterval"];
            }
        }
    }
      
}
