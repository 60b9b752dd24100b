using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using TelraVia.Business.Common;

namespace VelroNo
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Run on its own, VelroNo has no repository, yet Login and BI keep their test flag
            // (txtConnSucc) on the repository instance: start it over an empty, unopened connection.
            VelvimexRepository.Initialize(new SqlConnection());
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Login());
        }
    }
}
