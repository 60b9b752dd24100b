/*
 * Runs the repository logon dialog: it reads an encrypted OLE DB connection string from the
 * application config, shows its server, database, authentication and user in the form, and lets
 * the user test a login, pick a new connection or build the repository database with osql. The
 * constructors load the saved string into the shared builder _csb, pass it through
 * CleanConnectionString, then call LoadConnectionInfo, which sets _UseWindowsAuth. The Login and
 * Create Repository handlers read that flag to decide whether to add the typed user name and
 * password to _csb before ValidateLogon and a test open. New Connection replaces _csb, refreshes
 * the fields and saves the string to config without its password. The public flags _isLogon and
 * _isCancel record the outcome, and the Deactivate handler also sets _isCancel when no action
 * button has been pressed.
 */
namespace VELVIMEX.Business.UI
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using System.Data.OleDb;
    using System.Text;
    using System.Windows.Forms;
    using System.Diagnostics;
    using System.Configuration;
    using System.Xml;
    using TelraVia.Business.Common;
    using TelraVia.Utility;

    /// <summary>
    /// This is login form class to VELVIMEX Profiler.
    /// </summary>
    internal partial class VELVIMEXLogon : Form
    {
        #region Fields

        private const string _conRegistryConnectionName = "VELVIMEXConnectionString";

        /// <summary>
        /// Becomes true only after Logon_Click opens and closes a test connection without an
        /// exception. Cancel, a missing saved connection and any failure during the test set it
        /// back to false.
        /// </summary>
        public bool _isLogon = false;
        /// <summary>
        /// Set by the Cancel button, and by VELVIMEXLogon_Deactivate when the form loses activation
        /// before any of Login, Create Repository or New Connection is pressed.
        /// </summary>
        public bool _isCancel = false;
        /// <summary>
        /// Current connection string. It is null when the config has no saved, non-empty setting.
        /// After a Login or Create Repository click with SQL Server authentication, it also holds
        /// the user id and password.
        /// </summary>
        public string _ConnectionString = null;
        /// <summary>
        /// Filled only when a string from the connection dialog carries a password. The password is
        /// kept here and removed from _csb, so the string saved to config has none.
        /// </summary>
        public string _Password = null;
        /// <summary>
        /// Once set by Login or Create Repository, this keeps the Deactivate handler from marking
        /// the dialog cancelled. Message boxes and osql windows shown later deactivate the form.
        /// </summary>
        private bool _isLogonButton = false;
        /// <summary>
        /// Set before the connection dialog opens, so the deactivation it causes is not taken as a
        /// cancel.
        /// </summary>
        private bool _isNewConnectionButton = false;
        private bool IsCreateRep = false;
        /// <summary>
        /// Set true only by LoadConnectionInfo, when Integrated Security reads SSPI or extended
        /// properties reads trusted_connection=yes. Set false on its SQL login branch. In every
        /// other case it keeps its previous value.
        /// </summary>
        private bool _UseWindowsAuth = false;
        /// <summary>
        /// Parsed form of the current connection, shared by every handler.
        /// DbConnectionStringBuilder matches keys without regard to case, so lookups for "provider"
        /// and "Provider" reach the same entry.
        /// </summary>
        private DbConnectionStringBuilder _csb = new DbConnectionStringBuilder(false);
        private string strSqlServerVersion = string.Empty;
        /// <summary>
        /// Last user id taken from the connection or the text box. The handlers compare it with the
        /// text box to decide whether to overwrite the "user id" key.
        /// </summary>
        private string _userName = "";
        #endregion Fields

        #region Methods

        /// <summary>
        /// Initializes a new instance of the VELVIMEXLogon class.
        /// </summary>
        public VELVIMEXLogon()
        {


            // Handles pending window messages before the form is built.
            Application.DoEvents();
            this.InitializeComponent();
            this.InitializeButtonControls();
            this.Deactivate += new EventHandler(VELVIMEXLogon_Deactivate);

            // A null result means nothing is saved. The fields then stay as the designer left
            // them, and Login shows a warning instead of connecting.
            this._ConnectionString = GetConnectionString();
            if (this._ConnectionString != null)
            {
                // The first assignment parses the saved text. The second replaces every key with
                // the cleaned string, which has any provider version suffix removed.
                _csb.ConnectionString = _ConnectionString;
                _csb.ConnectionString = CleanConnectionString(_csb.ConnectionString);
                this.LoadConnectionInfo();
            }

            // Convert.ToBoolean on a missing setting (null) gives false, so the Create Repository
            // button is hidden unless the setting is present and reads true. Text that is not a
            // boolean throws FormatException here.
            IsCreateRep = Convert.ToBoolean(ConfigurationManager.AppSettings.Get("IsCreateRepEnable"));

            if (!IsCreateRep)
            {
                this.newRepositoryButton.Visible = false;
            }
            else if (IsCreateRep)
            {
                this.newRepositoryButton.Visible = true;
            }


        }


        /// <summary>
        /// Same steps as the parameterless constructor, plus a prefilled password box. This
        /// constructor does not read IsCreateRepEnable, so the Create Repository button keeps its
        /// designer visibility.
        /// </summary>
        public VELVIMEXLogon(string password)
        {
            Application.DoEvents();
            this.InitializeComponent();
            this.InitializeButtonControls();
            this.Deactivate += new EventHandler(VELVIMEXLogon_Deactivate);

            this._ConnectionString = GetConnectionString();
            // The password is placed in the box before LoadConnectionInfo runs. On the Windows
            // authentication branch that method clears it again.
            textBoxPassword.Text = password;

            if (this._ConnectionString != null)
            {
                _csb.ConnectionString = _ConnectionString;
                _csb.ConnectionString = CleanConnectionString(_csb.ConnectionString);
                this.LoadConnectionInfo();
            }

        }

        /// <summary>
        /// This is Initial button controls. 
        /// </summary>
        private void InitializeButtonControls()
        {
            // Cancel and New Connection share Button_Click, which tells them apart by comparing
            // the sender with each button.
            this.NewButton.Click += new EventHandler(this.Button_Click);
            this.ConnectButton.Click += new EventHandler(this.Logon_Click);
            this.buttonCancel.Click += new EventHandler(this.Button_Click);
            this.newRepositoryButton.Click += new EventHandler(this.ButtonNewDB_Click);
        }


        /// <summary>
        /// This is initial Logon Form.
        /// </summary>
        private void LoadConnectionInfo()
        {
            // Copies the parts of _csb into the read-only boxes and sets the authentication mode.
            // For IBM DB2 provider names it shows a fixed information message instead of filling
            // the server field.
            try
            {
                if (_csb["provider"].ToString().ToUpper() == "IBMDADB2" || _csb["provider"].ToString().ToUpper() == "IBMDADB2.1")
                {
                    System.Windows.Forms.MessageBox.Show("GoTO www.product.example \n Email: community@product.example \n Call: 555-0100 \n For Details on Upgrading to Professional or Enterprise Versions",
                                "AMBPDM Information",
                                System.Windows.Forms.MessageBoxButtons.OK,
                                System.Windows.Forms.MessageBoxIcon.Information);
                }
                else if (_csb.ContainsKey("Data Source"))
                {
                    this.textBoxServerName.Text = _csb["Data Source"].ToString();
                }

                // The database box shows Initial Catalog. If that key is missing, it shows the
                // user id instead, except for a DB2 provider that has a Data Source.
                if (_csb.ContainsKey("Initial Catalog"))
                {
                    this.textBoxDataBaseName.Text = _csb["Initial Catalog"].ToString();
                }
                else
                {
                    if ((_csb["provider"].ToString().ToUpper() == "IBMDADB2" || _csb["provider"].ToString().ToUpper() == "IBMDADB2.1") && _csb.ContainsKey("Data Source"))
                    {
                        System.Windows.Forms.MessageBox.Show("GoTO www.product.example \n Email: community@product.example \n Call: 555-0100 \n For Details on Upgrading to Professional or Enterprise Versions",
                                "AMBPDM Information",
                                System.Windows.Forms.MessageBoxButtons.OK,
                                System.Windows.Forms.MessageBoxIcon.Information);
                    }
                    else
                    {
                        if (_csb.ContainsKey("user id"))
                        {
                            this.textBoxDataBaseName.Text = _csb["user id"].ToString();
                        }
                    }

                }


                // When both keys exist, extended properties is read second and wins. Example:
                // "Integrated Security=sspi" is upper-cased to "SSPI", which selects Windows
                // authentication. "Integrated Security=true" becomes "TRUE", matches nothing, and
                // leaves the controls and _UseWindowsAuth unchanged.
                if (_csb.ContainsKey("Integrated Security") || _csb.ContainsKey("extended properties"))
                {

                    string extendedPropDetails = null;

                    if (_csb.ContainsKey("Integrated Security"))
                        extendedPropDetails = _csb["Integrated Security"].ToString().ToUpper();

                    if (_csb.ContainsKey("extended properties"))
                        extendedPropDetails = _csb["extended properties"].ToString().ToLower();

                    if (extendedPropDetails == "SSPI" || extendedPropDetails == "trusted_connection=yes")
                    {
                        // The credential controls are disabled and emptied, so a password from the
                        // constructor is discarded.
                        this.textBoxAuth.Text = "Windows Authentication";
                        this.labelUserName.Enabled = false;
                        this.labelPassword.Enabled = false;
                        this.textBoxUserName.Enabled = false;
                        this.textBoxPassword.Enabled = false;
                        this.textBoxUserName.Text = "";
                        this.textBoxPassword.Text = "";
                        this._UseWindowsAuth = true;
                    }
                }
                else
                {

                    // The mode text "SQL Server Authentication" is set only when the user id is
                    // non-empty, the provider is not DB2 and Initial Catalog exists. Other cases
                    // show the information message.
                    if (_csb.ContainsKey("user id") && !_csb["user id"].ToString().Equals(""))
                    {
                        if (_csb["provider"].ToString().ToUpper() == "DB2OLEDB" || _csb["provider"].ToString().ToUpper() == "IBMDADB2" || _csb["provider"].ToString().ToUpper() == "IBMDADB2.1")
                        {
                            System.Windows.Forms.MessageBox.Show("GoTO www.product.example \n Email: community@product.example \n Call: 555-0100 \n For Details on Upgrading to Professional or Enterprise Versions",
                                "AMBPDM Information",
                                System.Windows.Forms.MessageBoxButtons.OK,
                                System.Windows.Forms.MessageBoxIcon.Information);
                        }
                        else
                        {
                            if (_csb.ContainsKey("Initial Catalog"))
                            {
                                this.textBoxAuth.Text = "SQL Server Authentication";
                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show("GoTO www.product.example \n Email: community@product.example \n Call: 555-0100 \n For Details on Upgrading to Professional or Enterprise Versions",
                                    "AMBPDM Information",
                                    System.Windows.Forms.MessageBoxButtons.OK,
                                    System.Windows.Forms.MessageBoxIcon.Information);
                            }
                        }
                    }
                    // These steps run whether or not the checks above passed, so any connection
                    // without an integrated-security key is treated as a SQL login.
                    this.labelUserName.Enabled = true;
                    this.labelPassword.Enabled = true;
                    this.textBoxUserName.Enabled = true;
                    this.textBoxPassword.Enabled = true;
                    this._UseWindowsAuth = false;


                    // The user id is stored in _userName as well as the box, so the click handlers
                    // can tell whether the user edited it.
                    if (_csb.ContainsKey("user id"))
                    {
                        this._userName = _csb["user id"].ToString();
                        this.textBoxUserName.Text = _userName;
                    }

                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// This is Clean ConnectionString that is 
        /// build by ConnectionStringBuilder.cs class
        /// </summary>
        /// <param name="commonConnectionString">
        /// commonConnectionString value get from 
        /// ConnectionStringBuilder.cs class.
        /// </param>
        /// <returns>
        /// string
        /// </returns>
        private string CleanConnectionString(string commonConnectionString)
        {
            // A new builder with default rules parses the string. The provider value is cut at its
            // first dot unless it is one of the two Oracle names. Examples: "SQLOLEDB.1" becomes
            // "SQLOLEDB", "SQLNCLI10.1" becomes "SQLNCLI10", "IBMDADB2.1" becomes "IBMDADB2" and
            // "OraOLEDB.Oracle.1" is unchanged.
            DbConnectionStringBuilder dbcsCleanTemp = new DbConnectionStringBuilder();
            dbcsCleanTemp.ConnectionString = commonConnectionString;


            if (dbcsCleanTemp.ContainsKey("provider"))
            {
                string providerValue = dbcsCleanTemp["provider"].ToString();

                if (providerValue != "OraOLEDB.Oracle.1" && providerValue != "OraOLEDB.Oracle")
                {
                    if (providerValue.Contains("."))
                    {
                        int indexValue = providerValue.IndexOf(".");
                        providerValue = providerValue.Remove(indexValue);
                        dbcsCleanTemp["provider"] = providerValue;
                    }
                }
            }

            // ToString rebuilds the string from the builder's keys, so the result is in the
            // builder's own format rather than the caller's exact text.
            return dbcsCleanTemp.ToString();
        }

        /// <summary>
        /// Gets connection string from VELVIMEX Profiler config file.
        /// </summary>
        /// <returns>String</returns>
        private string GetConnectionString()
        {
            try
            {
                string strConnectionStringValue = null;

                // A missing or empty setting returns null. Callers treat null as "no saved
                // connection". The file is read anew, as SetConnectionString may have rewritten it
                // since the application's settings were loaded (Mono never reloads them).
                KeyValueConfigurationElement setting = ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap { ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile }, ConfigurationUserLevel.None).AppSettings.Settings["VELVIMEXRepositoryDatabase"];
                // An empty value is treated like a missing one, so callers get null instead of an
                // attempt to decrypt nothing.
                if (setting != null && setting.Value != "")
                {
                    // The stored value is encrypted by SetConnectionString through the same class.
                    strConnectionStringValue = VelvimexRepository.Decrypt(setting.Value);
                }

                return strConnectionStringValue;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// This is set ConnectionString values in VELVIMEX Profiler.exe.config file.
        /// </summary>
        /// <param name="connString">ConnectionString value</param>
        private void SetConnectionString(string connString)
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                // Reads the config file by a fixed name in the startup folder, not the running
                // domain's config path.
                xmlDoc.Load(Application.StartupPath + "/BrariTix.exe.config");

                XmlNode root = xmlDoc.SelectSingleNode("configuration/appSettings");
                // Only the appSettings entry with key VELVIMEXRepositoryDatabase is replaced. If no
                // such entry exists, nothing is added and the file is saved unchanged.
                foreach (XmlNode node in root)
                {
                    // A node without a key attribute, such as a comment, gives a null key and is
                    // skipped.
                    string strKey = (node.Attributes != null && node.Attributes["key"] != null) ? node.Attributes["key"].Value : null;
                    if (strKey != null)
                    {
                        switch (strKey)
                        {
                            case "VELVIMEXRepositoryDatabase":
                                // Only the value attribute is replaced, with the encrypted text.
                                // The key and any other attributes stay as they were.
                                node.Attributes["value"].Value = VelvimexRepository.Encrypt(connString);
                                break;
                        }
                    }
                }
                // The same document is written to both paths. GetConnectionString reads the second
                // path, so the next call sees the new value.
                xmlDoc.Save(Application.StartupPath + "/BrariTix.exe.config");
                xmlDoc.Save(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// This is Login button event.
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">Event Args</param>
        private void Logon_Click(object sender, EventArgs e)
        {
            try
            {
                // The finally block restores the cursor, including after the early return below.
                this.Cursor = Cursors.WaitCursor;

                // Set first, so that message boxes shown by this handler, which deactivate the
                // form, do not mark the dialog cancelled.
                this._isLogonButton = true;

                string provider = Convert.ToString(_csb["Provider"]);
                // For SQL Server OLE DB providers, a missing Initial Catalog ends the click
                // silently and leaves _isLogon unchanged.
                if (provider.Equals("SQLOLEDB.1") || provider.Equals("SQLOLEDB") || provider.Equals("SQLNCLI.1") || provider.Equals("SQLNCLI") || provider.Equals("SQLNCLI10.1"))
                {
                    if (!_csb.ContainsKey("Initial Catalog"))
                    {
                        return;
                    }
                }

                if (this._ConnectionString != null)
                {
                    if (!this._UseWindowsAuth)
                    {
                        if (!_csb.ContainsKey("user id"))
                        {
                            // The user id key is added when absent. When present, it is
                            // overwritten only if the text box differs from _userName.
                            _csb.Add("user id", textBoxUserName.Text);
                        }
                        else
                        {
                            if (!_userName.Equals(textBoxUserName.Text))
                            {
                                _csb["user id"] = textBoxUserName.Text;
                                _userName = textBoxUserName.Text;
                            }
                        }
                        _csb.Add("password", textBoxPassword.Text);
                        // The cleaned string, now carrying the credentials, is the one opened
                        // below and kept in _ConnectionString.
                        this._ConnectionString = CleanConnectionString(_csb.ConnectionString);

                    }

                    // ValidateLogon shows its own warning and returns false, which leaves _isLogon
                    // unchanged.
                    if (this.ValidateLogon())
                    {
                        // The connection is opened and closed at once only to prove the settings
                        // work. A failure in Open jumps to the catch, which shows the provider's
                        // message and sets _isLogon false.
                        OleDbConnection conn = new OleDbConnection(this._ConnectionString);
                        conn.Open();
                        conn.Close();
                        this._isLogon = true;
                    }
                }
                else
                {
                    this._isLogon = false;
                    MessageBox.Show("Please create connection to VELVIMEX Repository database.", "AMBeCartography Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                //Added for New Connection appearing behind the main screen.
                this.BringToFront();


            }
            catch (Exception ex)
            {
                this.BringToFront();
                this._isLogon = false;
                MessageBox.Show(ex.Message, "VELVIMEX eCartography", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                
            }

        }

        /// <summary>
        /// This is Cancel/New button event.
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">Event Args</param>
        private void Button_Click(object sender, EventArgs e)
        {
            try
            {
                if (sender.Equals(this.buttonCancel))
                {
                    // The flags are set before the form closes, so they reflect a cancel when they
                    // are read after the dialog ends.
                    this._isLogon = false;
                    this._isCancel = true;
                    this.Close();
                    this.Dispose();
                }
                else if (sender.Equals(this.NewButton))
                {
                    // Set before the connection dialog is shown, because opening it deactivates
                    // this form.
                    this._isNewConnectionButton = true;
                    ConnectionStringBuilder cnb = new ConnectionStringBuilder(this);
                    string strConnString = null;

                    if (this._ConnectionString != null)
                    {
                        // The current string seeds the dialog. With none saved, an empty string is
                        // passed.
                        strConnString = cnb.ShowConnectionDialog(this._ConnectionString);
                    }
                    else
                    {
                        strConnString = cnb.ShowConnectionDialog("");
                    }

                    // An empty result leaves the connection, the fields and the config unchanged.
                    if (strConnString.Length > 0)
                    {
                        this._ConnectionString = strConnString;
                        // The cleaned, builder-formatted string replaces the dialog's raw text in
                        // both _csb and _ConnectionString, so later comparisons see stripped
                        // provider names.
                        _csb.ConnectionString = CleanConnectionString(_ConnectionString);
                        this._ConnectionString = _csb.ConnectionString;
                        this.LoadConnectionInfo();

                        string ConnectionProvider = _csb["provider"].ToString().ToUpper();

                        // A SQL Server provider without Initial Catalog throws here. The catch
                        // logs it and shows a warning, and SetConnectionString is skipped. _csb
                        // and _ConnectionString already hold the new values.
                        if (ConnectionProvider.Equals("SQLOLEDB") || ConnectionProvider.Equals("SQLOLEDB.1") || ConnectionProvider.Equals("SQLNCLI") || ConnectionProvider.Equals("SQLNCLI.1") || ConnectionProvider.Equals("SQLNCLI10.1"))
                        {
                            if (!_csb.ContainsKey("Initial Catalog"))
                            {
                                throw new Exception("Provider not exists. (data source information not found)");
                            }

                        }

                        // The password is taken out before saving, so it is kept only in memory.
                        if (_csb.ContainsKey("password"))
                        {
                            this._Password = _csb["password"].ToString();
                            _csb.Remove("password");
                        }

                        // This writes the encrypted string both to BrariTix.exe.config in the
                        // startup folder and to the running domain's config file.
                        SetConnectionString(_csb.ConnectionString);
                    }
                }

            }
            catch (Exception ex)
            {
                VelvimexLogger.Log(ex.Message);
                MessageBox.Show("Provider doesn't exist. (data source information not found)",
                                       "AMBeCartography Error",
                                       MessageBoxButtons.OK,
                                       MessageBoxIcon.Warning);
            }

            //Added for New Connection appearing behind the main screen.
            this.BringToFront();
        }

        /// <summary>
        /// This is validate login information.
        /// </summary>
        /// <returns>Boolean</returns>
        private bool ValidateLogon()
        {
            // Problems are collected into one message. C# treats a null string in += as empty, so
            // the first problem found starts the text. Example: an empty Data Source and an empty
            // password under SQL authentication give "Please select data source. Please enter
            // password. ".
            string errMsg = null;
            if (!_csb.ContainsKey("Data Source"))
            {
                errMsg = "Please select data source.";
            }
            else
            {
                if (_csb["Data Source"].ToString().Length.Equals(0))
                {
                    errMsg = "Please select data source. ";
                }
            }

            // Credential checks apply only to SQL authentication. With Windows authentication,
            // only the data source is checked.
            if (!this._UseWindowsAuth)
            {
                if (!_csb.ContainsKey("user id"))
                {
                    errMsg += "Please enter user name. ";
                }
                else
                {
                    if (_csb["user id"].ToString().Length.Equals(0))
                    {
                        errMsg += "Please enter user name. ";
                    }
                }

                if (!_csb.ContainsKey("password"))
                {
                    errMsg += "Please enter password. ";
                }
                else
                {
                    if (_csb["password"].ToString().Length.Equals(0))
                    {
                        errMsg += "Please enter password. ";
                    }
                }
            }

            if (errMsg != null)
            {
                MessageBox.Show(errMsg, "AMBeCartography Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            return true;

        }

        /// <summary>
        /// This is create new VELVIMEX Repository Database button event.
        /// This creates new VELVIMEX repository database.
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">Event Args</param>
        private void ButtonNewDB_Click(object sender, EventArgs e)
        {

            // Answering No leaves the form and all flags unchanged.
            DialogResult newDBResult = MessageBox.Show("You are about to create a new VELVIMEX Repository.", "AMBeCartography", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (newDBResult == DialogResult.No)
            {
                return;
            }
            else
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    
                    // Shares the Login flag, so the message boxes and the osql run do not make
                    // Deactivate mark a cancel.
                    this._isLogonButton = true;

                    if (this._ConnectionString != null)
                    {
                        if (!this._UseWindowsAuth)
                        {


                            // Same credential merge as Logon_Click: add or update the user id, add
                            // the password, then rebuild and clean the string.
                            if (!_csb.ContainsKey("user id"))
                            {
                                _csb.Add("user id", textBoxUserName.Text);
                            }
                            else
                            {
                                if (!_userName.Equals(textBoxUserName.Text))
                                {
                                    _csb["user id"] = textBoxUserName.Text;
                                    _userName = textBoxUserName.Text;
                                }
                            }
                            _csb.Add("password", textBoxPassword.Text);
                            this._ConnectionString = CleanConnectionString(_csb.ConnectionString);
                        }

                        if (this.ValidateLogon())
                        {
                            // The open verifies the connection, and the version text is read
                            // before closing. GetValue returns an empty string if the query fails.
                            OleDbConnection conn = new OleDbConnection(this._ConnectionString);
                            conn.Open();
                            //Added following lines for GetValue Method.
                            strSqlServerVersion = GetValue(conn, "SELECT @@VERSION");
                            conn.Close();

                            if (this._ConnectionString != null)
                            {
                                string ConnectionProvider = Convert.ToString(_csb["Provider"]);
                                // All four buttons stay disabled while the script runs.
                                // RunSQLServerDatabaseScript waits for osql to exit on this
                                // thread.
                                buttonCancel.Enabled = false;
                                NewButton.Enabled = false;
                                ConnectButton.Enabled = false;
                                newRepositoryButton.Enabled = false;
                                // Every case, including the default, calls the same method, so any
                                // provider value runs the SQL Server script.
                                switch (ConnectionProvider)
                                {
                                    case "SQLOLEDB":
                                        RunSQLServerDatabaseScript();
                                        break;
                                    case "SQLNCLI":
                                        RunSQLServerDatabaseScript();
                                        break;
                                    case "SQLNCLI.1":
                                        RunSQLServerDatabaseScript();
                                        break;
                                    case "SQLNCLI10.1":
                                        RunSQLServerDatabaseScript();
                                        break;
                                    default:
                                        RunSQLServerDatabaseScript();
                                        break;
                                }
                                buttonCancel.Enabled = true;
                                NewButton.Enabled = true;
                                ConnectButton.Enabled = true;
                                newRepositoryButton.Enabled = true;
                            }
                        }
                    }
                    else
                    {
                        // No buttons were disabled on this path. Re-enabling them here only keeps
                        // their state consistent.
                        buttonCancel.Enabled = true;
                        NewButton.Enabled = true;
                        ConnectButton.Enabled = true;
                        newRepositoryButton.Enabled = true;
                        //Shows Waring message only when connection not available.
                        //Otherwise, sceript executes once and shows one error.
                        MessageBox.Show("Please create connection to VELVIMEX Repository database.", "AMBeCartography Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    //Added for New Connection appearing behind the main screen.
                    this.BringToFront();
                }


                catch (Exception)
                {
                    // Any failure in this handler, whether in Open, ValidateLogon or the script
                    // run, ends here. The buttons are restored and the same warning is shown.
                    buttonCancel.Enabled = true;
                    NewButton.Enabled = true;
                    ConnectButton.Enabled = true;
                    newRepositoryButton.Enabled = true;
                    MessageBox.Show("Please create connection to VELVIMEX Repository database.", "AMBeCartography Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// This is GetValue method for oledb connection.
        /// If Microsoft sql server 2005 - returns 2005 version.
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="sqlStatement"></param>
        /// <returns>
        /// String version value.
        /// Microsoft SQL Server 2005 - 9.00.1399.06 (Intel X86)
        /// Oct 14 2005 00:33:37
        /// Copyright (c) 1988-2005 Microsoft Corporation
        /// Express Edition on Windows NT 5.1 (Build 2600: Service Pack 2)
        /// </returns>
        private string GetValue(IDbConnection connection, string sqlStatement)
        {
            string returnValue = string.Empty;
            // CommandTimeout 0 means ADO.NET waits without limit.
            IDbCommand command = connection.CreateCommand();
            command.CommandType = CommandType.Text;
            command.CommandText = sqlStatement;
            command.CommandTimeout = 0;
            try
            {
                // ExecuteScalar returns the first column of the first row. A null result makes
                // ToString throw, and the catch turns that into an empty string, as it does for a
                // failed query.
                returnValue = command.ExecuteScalar().ToString();
            }
            catch (Exception)
            {
                returnValue = "";
            }
            return returnValue;
        }

        /// <summary>
        /// Quotes a value so that it is passed as a single command line argument.
        /// </summary>
        /// <param name="value">Argument value</param>
        /// <returns>Quoted argument</returns>
        private static string QuoteArgument(object value)
        {
            // Builds one argument that Windows command-line parsing splits back to the original
            // text. Backslashes before a quote are doubled, plus one to escape the quote. Trailing
            // backslashes are doubled before the closing quote. Other backslashes stay as they
            // are. Example: a\"b gives "a\\\"b", and C:\dir\ gives "C:\dir\\". A null value gives
            // "".
            string text = Convert.ToString(value);
            StringBuilder quoted = new StringBuilder("\"");
            int backslashes = 0;
            foreach (char c in text)
            {
                if (c == '\\')
                {
                    backslashes++;
                    continue;
                }
                quoted.Append('\\', c == '"' ? backslashes * 2 + 1 : backslashes);
                backslashes = 0;
                quoted.Append(c);
            }
            quoted.Append('\\', backslashes * 2);
            quoted.Append('"');
            return quoted.ToString();
        }

        /// <summary>
        /// This is get all DDL and DML scripts for new 
        /// database creating in SQL Server.
        /// </summary>
        private void RunSQLServerDatabaseScript()
        {
            try
            {
                string strOsqlPath = string.Empty;
                string strOsqlFileLocation = string.Empty;
                // Name of the script file to run, taken from appSettings.
                string strOsqlFile = ConfigurationManager.AppSettings.Get("VELVIMEXDatabaseSQLFileName");

                
                // SQL Server 2005 uses osql.exe from the startup folder. 2008 uses the OSQL2008
                // subfolder. Any other or empty version text leaves both paths empty, so the
                // program path becomes "\osql.exe" and the script path "\" plus the file name.
                if (this.strSqlServerVersion.Contains("Microsoft SQL Server 2005"))
                {
                    strOsqlFileLocation = Application.StartupPath;
                    strOsqlPath = Application.StartupPath;
                }
                
                if (this.strSqlServerVersion.Contains("Microsoft SQL Server 2008"))
                {
                    strOsqlFileLocation = Application.StartupPath;
                    strOsqlPath = Application.StartupPath + @"\OSQL2008";
                }

                // If the VELVIMEXDatabaseSQLFileName setting is missing, the file name part is
                // empty and the path ends in a separator.
                string strFilePath = strOsqlFileLocation + '\\' + strOsqlFile;

                string filename = "\"" + strFilePath + "\"";

                // arg starts as null. String concatenation treats it as empty, so the result
                // begins with the first option.
                string arg = null;
                if (!this._UseWindowsAuth)
                {
                    // osql options: -U and -P give the SQL login, -n drops line numbering, -S
                    // names the server, -E uses a trusted connection, -d selects the database and
                    // -i names the script file. Example with user u, password p, server srv and
                    // database db: -U "u" -P "p" -n -S "srv" -d "db" -i "path".
                    arg += " -U " + QuoteArgument(_csb["user id"]);
                    arg += " -P " + QuoteArgument(_csb["password"]);
                }
                arg += " -n -S " + QuoteArgument(_csb["Data Source"]);

                if (this._UseWindowsAuth)
                {
                    arg += " -E -d " + QuoteArgument(_csb["Initial Catalog"]);
                }
                else
                {
                    arg += " -d " + QuoteArgument(_csb["Initial Catalog"]);
                }

                // The script path is wrapped in plain quotes rather than passed through
                // QuoteArgument.
                arg += " -i " + '"' + strFilePath + '"';
                ProcessStartInfo psi = new ProcessStartInfo(strOsqlPath + '\\' + "osql.exe");
                psi.Arguments = arg;
                // UseShellExecute must be false for CreateNoWindow to take effect.
                psi.UseShellExecute = false;
                psi.WindowStyle = ProcessWindowStyle.Normal;
                VELVIMEXMessageForm msgForm = new VELVIMEXMessageForm();
                // Only the exact text "true" shows the console window. Any other value, or a
                // missing setting, hides it and shows msgForm while osql runs.
                if (ConfigurationManager.AppSettings.Get("ShowDOSWindow") == "true")
                {
                    psi.CreateNoWindow = false;                    
                }
                else
                {
                    psi.CreateNoWindow = true;
                    msgForm.Show();
                }
                try
                {
                    
                    Process process = Process.Start(psi);                 
                    psi.WindowStyle = ProcessWindowStyle.Minimized;
                    
                    msgForm.BringToFront();
                    msgForm.Focus();
                    msgForm.Refresh();
                    // Blocks the UI thread until osql exits. The exit code is not read.
                    process.WaitForExit();
                    
                    msgForm.Focus();
                    process.Dispose();
                    // The message form is closed only after osql has exited.
                    msgForm.Close();                   
                    
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// This is velvimexLogon form's Deactive event
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">Event Args</param>
        void VELVIMEXLogon_Deactivate(object sender, EventArgs e)
        {
            // Marks a cancel when the form loses activation before any action button, for example
            // when the user switches to another window. Once either flag is set, it stays set for
            // the form's life, so later deactivation is ignored.
            if (!this._isNewConnectionButton && !this._isLogonButton)
            {
                this._isCancel = true;
            }
        }

        #endregion Methods
    }
}
