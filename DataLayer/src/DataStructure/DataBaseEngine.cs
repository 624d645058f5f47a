using DBreeze;

namespace DataLayer.DataStructure
{
    public static class DataBaseEngine
    {
        public static DBreezeEngine engine = null;
        /// <summary>
        /// Creates the engine only once, and fills an empty database from the data file; later
        /// calls keep the existing instance.
        /// </summary>
        public static void Start()
        {
            if(engine == null)
            {
                engine = new DBreezeEngine(DBreezeConfig.GetConfig());
                DataBaseLoader.Load(engine);
            }
        }
        /// <summary>
        /// Disposes the engine and clears the field, so a later Start opens a new engine.
        /// </summary>
        public static void Stop()
        {
            if(engine != null)
            {
                engine.Dispose();
                engine = null;
            }
        }
    }
}
