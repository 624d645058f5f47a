using System;
using DataLayer.DataStructure;

namespace NorthWindService {
    /// <summary>
    /// Opens the database engine when the application starts and closes it when the application
    /// ends.
    /// </summary>
    public class Global : System.Web.HttpApplication {

        public void Application_Start(object sender, EventArgs e) {
            DataBaseEngine.Start();
        }

        public void Application_End(object sender, EventArgs e) {
            DataBaseEngine.Stop();
        }
    }
}
