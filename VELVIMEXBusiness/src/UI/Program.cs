using System;
using System.Windows.Forms;
using System.Configuration;

namespace VELVIMEX.Business.UI
{
    static class VELVIMEXProgram
    {
        static int initialized = 0;
        static private String _password = null;

        static int demoExpDate = 20; //the allowed usage days.
        static String dateKey = "DATE_KEY_PLACEHOLDER"; //the encrytpion key to store the install date.
        static bool checkCrypto = false; // any file to be encrypted and decrypted.

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        /// 
        [STAThread]
        static void Main()
        {            
            Application.EnableVisualStyles();
            // UIDebugMode must exist in app settings, since Get returns null for a missing key.
            // Only the exact lowercase "true" enables debug mode.
            string strDebug = System.Configuration.ConfigurationManager.AppSettings.Get("UIDebugMode");
            bool blnDebug = false;
            if (strDebug.Equals("true"))
                blnDebug = true;
            initialized = 1;
            if (blnDebug)
            {
                string strRepDetails = System.Configuration.ConfigurationManager.AppSettings.Get("VELVIMEXRepositoryDatabase");
                // Debug mode skips logon and opens the repository named in
                // VELVIMEXRepositoryDatabase.
                Application.Run(new AMBeCartographyMain(strRepDetails));
            }
            else
            {
                VELVIMEXLogon objVELVIMEXLogon;
                // A password kept from the previous failed attempt prefills the retry. It is
                // cleared at once so it is passed only once.
                if (null != _password)
                {
                    objVELVIMEXLogon = new VELVIMEXLogon(_password);
                    _password = null;
                }
                else
                {
                    objVELVIMEXLogon = new VELVIMEXLogon();
                }

                objVELVIMEXLogon.ShowDialog();
                if (objVELVIMEXLogon._isLogon)
                {
                    Application.Run(new AMBeCartographyMain(objVELVIMEXLogon._ConnectionString));

                }
                else
                {
                    // A failed logon that was not cancelled calls Main again for a new logon;
                    // cancel ends the program.
                    if (!objVELVIMEXLogon._isCancel)
                    {
                        if (null != objVELVIMEXLogon._Password)
                        {
                            _password = objVELVIMEXLogon._Password;
                            Main();
                        }
                        else
                            Main();
                    }
                }
            }
        }

        /// <summary>
        /// On first run this stores now plus demoExpDate, encrypted, under VELVIMEXEngine and
        /// returns demoExpDate - 1 (19). Later runs return the whole days left, truncated (1.9
        /// gives 1), and negative once the date is past. The date is written with ToShortDateString
        /// and parsed with DateTime.Parse, so both must use the same culture.
        /// </summary>
        private static int IsValidDateKey()
        {
            string expireDays;
            DateTime days;
            TimeSpan ts;
            int leftDays;
            if (Application.UserAppDataRegistry.GetValue("VELVIMEXEngine") == null)
            {///first time install, create a key in registry and update expire days.

                DateTime a = DateTime.Now;
                a = a.Add(new TimeSpan(demoExpDate, 0, 0, 0));
                expireDays = a.ToShortDateString();
                Application.UserAppDataRegistry.SetValue("VELVIMEXEngine", VELVIMEXCrypto.Encrypt(expireDays, dateKey));

                return demoExpDate - 1;
            }
            else
            {
                expireDays = VELVIMEXCrypto.Decrpyt(Application.UserAppDataRegistry.GetValue("VELVIMEXEngine").ToString(), dateKey);
                days = DateTime.Parse(expireDays);

                ts = days.Subtract(DateTime.Now);
                leftDays = ts.Days;

                return leftDays;
            }
        }
    }
}
