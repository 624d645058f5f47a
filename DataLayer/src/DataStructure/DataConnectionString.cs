/*
 * Builds file paths for two database stores under App_Data in the application's base directory,
 * joined by plain concatenation.
 */
using System;

namespace DataLayer.DataStructure
{
    internal static class DataConnectionString
    {
        public static string ConnectionString
        {
            get 
            {
                return (System.AppDomain.CurrentDomain.BaseDirectory + @"App_Data\northwind.stsdb4");
            }
        }
        public static string DBreezeConnectionString
        {
            get
            {
                return (System.AppDomain.CurrentDomain.BaseDirectory + @"App_Data\northwind_db");
            }
        }
    }
}
