/*
 * Windows Forms dialog that gathers data-source settings on two tabs and passes them to BI. Next
 * (btn_Click) fills the database-type list for the chosen provider and opens the Connection tab.
 * There, EnableDisable shows, hides and moves fields for the chosen type and clears earlier
 * entries. Loading databases, Test Connection and OK copy the entries into BI fields, set code
 * strings such as BI.conntype by type and provider, and call BI methods. For a Text File source,
 * OK also checks the file's first line and writes a schema.ini section.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using TelraVia.Business.Common;


namespace  VelroNo
{
	/// <summary>
	/// OK and Cancel end by setting BI.okbtnstatus to "Y" or "N" and then calling Close, and
	/// neither sets DialogResult, so the caller learns the outcome from BI.okbtnstatus.
	/// VelvimexRepository.Instance.txtConnSucc is also set by type in CmdTestConn_Click and
	/// btn_ok_Click_1.
	/// </summary>
	public class Login : System.Windows.Forms.Form
	{
        /// <summary>
        /// Help file name handed to Help.ShowHelp by the Help button, which always opens it at its
        /// table of contents.
        /// </summary>
        const string helpfile = "MSDASC.CHM";
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		internal System.Windows.Forms.Button btn_help;
		internal System.Windows.Forms.Button btn_cancel;
		internal System.Windows.Forms.Button btn_ok;
		internal System.Windows.Forms.TabControl tabControl1;
		internal System.Windows.Forms.TabPage Provider;
		internal System.Windows.Forms.Button btn_next;
		/// <summary>
		/// A ListBox holding the three provider names from PopulateDropDowns. Its
		/// SelectedIndexChanged handler resets the whole Connection tab. The provider is compared
		/// by its exact text in btn_Click, selectdatabasevalues and BtnTestConnection, so renaming
		/// an item means changing every one of those comparisons.
		/// </summary>
		internal System.Windows.Forms.ListBox cboProvider;
		internal System.Windows.Forms.Label lblProvider;
		internal System.Windows.Forms.TabPage Connection;
		/// <summary>
		/// File path for the MS Access, Excel File and Text File types. The designer disables it,
		/// and in the code shown it is filled only by the file dialog in CmdPath_Click and cleared
		/// on type or provider changes.
		/// </summary>
		private System.Windows.Forms.TextBox txtpath;
		/// <summary>
		/// Host or system name for IBM DB2 and TeraData. BtnTestConnection copies it to
		/// BI.DB2HostName before checking that it is not empty.
		/// </summary>
		private System.Windows.Forms.TextBox txthostname;
		private System.Windows.Forms.Label lblDB2hostname;
		private System.Windows.Forms.Button CmdPath;
		internal System.Windows.Forms.Label lblpassword;
		internal System.Windows.Forms.Label lblUsername;
		internal System.Windows.Forms.TextBox txtUserID;
		internal System.Windows.Forms.TextBox txtPwd;
		internal System.Windows.Forms.Label lblauth;
		internal System.Windows.Forms.RadioButton RadWindows;
		internal System.Windows.Forms.Button CmdTestConn;
		/// <summary>
		/// Server box. It starts as DropDownList, EnableDisable switches it to DropDown for SQL
		/// Server so that an unlisted name can be typed, and to Simple for Oracle. Readers take
		/// SelectedItem and fall back to Text when nothing is selected.
		/// </summary>
		internal System.Windows.Forms.ComboBox cboDataSource;
		/// <summary>
		/// DB2 database name. It is disabled in the designer and enabled only when RadSpecific
		/// becomes checked.
		/// </summary>
		internal System.Windows.Forms.TextBox txtDataSourceDB2;
		internal System.Windows.Forms.Label lblselectserver;
		internal System.Windows.Forms.Label lblspecify;
		internal System.Windows.Forms.ComboBox cboDataBaseName;
		internal System.Windows.Forms.RadioButton RadSpecific;
		internal System.Windows.Forms.Label lbldb2datasource;
		internal System.Windows.Forms.Label lbldatabasetype;
		internal System.Windows.Forms.ComboBox cboDataBaseType;
		private System.Windows.Forms.Label lblattachdb;
		private System.Windows.Forms.Label lbldatabase;
		private System.Windows.Forms.Label lblservername;
		private System.Windows.Forms.Label lbldb2name;
		private System.Windows.Forms.CheckBox chkPassword;
		private System.Windows.Forms.CheckBox chkdb2Trusted;
		private System.Windows.Forms.CheckBox chkBlank;
		/// <summary>
		/// Items are CSV Delimited, Tab Delimited and Custom Delimited, in that order.
		/// IsFormatValid, writeSchema, CmdPath_Click, Format and
		/// cboFormats_SelectionChangeCommitted all test SelectedIndex 0, 1 or 2 rather than the
		/// text, so the order added in PopulateDropDowns must not change.
		/// </summary>
		private System.Windows.Forms.ComboBox cboFormats;
		private System.Windows.Forms.Label lblFormats;
		private System.Windows.Forms.Label lblDelimiter;
		/// <summary>
		/// Custom delimiter text, "|" by default. It is enabled only while Custom Delimited is the
		/// committed format, and its whole text is used both for the header search and in the
		/// schema.ini Format line.
		/// </summary>
		private System.Windows.Forms.TextBox txtDelimiter;
		private static System.Data.IDbConnection con;
		private string objname = "VELVIMEXSourceDialog.cs";

		/// <summary>
		/// Holds the Format value that Format() derives from cboFormats, using the same strings
		/// that writeSchema writes after "Format=".
		/// </summary>
		private string strFormat = "CSVDelimited";


	#region "Form Events"
		
		/// <summary>
		/// InitializeComponent has to run first because PopulateDropDowns adds items to controls
		/// that it creates.
		/// </summary>
		public Login()
		{
			//This call is required by the Windows Form Designer.
			InitializeComponent();
            // The status starts as "N". Only an OK click that runs to Close sets it to "Y", so a
            // dialog closed any other way is left reporting "N" unless BI changes it elsewhere.
            BI.okbtnstatus="N";

            // The lists are filled after the handlers have been wired, so selecting the provider
            // below can already reach cboProvider_SelectedIndexChanged.
            PopulateDropDowns();
		}
		

		//Form overrides dispose to clean up the component list.
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		
		// NOTE: The following procedure is required by the Windows Form Designer
		// It can be modified using the Windows Form Designer.  
		// Do not modify it using the code editor.
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Login));
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.btn_help = new System.Windows.Forms.Button();
			this.btn_cancel = new System.Windows.Forms.Button();
			this.btn_ok = new System.Windows.Forms.Button();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.Provider = new System.Windows.Forms.TabPage();
			this.btn_next = new System.Windows.Forms.Button();
			this.cboProvider = new System.Windows.Forms.ListBox();
			this.lblProvider = new System.Windows.Forms.Label();
			this.Connection = new System.Windows.Forms.TabPage();
			this.txtDelimiter = new System.Windows.Forms.TextBox();
			this.lblDelimiter = new System.Windows.Forms.Label();
			this.cboFormats = new System.Windows.Forms.ComboBox();
			this.lblFormats = new System.Windows.Forms.Label();
			this.chkPassword = new System.Windows.Forms.CheckBox();
			this.chkdb2Trusted = new System.Windows.Forms.CheckBox();
			this.chkBlank = new System.Windows.Forms.CheckBox();
			this.lblservername = new System.Windows.Forms.Label();
			this.lbldb2name = new System.Windows.Forms.Label();
			this.lblattachdb = new System.Windows.Forms.Label();
			this.lbldatabase = new System.Windows.Forms.Label();
			this.cboDataBaseName = new System.Windows.Forms.ComboBox();
			this.lbldatabasetype = new System.Windows.Forms.Label();
			this.cboDataBaseType = new System.Windows.Forms.ComboBox();
			this.RadSpecific = new System.Windows.Forms.RadioButton();
			this.lbldb2datasource = new System.Windows.Forms.Label();
			this.txtpath = new System.Windows.Forms.TextBox();
			this.txthostname = new System.Windows.Forms.TextBox();
			this.lblDB2hostname = new System.Windows.Forms.Label();
			this.CmdPath = new System.Windows.Forms.Button();
			this.lblpassword = new System.Windows.Forms.Label();
			this.lblUsername = new System.Windows.Forms.Label();
			this.txtUserID = new System.Windows.Forms.TextBox();
			this.txtPwd = new System.Windows.Forms.TextBox();
			this.lblauth = new System.Windows.Forms.Label();
			this.RadWindows = new System.Windows.Forms.RadioButton();
			this.CmdTestConn = new System.Windows.Forms.Button();
			this.cboDataSource = new System.Windows.Forms.ComboBox();
			this.txtDataSourceDB2 = new System.Windows.Forms.TextBox();
			this.lblselectserver = new System.Windows.Forms.Label();
			this.lblspecify = new System.Windows.Forms.Label();
			this.tabControl1.SuspendLayout();
			this.Provider.SuspendLayout();
			this.Connection.SuspendLayout();
			this.SuspendLayout();
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "openFileDialog1";
			// 
			// btn_help
			// 
			this.btn_help.Location = new System.Drawing.Point(257, 430);
			this.btn_help.Name = "btn_help";
			this.btn_help.Size = new System.Drawing.Size(65, 23);
			this.btn_help.TabIndex = 11;
			this.btn_help.Text = "Help";
			this.btn_help.UseVisualStyleBackColor = true;
			this.btn_help.Click += new System.EventHandler(this.btn_help_Click_1);
			// 
			// btn_cancel
			// 
			this.btn_cancel.Location = new System.Drawing.Point(186, 430);
			this.btn_cancel.Name = "btn_cancel";
			this.btn_cancel.Size = new System.Drawing.Size(65, 23);
			this.btn_cancel.TabIndex = 10;
			this.btn_cancel.Text = "Cancel";
			this.btn_cancel.UseVisualStyleBackColor = true;
			this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click_1);
			// 
			// btn_ok
			// 
			this.btn_ok.Location = new System.Drawing.Point(115, 430);
			this.btn_ok.Name = "btn_ok";
			this.btn_ok.Size = new System.Drawing.Size(65, 23);
			this.btn_ok.TabIndex = 9;
			this.btn_ok.Text = "OK";
			this.btn_ok.UseVisualStyleBackColor = true;
			this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click_1);
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.Provider);
			this.tabControl1.Controls.Add(this.Connection);
			this.tabControl1.Location = new System.Drawing.Point(12, 12);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(310, 412);
			this.tabControl1.TabIndex = 8;
			this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
			// 
			// Provider
			// 
			this.Provider.Controls.Add(this.btn_next);
			this.Provider.Controls.Add(this.cboProvider);
			this.Provider.Controls.Add(this.lblProvider);
			this.Provider.Location = new System.Drawing.Point(4, 22);
			this.Provider.Name = "Provider";
			this.Provider.Padding = new System.Windows.Forms.Padding(3);
			this.Provider.Size = new System.Drawing.Size(302, 386);
			this.Provider.TabIndex = 0;
			this.Provider.Text = "Provider";
			this.Provider.UseVisualStyleBackColor = true;
			// 
			// btn_next
			// 
			this.btn_next.Location = new System.Drawing.Point(215, 357);
			this.btn_next.Name = "btn_next";
			this.btn_next.Size = new System.Drawing.Size(75, 23);
			this.btn_next.TabIndex = 4;
			this.btn_next.Text = "Next >>";
			this.btn_next.UseVisualStyleBackColor = true;
			this.btn_next.Click += new System.EventHandler(this.btn_ok1_Click);
			// 
			// cboProvider
			// 
			this.cboProvider.FormattingEnabled = true;
			this.cboProvider.Location = new System.Drawing.Point(19, 45);
			this.cboProvider.Name = "cboProvider";
			this.cboProvider.Size = new System.Drawing.Size(271, 303);
			this.cboProvider.TabIndex = 1;
			this.cboProvider.SelectedIndexChanged += new System.EventHandler(this.cboProvider_SelectedIndexChanged);
			// 
			// lblProvider
			// 
			this.lblProvider.AutoSize = true;
			this.lblProvider.Location = new System.Drawing.Point(16, 18);
			this.lblProvider.Name = "lblProvider";
			this.lblProvider.Size = new System.Drawing.Size(194, 13);
			this.lblProvider.TabIndex = 0;
			this.lblProvider.Text = "Select the data you want to connect to:";
			// 
			// Connection
			// 
			this.Connection.Controls.Add(this.txtDelimiter);
			this.Connection.Controls.Add(this.lblDelimiter);
			this.Connection.Controls.Add(this.cboFormats);
			this.Connection.Controls.Add(this.lblFormats);
			this.Connection.Controls.Add(this.chkPassword);
			this.Connection.Controls.Add(this.chkdb2Trusted);
			this.Connection.Controls.Add(this.chkBlank);
			this.Connection.Controls.Add(this.lblservername);
			this.Connection.Controls.Add(this.lbldb2name);
			this.Connection.Controls.Add(this.lblattachdb);
			this.Connection.Controls.Add(this.lbldatabase);
			this.Connection.Controls.Add(this.cboDataBaseName);
			this.Connection.Controls.Add(this.lbldatabasetype);
			this.Connection.Controls.Add(this.cboDataBaseType);
			this.Connection.Controls.Add(this.RadSpecific);
			this.Connection.Controls.Add(this.lbldb2datasource);
			this.Connection.Controls.Add(this.txtpath);
			this.Connection.Controls.Add(this.txthostname);
			this.Connection.Controls.Add(this.lblDB2hostname);
			this.Connection.Controls.Add(this.CmdPath);
			this.Connection.Controls.Add(this.lblpassword);
			this.Connection.Controls.Add(this.lblUsername);
			this.Connection.Controls.Add(this.txtUserID);
			this.Connection.Controls.Add(this.txtPwd);
			this.Connection.Controls.Add(this.lblauth);
			this.Connection.Controls.Add(this.RadWindows);
			this.Connection.Controls.Add(this.CmdTestConn);
			this.Connection.Controls.Add(this.cboDataSource);
			this.Connection.Controls.Add(this.txtDataSourceDB2);
			this.Connection.Controls.Add(this.lblselectserver);
			this.Connection.Controls.Add(this.lblspecify);
			this.Connection.Location = new System.Drawing.Point(4, 22);
			this.Connection.Name = "Connection";
			this.Connection.Padding = new System.Windows.Forms.Padding(3);
			this.Connection.Size = new System.Drawing.Size(302, 386);
			this.Connection.TabIndex = 1;
			this.Connection.Text = "Connection";
			this.Connection.UseVisualStyleBackColor = true;
			this.Connection.Click += new System.EventHandler(this.Connection_Click);
			// 
			// txtDelimiter
			// 
			this.txtDelimiter.Enabled = false;
			this.txtDelimiter.Location = new System.Drawing.Point(112, 355);
			this.txtDelimiter.Name = "txtDelimiter";
			this.txtDelimiter.Size = new System.Drawing.Size(23, 20);
			this.txtDelimiter.TabIndex = 12;
			this.txtDelimiter.Text = "|";
			// 
			// lblDelimiter
			// 
			this.lblDelimiter.AutoSize = true;
			this.lblDelimiter.Location = new System.Drawing.Point(60, 358);
			this.lblDelimiter.Name = "lblDelimiter";
			this.lblDelimiter.Size = new System.Drawing.Size(47, 13);
			this.lblDelimiter.TabIndex = 30;
			this.lblDelimiter.Text = "Delimiter";
			// 
			// cboFormats
			// 
			this.cboFormats.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboFormats.Location = new System.Drawing.Point(63, 330);
			this.cboFormats.Name = "cboFormats";
			this.cboFormats.Size = new System.Drawing.Size(113, 21);
			this.cboFormats.TabIndex = 29;
			this.cboFormats.SelectionChangeCommitted += new System.EventHandler(this.cboFormats_SelectionChangeCommitted);
			// 
			// lblFormats
			// 
			this.lblFormats.AutoSize = true;
			this.lblFormats.Location = new System.Drawing.Point(16, 331);
			this.lblFormats.Name = "lblFormats";
			this.lblFormats.Size = new System.Drawing.Size(44, 13);
			this.lblFormats.TabIndex = 28;
			this.lblFormats.Text = "Formats";
			// 
			// chkPassword
			// 
			this.chkPassword.AutoSize = true;
			this.chkPassword.Location = new System.Drawing.Point(157, 310);
			this.chkPassword.Name = "chkPassword";
			this.chkPassword.Size = new System.Drawing.Size(133, 17);
			this.chkPassword.TabIndex = 27;
			this.chkPassword.Text = "Allow saving password";
			this.chkPassword.UseVisualStyleBackColor = true;
			// 
			// chkdb2Trusted
			// 
			this.chkdb2Trusted.AutoSize = true;
			this.chkdb2Trusted.Location = new System.Drawing.Point(18, 310);
			this.chkdb2Trusted.Name = "chkdb2Trusted";
			this.chkdb2Trusted.Size = new System.Drawing.Size(141, 17);
			this.chkdb2Trusted.TabIndex = 27;
			this.chkdb2Trusted.Text = "Use Trusted Connection";
			this.chkdb2Trusted.UseVisualStyleBackColor = true;
			// 
			// chkBlank
			// 
			this.chkBlank.AutoSize = true;
			this.chkBlank.Location = new System.Drawing.Point(21, 213);
			this.chkBlank.Name = "chkBlank";
			this.chkBlank.Size = new System.Drawing.Size(101, 17);
			this.chkBlank.TabIndex = 26;
			this.chkBlank.Text = "Blank password";
			this.chkBlank.UseVisualStyleBackColor = true;
			// 
			// lblservername
			// 
			this.lblservername.AutoSize = true;
			this.lblservername.Location = new System.Drawing.Point(18, 87);
			this.lblservername.Name = "lblservername";
			this.lblservername.Size = new System.Drawing.Size(119, 13);
			this.lblservername.TabIndex = 25;
			this.lblservername.Text = "2. Enter a Server name:";
			// 
			// lbldb2name
			// 
			this.lbldb2name.AutoSize = true;
			this.lbldb2name.Location = new System.Drawing.Point(19, 300);
			this.lbldb2name.Name = "lbldb2name";
			this.lbldb2name.Size = new System.Drawing.Size(70, 13);
			this.lbldb2name.TabIndex = 25;
			this.lbldb2name.Text = "Data Source:";
			// 
			// lblattachdb
			// 
			this.lblattachdb.AutoSize = true;
			this.lblattachdb.Location = new System.Drawing.Point(15, 93);
			this.lblattachdb.Name = "lblattachdb";
			this.lblattachdb.Size = new System.Drawing.Size(236, 13);
			this.lblattachdb.TabIndex = 24;
			this.lblattachdb.Text = "2. Attach a Database file as the Database Name";
			// 
			// lbldatabase
			// 
			this.lbldatabase.AutoSize = true;
			this.lbldatabase.Location = new System.Drawing.Point(18, 266);
			this.lbldatabase.Name = "lbldatabase";
			this.lbldatabase.Size = new System.Drawing.Size(165, 13);
			this.lbldatabase.TabIndex = 23;
			this.lbldatabase.Text = "4. Select Database on the Server";
			// 
			// cboDataBaseName
			// 
			this.cboDataBaseName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboDataBaseName.FormattingEnabled = true;
			this.cboDataBaseName.Location = new System.Drawing.Point(18, 283);
			this.cboDataBaseName.Name = "cboDataBaseName";
			this.cboDataBaseName.Size = new System.Drawing.Size(272, 21);
			this.cboDataBaseName.TabIndex = 7;
			this.cboDataBaseName.SelectedIndexChanged += new System.EventHandler(this.cboDataBaseName_SelectedIndexChanged_1);
			this.cboDataBaseName.Click += new System.EventHandler(this.cboDataBaseName_Click);
			// 
			// lbldatabasetype
			// 
			this.lbldatabasetype.AutoSize = true;
			this.lbldatabasetype.Location = new System.Drawing.Point(18, 43);
			this.lbldatabasetype.Name = "lbldatabasetype";
			this.lbldatabasetype.Size = new System.Drawing.Size(93, 13);
			this.lbldatabasetype.TabIndex = 21;
			this.lbldatabasetype.Text = "1.Data Base Type";
			// 
			// cboDataBaseType
			// 
			this.cboDataBaseType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboDataBaseType.FormattingEnabled = true;
			this.cboDataBaseType.IntegralHeight = false;
			this.cboDataBaseType.Location = new System.Drawing.Point(18, 60);
			this.cboDataBaseType.Name = "cboDataBaseType";
			this.cboDataBaseType.Size = new System.Drawing.Size(272, 21);
			this.cboDataBaseType.TabIndex = 0;
			this.cboDataBaseType.SelectedIndexChanged += new System.EventHandler(this.cboAuthenticationMode_SelectedIndexChanged_1);
			// 
			// RadSpecific
			// 
			this.RadSpecific.AutoSize = true;
			this.RadSpecific.Location = new System.Drawing.Point(18, 181);
			this.RadSpecific.Name = "RadSpecific";
			this.RadSpecific.Size = new System.Drawing.Size(213, 17);
			this.RadSpecific.TabIndex = 4;
			this.RadSpecific.Text = "Use a specific user name and password";
			this.RadSpecific.UseVisualStyleBackColor = true;
			this.RadSpecific.CheckedChanged += new System.EventHandler(this.RadSpecific_CheckedChanged_1);
			// 
			// lbldb2datasource
			// 
			this.lbldb2datasource.AutoSize = true;
			this.lbldb2datasource.Location = new System.Drawing.Point(18, 269);
			this.lbldb2datasource.Name = "lbldb2datasource";
			this.lbldb2datasource.Size = new System.Drawing.Size(199, 13);
			this.lbldb2datasource.TabIndex = 8;
			this.lbldb2datasource.Text = "4. Enter Data Source or Database Name";
			// 
			// txtpath
			// 
			this.txtpath.Enabled = false;
			this.txtpath.Location = new System.Drawing.Point(18, 111);
			this.txtpath.Name = "txtpath";
			this.txtpath.Size = new System.Drawing.Size(236, 20);
			this.txtpath.TabIndex = 2;
			// 
			// txthostname
			// 
			this.txthostname.Location = new System.Drawing.Point(18, 110);
			this.txthostname.Name = "txthostname";
			this.txthostname.Size = new System.Drawing.Size(273, 20);
			this.txthostname.TabIndex = 2;
			// 
			// lblDB2hostname
			// 
			this.lblDB2hostname.AutoSize = true;
			this.lblDB2hostname.Location = new System.Drawing.Point(18, 90);
			this.lblDB2hostname.Name = "lblDB2hostname";
			this.lblDB2hostname.Size = new System.Drawing.Size(249, 13);
			this.lblDB2hostname.TabIndex = 2;
			this.lblDB2hostname.Text = "2. Enter Host Name or System Name or IP Address:";
			// 
			// CmdPath
			// 
			this.CmdPath.Location = new System.Drawing.Point(265, 110);
			this.CmdPath.Name = "CmdPath";
			this.CmdPath.Size = new System.Drawing.Size(25, 20);
			this.CmdPath.TabIndex = 3;
			this.CmdPath.Text = "....";
			this.CmdPath.UseVisualStyleBackColor = true;
			this.CmdPath.Click += new System.EventHandler(this.CmdPath_Click);
			// 
			// lblpassword
			// 
			this.lblpassword.AutoSize = true;
			this.lblpassword.Location = new System.Drawing.Point(18, 236);
			this.lblpassword.Name = "lblpassword";
			this.lblpassword.Size = new System.Drawing.Size(56, 13);
			this.lblpassword.TabIndex = 13;
			this.lblpassword.Text = "Password:";
			// 
			// lblUsername
			// 
			this.lblUsername.AutoSize = true;
			this.lblUsername.Location = new System.Drawing.Point(18, 206);
			this.lblUsername.Name = "lblUsername";
			this.lblUsername.Size = new System.Drawing.Size(61, 13);
			this.lblUsername.TabIndex = 12;
			this.lblUsername.Text = "User name:";
			// 
			// txtUserID
			// 
			this.txtUserID.Enabled = false;
			this.txtUserID.Location = new System.Drawing.Point(105, 206);
			this.txtUserID.Name = "txtUserID";
			this.txtUserID.Size = new System.Drawing.Size(185, 20);
			this.txtUserID.TabIndex = 5;
			// 
			// txtPwd
			// 
			this.txtPwd.Enabled = false;
			this.txtPwd.Location = new System.Drawing.Point(105, 236);
			this.txtPwd.Name = "txtPwd";
			this.txtPwd.Size = new System.Drawing.Size(185, 20);
			this.txtPwd.TabIndex = 6;
			this.txtPwd.UseSystemPasswordChar = true;
			this.txtPwd.TextChanged += new System.EventHandler(this.txtPwd_TextChanged);
			// 
			// lblauth
			// 
			this.lblauth.AutoSize = true;
			this.lblauth.Location = new System.Drawing.Point(15, 141);
			this.lblauth.Name = "lblauth";
			this.lblauth.Size = new System.Drawing.Size(120, 13);
			this.lblauth.TabIndex = 9;
			this.lblauth.Text = "3. Authentication Mode:";
			// 
			// RadWindows
			// 
			this.RadWindows.Checked = true;
			this.RadWindows.Location = new System.Drawing.Point(18, 157);
			this.RadWindows.Name = "RadWindows";
			this.RadWindows.Size = new System.Drawing.Size(233, 27);
			this.RadWindows.TabIndex = 3;
			this.RadWindows.TabStop = true;
			this.RadWindows.Text = "Use Windows NT integrated security";
			this.RadWindows.UseVisualStyleBackColor = true;
			this.RadWindows.CheckedChanged += new System.EventHandler(this.RadWindows_CheckedChanged_1);
			// 
			// CmdTestConn
			// 
			this.CmdTestConn.Location = new System.Drawing.Point(174, 355);
			this.CmdTestConn.Name = "CmdTestConn";
			this.CmdTestConn.Size = new System.Drawing.Size(116, 21);
			this.CmdTestConn.TabIndex = 7;
			this.CmdTestConn.Text = "Test Connection";
			this.CmdTestConn.UseVisualStyleBackColor = true;
			this.CmdTestConn.Click += new System.EventHandler(this.CmdTestConn_Click);
			// 
			// cboDataSource
			// 
			this.cboDataSource.DropDownHeight = 275;
			this.cboDataSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboDataSource.FormattingEnabled = true;
			this.cboDataSource.IntegralHeight = false;
			this.cboDataSource.Location = new System.Drawing.Point(18, 106);
			this.cboDataSource.Name = "cboDataSource";
			this.cboDataSource.Size = new System.Drawing.Size(272, 21);
			this.cboDataSource.TabIndex = 2;
			this.cboDataSource.SelectedIndexChanged += new System.EventHandler(this.cboDataSource_SelectedIndexChanged_1);
			// 
			// txtDataSourceDB2
			// 
			this.txtDataSourceDB2.Enabled = false;
			this.txtDataSourceDB2.Location = new System.Drawing.Point(105, 300);
			this.txtDataSourceDB2.Name = "txtDataSourceDB2";
			this.txtDataSourceDB2.Size = new System.Drawing.Size(185, 20);
			this.txtDataSourceDB2.TabIndex = 6;
			// 
			// lblselectserver
			// 
			this.lblselectserver.AutoSize = true;
			this.lblselectserver.Location = new System.Drawing.Point(15, 90);
			this.lblselectserver.Name = "lblselectserver";
			this.lblselectserver.Size = new System.Drawing.Size(163, 13);
			this.lblselectserver.TabIndex = 2;
			this.lblselectserver.Text = "2. Select or enter a Server name:";
			// 
			// lblspecify
			// 
			this.lblspecify.AutoSize = true;
			this.lblspecify.Location = new System.Drawing.Point(15, 20);
			this.lblspecify.Name = "lblspecify";
			this.lblspecify.Size = new System.Drawing.Size(161, 13);
			this.lblspecify.TabIndex = 0;
			this.lblspecify.Text = "Specify the following to connect:";
			// 
			// Login
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(334, 457);
			this.Controls.Add(this.btn_help);
			this.Controls.Add(this.btn_cancel);
			this.Controls.Add(this.btn_ok);
			this.Controls.Add(this.tabControl1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Login";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "VELVIMEX Norradex  Data Link Properties";
			this.Load += new System.EventHandler(this.Login_Load);
			this.tabControl1.ResumeLayout(false);
			this.Provider.ResumeLayout(false);
			this.Provider.PerformLayout();
			this.Connection.ResumeLayout(false);
			this.Connection.PerformLayout();
			this.ResumeLayout(false);
		}

		private System.ComponentModel.IContainer components;
	#endregion

		private void IntializeComboboxEvents()
		{

		}

		private void PopulateDropDowns()
		{
            cboProvider.Items.Add("VELVIMEX SQL Server Native Provider");
            cboProvider.Items.Add("VELVIMEX ODBC Provider");
            cboProvider.Items.Add("VELVIMEX OLE DB Provider");
            // ODBC is preselected, which gives the widest set of database types once Next is
            // pressed.
            cboProvider.SelectedItem = "VELVIMEX ODBC Provider";

            // btn_Click and cboProvider_SelectedIndexChanged both clear and rebuild this list for
            // the chosen provider, so these three entries last only until one of them runs.
            cboDataBaseType.Items.Add("MS Access");
            cboDataBaseType.Items.Add("SQL Server");
            cboDataBaseType.Items.Add("Oracle");

            cboFormats.Items.Add("CSV Delimited");
            cboFormats.Items.Add("Tab Delimited");
            cboFormats.Items.Add("Custom Delimited");
            // Preselects CSV Delimited. txtDelimiter stays disabled because
            // SelectionChangeCommitted, which enables it, is raised only by a user's choice and
            // not by setting SelectedIndex in code.
            cboFormats.SelectedIndex = 0;
            
		}
        
          
		/// <summary>
		/// Any change of server, including the resets to index -1 done by EnableDisable and
		/// cboProvider_SelectedIndexChanged, clears BI.Authentication. selectdatabasevalues or
		/// BtnTestConnection then sets it again.
		/// </summary>
		private void cboDataSource_SelectedIndexChanged_1(object sender, System.EventArgs e)
		{
            BI.Authentication = null; 

		}

		
		/// <summary>
		/// OK runs validation, then a connection test, then type-specific checks. Each failed check
		/// shows a warning and returns with the form open. Whether a test runs first depends on
		/// BI.ODBCType. EnableDisable sets it to null for Oracle, IBM DB2, TeraData and SQL Server.
		/// selectdatabasevalues sets "1" or "0", the MS Access branch sets "2", and a text test
		/// sets "4". So after a database list has been loaded, OK goes straight to
		/// BI.onokbuttonmessage.
		/// </summary>
		private void btn_ok_Click_1(object sender, System.EventArgs e)
		{
            if (cboDataBaseType.SelectedItem == null)
            {
                MessageBox.Show("Please select Data Base type", "VELVIMEX Norradex Data Link", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // TeraData is only offered when btn_Click built the ODBC list, because
            // cboProvider_SelectedIndexChanged leaves it out. Host, user name and password must
            // all be filled before its test runs.
            if (cboDataBaseType.SelectedItem.ToString() == "TeraData")
            {
                if (txthostname.Text == "")
                {
                    MessageBox.Show("Please Enter the System name or Host Name", "VELVIMEX Norradex Data Link", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txthostname.Focus();
                    return;

                }
                if (txtUserID.Text == "")
                {
                    MessageBox.Show("Please Enter the User Name", "VELVIMEX Norradex Data Link", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtUserID.Focus();
                    return;
                }
                if (txtPwd.Text == "")
                {
                    MessageBox.Show("Please Enter the Password", "VELVIMEX Norradex Data Link", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtPwd.Focus();
                    return;
                }
                BtnTestConnection();
            }

            // A non-null ODBCType means an earlier step already set the connection codes. Null
            // means none did, so a test is run here first to set them.
            if (BI.ODBCType != null)
            {
                BI.onokbuttonmessage();

            }
            else
            {
                BtnTestConnection();
                BI.onokbuttonmessage();
                BI.okbtnstatus = "Y";
            }

            // Resets the status after the lines above, so every warning-and-return below leaves
            // "N". Only the final assignment before Close reports "Y".
            BI.okbtnstatus = "N";

            // Oracle clears txtConnSucc here. SQL Server sets it to true below, and the other
            // types leave it unchanged on this path.
            if (cboDataBaseType.SelectedItem.ToString() == "Oracle")
            {
                VelvimexRepository.Instance.txtConnSucc = false;  
            }
            if (cboDataBaseType.SelectedItem.ToString() == "SQL Server")
            {
                if (cboDataBaseName.Text == "")
                {
                    // When ODBCType was null, BtnTestConnection above has already warned about the
                    // empty server or database name. The warning is therefore shown here only on
                    // the other path, and focus moves either way.
                    if (BI.ODBCType != null)
                    {
                        MessageBox.Show("Please select the Data Base Name", "VELVIMEX Norradex Data Link", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    cboDataBaseName.Focus();
                    return;
                }  
                // With a database chosen, SQL Server is tested again after txtConnSucc has been
                // set to true.
                VelvimexRepository.Instance.txtConnSucc = true; 
                BtnTestConnection();
                BI.okbtnstatus="Y";  
            }

            if (cboDataBaseType.SelectedItem.ToString() == "Text File")
            {
                if (txtpath.Text == "")
                {
                    MessageBox.Show("Please select the Data Base path", "VELVIMEX Norradex Data Link", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtpath.Focus();
                    return;
                }

                // Custom Delimited (index 2) needs a delimiter before the file can be checked. The
                // other two formats have fixed separators.
                if (cboFormats.SelectedIndex == 2)
                {
                    if (txtDelimiter.Text == "")
                    {
                        MessageBox.Show("Please select the text file delimiter", "VELVIMEX Norradex Data Link", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;                    
                    }
                }
                bool iFormat;
                // IsFormatValid opens the file itself, so the path must name an existing readable
                // file by this point. A false result stops here without a test or a schema.ini
                // change.
                iFormat = IsFormatValid(txtpath.Text, cboFormats.SelectedIndex);
                if (!iFormat)
                {
                    MessageBox.Show("Please select correct format", "VELVIMEX Norradex Data Link", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }                    
                BtnTestConnection();
                BI.okbtnstatus = "Y"; 
                // CSV Delimited stores the marker "CSV" instead of a character. The other two
                // formats store the text of txtDelimiter as it stands.
                if (cboFormats.Text == "CSV Delimited")
                    BI.SourceDelimater = "CSV";
                else
                    BI.SourceDelimater = txtDelimiter.Text; 
                
                // The schema.ini section is written only after the format check, the test and the
                // delimiter have all been handled. A failure in writing is shown as a message, and
                // OK still closes.
                writeSchema();
            }
            BI.okbtnstatus = "Y";
			Close();
		}
        /// <summary>
        /// To check the appropriate format of file 
        /// </summary>
        /// <param name="Path">File path (complete filename)</param>
        /// <param name="Format">Selected Format</param>
        /// <returns>True/False</returns>
        private bool IsFormatValid(string Path, int Format)
        { 
            // The extension is taken after the last dot of the file name and compared in lower
            // case. For example, "C:\data\sales.csv" gives "csv". Only the first line of the file
            // is read and searched for the separator.
            string[] strPathCollection=Path.Split('\\');
            // strName[1] holds the extension with its dot removed and in lower case, so
            // "Sales.CSV" gives "csv". That value is the only part of strName tested below.
            string[] strName = { strPathCollection[strPathCollection.Length - 1], System.IO.Path.GetExtension(Path).TrimStart('.').ToLowerInvariant() };
            // Only the first line is read. The file must exist, or File.OpenText throws before any
            // check is made.
            System.IO.StreamReader objReader = System.IO.File.OpenText(Path);
            // ReadLine returns null for an empty file, and the LastIndexOf calls below would then
            // be made on null for a matching extension.
            string strHeader = objReader.ReadLine();
            int dot = 0;
            bool value = false;  
            
            // Each format needs its own extension plus at least one separator in the header. For
            // example, Format 1 with "C:\d\a.txt" and the header "id<TAB>name" finds the tab at
            // index 2 and gives true. "C:\d\a.csv" with Format 1 gives false without looking at
            // the header.
            if (Format == 0)
            {
                if (strName[1] == "csv")
                {
                    dot = strHeader.LastIndexOf(",");
                    if (dot != -1)
                    {
                        value = true;
                    }
                    else if (dot == -1)
                    {
                        value = false;
                    }
                }
                else if (strName[1] != "csv")
                {
                    value = false;
                }
            }
            else if (Format == 1)
            {
                if (strName[1] == "txt")
                {
                    dot = strHeader.LastIndexOf("\t");
                    if (dot != -1)
                    {
                        value = true;
                    }
                    else if (dot == -1)
                    {
                        value = false;
                    }
                }
                else if (strName[1] != "txt")
                {
                    value = false;
                }
            }else if (Format == 2)
            {
                if (strName[1] == "txt")
                {
                  // The whole delimiter text is searched as one substring, so a delimiter of two
                  // or more characters must appear in full in the header. Custom files must also
                  // end in .txt.
                  dot = strHeader.LastIndexOf(txtDelimiter.Text);
                  if (dot != -1)
                  {
                      value = true;
                  }
                  else if (dot == -1)
                  {
                      value = false;
                  }
                }
                else 
                {
                  value = false;
                }
            }            
            // Stays false for any Format other than 0, 1 or 2, or when the extension or separator
            // does not match.
            return value;            
        }

        /// <summary>
        /// Appends a section describing the chosen text file to schema.ini in the same folder. For
        /// "C:\data\sales.csv" the file is "C:\data\schema.ini" and the section header is
        /// "[sales.csv]". An earlier section for the same file is removed first, and sections for
        /// other files stay.
        /// </summary>
        private void writeSchema()
        {
            try
            {
                string path = txtpath.Text;
                string str=txtpath.Text;
                string[] datastr;
                // Both kinds of slash are accepted when taking the file name. The folder part
                // keeps its trailing slash, so "schema.ini" can be appended directly.
                datastr = str.Split('\\', '/');
                string filename = datastr[datastr.Length - 1];
                // Every occurrence of the file name is removed from the path, leaving the folder
                // text that schema.ini is placed in.
                path = path.Replace(filename, "");
                string path1 = path + "schema.ini";
                string fname = "[" + filename + "]";
                string colname = "ColNameHeader=True";
                string format="";
                if (cboFormats.SelectedIndex == 0)
                {
                    format = "Format=CSVDelimited";
                }
                else if (cboFormats.SelectedIndex == 1)
                {
                    format = "Format=TabDelimited";

                }
                else
                {
                    // The delimiter is trimmed before it is placed in the parentheses. For
                    // example, ";" gives "Format=Delimited(;)".
                    format = "Format=Delimited(" + txtDelimiter.Text.Trim() + ")";
                }
                string charset = "CharacterSet=OEM";
                // An earlier schema.ini is rewritten without the section for this file before the
                // new section is appended. For example, sections [a.csv] and [sales.csv] with
                // fname "[sales.csv]" keep [a.csv] and its lines only. Any lines before the first
                // header are kept.
                if (System.IO.File.Exists(path1))
                {
                    System.Collections.Generic.List<string> kept = new System.Collections.Generic.List<string>();
                    bool skip = false;
                    // skip changes only on header lines. It turns on at the matching header and
                    // stays on until the next header, so all of a section's key lines are dropped
                    // with it.
                    foreach (string line in System.IO.File.ReadAllLines(path1))
                    {
                        if (line.StartsWith("["))
                            skip = string.Equals(line.Trim(), fname, StringComparison.OrdinalIgnoreCase);
                        if (!skip)
                            kept.Add(line);
                    }
                    System.IO.File.WriteAllLines(path1, kept.ToArray());
                }
                // AppendText creates schema.ini if it does not exist yet, which covers the first
                // write into a folder.
                using (System.IO.StreamWriter sw = System.IO.File.AppendText(path1))
                {
                    // The four lines inside the section are joined with '\n', while WriteLine ends
                    // the block with the platform newline. The new section always goes at the end
                    // of the file.
                    sw.WriteLine(fname.ToString() + '\n' + colname.ToString() + '\n' + format.ToString() + '\n' + charset.ToString());        
                }                      
            }
            catch (Exception error)
            {
                // Any failure in reading or writing schema.ini is shown as its message text and
                // not passed on. The calling OK handler then continues and closes the form.
                System.Windows.Forms.MessageBox.Show(error.Message);
            }
        }
		
		/// <summary>
		/// The database list is loaded on each click of the box, not when the server changes. A
		/// server entry is required first. The list is cleared before selectdatabasevalues refills
		/// it, so no stale names remain.
		/// </summary>
		private void cboDataBaseName_Click(object sender, System.EventArgs e)
		{
            if (cboDataSource.Text == "")
            {
                MessageBox.Show("Please select the data source", "VELVIMEX Norradex Data Link",MessageBoxButtons.OK,MessageBoxIcon.Warning);
                cboDataSource.Focus();
            }
            else
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    cboDataBaseName.Items.Clear();
                    selectdatabasevalues();
                    this.Cursor = Cursors.Default;
                }
                catch (ApplicationException)
                {
                    this.Cursor = Cursors.Default;
                }
            }

		}


		/// <summary>
		/// Changing the database type only rearranges the Connection tab. No connection is made
		/// here, apart from the BI.PopulateSQLServers call that EnableDisable makes for SQL Server
		/// and MS Access.
		/// </summary>
		private void cboAuthenticationMode_SelectedIndexChanged_1(object sender, System.EventArgs e)
		{
            EnableDisable();
		}
        /// <summary>
        /// Checking the box disables both credential boxes. Unchecking it does not enable them
        /// again.
        /// </summary>
        public void chkdb2Trusted_Checked(object sender, System.EventArgs e)
        {
            if (chkdb2Trusted.Checked)
            {
                txtPwd.Enabled = false;
                txtUserID.Enabled = false;
            }
        }

		/// <summary>
		/// The Next button on the Provider tab goes through btn_Click, which is public and so can
		/// also be called from outside the form.
		/// </summary>
		private void btn_ok1_Click(object sender, System.EventArgs e)
		{
            btn_Click();  
		}

        /// <summary>
        /// Rebuilds the database-type list for the selected provider and then moves to the
        /// Connection tab with focus on the type box. A missing provider shows a warning and the
        /// tab stays where it is.
        /// </summary>
        public void btn_Click()
        {
            if (cboProvider.SelectedItem == null)
            {
                MessageBox.Show("Please select the data provider", "VELVIMEX Norradex Data Link", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }
            else
            {
                // SQL Server Native offers SQL Server only. OLE DB offers Oracle, SQL Server and
                // IBM DB2. ODBC offers seven types, including TeraData, Excel File and Text File.
                if (cboProvider.SelectedItem.ToString() == "VELVIMEX SQL Server Native Provider")
                {
                    cboDataBaseType.Items.Clear();
                    cboDataBaseType.Items.Add("SQL Server");
                }
                else if (cboProvider.SelectedItem.ToString() == "VELVIMEX OLE DB Provider")
                {
                    cboDataBaseType.Items.Clear();
                    cboDataBaseType.Items.Add("Oracle");
                    cboDataBaseType.Items.Add("SQL Server");
                    cboDataBaseType.Items.Add("IBM DB2");
                    
                }
                else if (cboProvider.SelectedItem.ToString() == "VELVIMEX ODBC Provider")
                {
                    cboDataBaseType.Items.Clear();
                    cboDataBaseType.Items.Add("MS Access");
                    cboDataBaseType.Items.Add("SQL Server");
                    cboDataBaseType.Items.Add("Oracle");
                    cboDataBaseType.Items.Add("IBM DB2");
                    cboDataBaseType.Items.Add("TeraData");                   
                    cboDataBaseType.Items.Add("Excel File");
                    cboDataBaseType.Items.Add("Text File");
                }
                if (cboProvider.SelectedIndex == -1)
                {
                    MessageBox.Show("Please select the data provider", "VELVIMEX Norradex Data Link", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                }
                else
                {
                    // Focus goes to the type box because every other field on the Connection tab
                    // depends on the type chosen there.
                    tabControl1.SelectedTab = Connection;
                    cboDataBaseType.Focus();   
                }
            }

        }

		/// <summary>
		/// Cancel reports "N" and closes without copying any entry into BI.
		/// </summary>
		private void btn_cancel_Click_1(object sender, System.EventArgs e)
		{
			BI.okbtnstatus="N";  
			Close();
		}


		/// <summary>
		/// CheckedChanged is raised on unchecking as well as checking, so this handler also runs
		/// when RadSpecific is chosen. Each run clears the password and the loaded database list,
		/// because those databases were listed under the previous security setting.
		/// </summary>
		private void RadWindows_CheckedChanged_1(object sender, System.EventArgs e)
		{
            txtPwd.Text = "";
            txtUserID.Enabled = false;
            txtPwd.Enabled = false;
            cboDataBaseName.Items.Clear();
		}

		/// <summary>
		/// Specific credentials enable the user name and password boxes as well as the DB2 database
		/// and host boxes. The database list is cleared so that it is reloaded with the new
		/// credentials.
		/// </summary>
		private void RadSpecific_CheckedChanged_1(object sender, System.EventArgs e)
		{
            if (RadSpecific.Checked)
            {		
                txtUserID.Enabled = true;
                txtPwd.Enabled = true; 
                txtDataSourceDB2.Enabled = true;
                txthostname.Enabled = true;
                cboDataBaseName.Items.Clear();
            }
            else
            {			
                // Unchecking only clears ReadOnly on the credential boxes. Disabling them is left
                // to RadWindows_CheckedChanged_1.
                txtUserID.ReadOnly = false;
                txtPwd.ReadOnly = false;
            }
		}

		/// <summary>
		/// Picks the file for the path-based types. The file filter depends on the type and, for
		/// Text File, on the format: CSV Delimited allows *.csv and the other formats allow *.txt.
		/// The chosen full path goes into txtpath, which users cannot type into.
		/// </summary>
		private void CmdPath_Click(object sender, System.EventArgs e)
		{
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Title = "Open File Dialog";
            ofd.InitialDirectory = @"c:\";
            if (cboDataBaseType.SelectedItem=="MS Access")
            {
                ofd.Filter = "Access Files ( *.mdb )| *.mdb";
            }
            if (cboDataBaseType.SelectedItem == "Text File")
            {
                if (cboFormats.SelectedIndex == 0)
                {
                    ofd.Filter = "Text Files ( *.csv )| *.csv";
                }
                else
                {
                    ofd.Filter = "Text Files ( *.txt )| *.txt";
                }
            }
            if (cboDataBaseType.SelectedItem == "Excel File")
            {
                ofd.Filter = "Excel Files ( *.xls )| *.xls";
            }
            // With a single filter the only valid index is 1. RestoreDirectory puts the process's
            // current directory back after the dialog closes.
            ofd.FilterIndex = 1;
            ofd.RestoreDirectory = true;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                txtpath.Text = ofd.FileName;
            }
		}

		/// <summary>
		/// Raised when the chosen database changes. An empty choice warns. For MS Access with
		/// specific credentials, a user name and password are required and the list is loaded
		/// again. In every non-empty case the chosen name ends up in BI.DataBase.
		/// </summary>
		private void cboDataBaseName_SelectedIndexChanged_1(object sender, System.EventArgs e)
		{
            if (cboDataBaseName.Text == "")
            {
                MessageBox.Show("Please select the Data Base Name", "VELVIMEX Norradex Data Link", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                cboDataBaseName.Focus();
            }
            else
            {
                // ToString is called on the selected type without a null check. The type list is
                // rebuilt by btn_Click and cboProvider_SelectedIndexChanged, so this handler
                // assumes a type is still selected when it runs.
                if (cboDataBaseType.SelectedItem.ToString() == "MS Access")
                {
                    if (RadSpecific.Checked)
                    {
                        if (txtUserID.Text == "" )
                        {
                            MessageBox.Show("UserID Should Not be Blank", "VELVIMEX Norradex Data Link", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            cboDataSource.SelectedText = "";
                            txtUserID.Focus();
                            return;
                        }
                        else if(txtPwd.Text=="" )
                        {
                            MessageBox.Show("Password Should Not be Blank", "VELVIMEX Norradex Data Link", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            cboDataSource.SelectedText = "";
                            txtPwd.Focus();
                            return;       
                        }
                        selectdatabasevalues();
                    }
                    
                }
			    // Cast from SelectedItem, so BI.DataBase is null when nothing is selected.
			    BI.DataBase=(string)cboDataBaseName.SelectedItem;
            }
		}

		/// <summary>
		/// Copies the current entries into BI, sets the security and connection codes, then loads
		/// database names into cboDataBaseName through BI. Failures are reported with a warning,
		/// not thrown.
		/// </summary>
		private void selectdatabasevalues()
		{
			DataBaseEnumeration.SQLInfoEnumerator sqlServers = new DataBaseEnumeration.SQLInfoEnumerator();
			string strMethod = "cboDataSource_SelectedIndexChanged";
			try
			{
				BI.UserID=txtUserID.Text;
				BI.Pwd=txtPwd.Text;
				// Read before the list is reloaded. When it is called from cboDataBaseName_Click,
				// the list has just been cleared, so this gives null.
				BI.DataBase=(string)cboDataBaseName.SelectedItem;

                // SelectedItem is null when a server name was typed into the DropDown box instead
                // of picked, so the typed Text is used.
                if (cboDataSource.SelectedItem == null)
                {
                    BI.DataSource = cboDataSource.Text;
                }
                else
                {
                    BI.DataSource = (string)cboDataSource.SelectedItem;
                }					
				
				// Windows security sets both Authentication and ODBCType to "1". Specific
				// credentials set both to "0".
				if (RadWindows.Checked)
				{
                    BI.Authentication = "1";
                    BI.ODBCType = "1";
				}
				else
				{
                    BI.Authentication = "0";
                    BI.ODBCType = "0";
				}

                // Connection codes by provider: Native gives conntype "1", ODBC gives "3", and
                // anything else gives "2". OLEDBType is "0" in all three cases.
                if (cboProvider.SelectedItem.ToString() == "VELVIMEX SQL Server Native Provider")
                {
                    BI.conntype = "1";
                    BI.OLEDBType = "0";
                }
                else if (cboProvider.SelectedItem.ToString() == "VELVIMEX ODBC Provider")
                {
                    BI.conntype = "3";
                    BI.OLEDBType = "0";
                }
                else
                {
                    BI.conntype = "2";
                    BI.OLEDBType = "0";
                }
                
                // With Windows security and either a listed server or an empty server box,
                // databases are loaded through a new connection. A typed server name, or specific
                // credentials, go through PopulateSQLDataBaseList instead, with the security
                // chosen.
                if (RadWindows.Checked && (cboDataSource.SelectedIndex >= 0 || cboDataSource.Text == ""))
                {
                    BI.Authentication = "1";
                    BI.CreateDatabaseSpecificConnection();

                    BI.LoadLoginDatabaseTables(cboDataBaseName);
                }
                else
                {
                    // A type must be chosen before the specific-credential path asks BI for the
                    // database list.
                    if (cboDataBaseType.SelectedIndex >= 0)
                    {
                        BI.Authentication = RadWindows.Checked ? "1" : "0";
                        BI.PopulateSQLDataBaseList(cboDataBaseName);
                    }
                }
			}
			catch (ApplicationException)
			{
                // An ApplicationException is reported as a bad user name or password, and the
                // partly loaded list is cleared.
                MessageBox.Show("Invalid User Name or Password...", "VELVIMEX Norradex Data Link", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				cboDataBaseName.Items.Clear();
			}
			catch(NullReferenceException) 
			{
				// A NullReferenceException raised during the load is reported as a server that
				// cannot be reached.
				MessageBox.Show("Unable to connect to Server","VELVIMEX Norradex Data Link", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				sqlServers=null;
			}
		}		

		/// <summary>
		/// Sets txtConnSucc by type before testing: true for Oracle, and false for SQL Server, IBM
		/// DB2, TeraData and Text File. MS Access and Excel File leave it unchanged. The test
		/// itself is shared with the OK button.
		/// </summary>
		private void CmdTestConn_Click(object sender, System.EventArgs e)
		{
			if (cboDataBaseType.SelectedItem != null)
			{
                if (cboDataBaseType.SelectedItem.ToString() == "SQL Server")
                {
                    VelvimexRepository.Instance.txtConnSucc = false;               
                }
                else if (cboDataBaseType.SelectedItem.ToString() == "Oracle")
                {
                    VelvimexRepository.Instance.txtConnSucc = true;
                }
                else if (cboDataBaseType.SelectedItem.ToString() == "IBM DB2")
                {
                    VelvimexRepository.Instance.txtConnSucc = false;
                }
                else if (cboDataBaseType.SelectedItem.ToString().ToUpper() == "TERADATA")
                {
                    VelvimexRepository.Instance.txtConnSucc = false;
                }
                else if (cboDataBaseType.SelectedItem.ToString() == "Text File")
                {
                    VelvimexRepository.Instance.txtConnSucc = false;
                }
                BtnTestConnection();  
			}
			else
			{
				// With no type selected, nothing is tested and only this warning is shown.
				MessageBox.Show("Provider not exits. (data source information not found)","AMBeCartography Error",MessageBoxButtons.OK,MessageBoxIcon.Warning);  

			}

		}

		/// <summary>
		/// Copies the entries into BI, sets the code strings for the type and provider, and calls
		/// the matching BI method. Warnings return early. Callers make sure a type is selected,
		/// because ToString is called on it straight away. Oracle, IBM DB2 and TeraData each return
		/// from their own block. Text File, an unselected type and every other type are handled by
		/// the if/else chain that follows.
		/// </summary>
		private void BtnTestConnection()
		{
            // Oracle needs no checks here. ODBC gives conntype "5" and OLE DB gives "6". In both
            // cases ODBCType is "0" and Authentication is "1", and the status is reset to "N"
            // after the call.
            if (cboDataBaseType.SelectedItem.ToString() == "Oracle")
            {
                BI.UserID = txtUserID.Text;
                BI.Pwd = txtPwd.Text;
                BI.DataSource = cboDataSource.Text;

                if (cboProvider.SelectedItem.ToString() == "VELVIMEX ODBC Provider")
                {
                    BI.conntype = "5";
                    BI.OLEDBType = "0";
                    BI.ODBCType = "0";
                    BI.Authentication = "1";
                    BI.oracleodbcconnection();
                    BI.okbtnstatus = "N";
                    return;
                }
                else if (cboProvider.SelectedItem.ToString() == "VELVIMEX OLE DB Provider")
                {
                    BI.conntype = "6";
                    BI.OLEDBType = "1";
                    BI.ODBCType = "0";
                    BI.Authentication = "1";
                    BI.oracleoledbconnection();
                    BI.okbtnstatus = "N";
                    return;
                }
            }

            // BI fields are filled before the checks, so a check that fails still leaves BI
            // holding the partial entries. Host, user name, password and database name are all
            // required. ODBC gives conntype "7" with ODBCType "1", and OLE DB gives "8" with
            // OLEDBType "1".
            if (cboDataBaseType.SelectedItem.ToString() == "IBM DB2")
            {
                BI.UserID = txtUserID.Text;
                BI.Pwd = txtPwd.Text;
                BI.DB2DataSource = txtDataSourceDB2.Text;
                BI.DB2HostName = txthostname.Text;
                if (txthostname.Text == "")
                {
                    MessageBox.Show("Please Enter the System name or Host Name", "VELVIMEX Norradex Data Link", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txthostname.Focus();
                    return;
                }
                if (txtUserID.Text == "")
                {
                    MessageBox.Show("Please Enter the User Name", "VELVIMEX Norradex Data Link", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtUserID.Focus();
                    return;
                }
                if (txtPwd.Text == "")
                {
                    MessageBox.Show("Please Enter the Password", "VELVIMEX Norradex Data Link", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtPwd.Focus();
                    return;
                }
                if (txtDataSourceDB2.Text == "")
                {
                    MessageBox.Show("Please Enter the Database Name", "VELVIMEX Norradex Data Link", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtDataSourceDB2.Focus();
                    return;
                }

                // A provider other than ODBC or OLE DB does not return here and goes on to the
                // chain below. btn_Click offers IBM DB2 only under those two providers.
                if (cboProvider.SelectedItem.ToString() == "VELVIMEX ODBC Provider")
                {
                    BI.conntype = "7";
                    BI.OLEDBType = "0";
                    BI.ODBCType = "1";
                    BI.Authentication = "1";
                    BI.ibmdb2odbcconnection();
                    BI.okbtnstatus = "N";
                    return;
                }
                else if (cboProvider.SelectedItem.ToString() == "VELVIMEX OLE DB Provider")
                {
                    BI.conntype = "8";
                    BI.OLEDBType = "1";
                    BI.ODBCType = "0";
                    BI.Authentication = "1";
                    BI.ibmdb2oledbconnection();
                    BI.okbtnstatus = "N";
                    return;
                }
            }

            // Same checks as IBM DB2, except that the database name is not required. ODBC gives
            // conntype "9" and OLE DB gives "10".
            if (cboDataBaseType.SelectedItem.ToString().ToUpper() == "TERADATA")
            {
                BI.UserID = txtUserID.Text;
                BI.Pwd = txtPwd.Text;
                BI.DB2DataSource = txtDataSourceDB2.Text;
                BI.DB2HostName = txthostname.Text;
                if (txthostname.Text == "")
                {
                    MessageBox.Show("Please Enter the System name or Host Name", "VELVIMEX Norradex Data Link", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txthostname.Focus();
                    return;
                }
                if (txtUserID.Text == "")
                {
                    MessageBox.Show("Please Enter the User Name", "VELVIMEX Norradex Data Link", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtUserID.Focus();
                    return;
                }
                if (txtPwd.Text == "")
                {
                    MessageBox.Show("Please Enter the Password", "VELVIMEX Norradex Data Link", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtPwd.Focus();
                    return;
                }

                if (cboProvider.SelectedItem.ToString() == "VELVIMEX ODBC Provider")
                {
                    BI.conntype = "9";
                    BI.OLEDBType = "0";
                    BI.ODBCType = "1";
                    BI.Authentication = "1";
                    BI.TeraDataodbcconnection();
                    BI.okbtnstatus = "N";
                    return;
                }
                else if (cboProvider.SelectedItem.ToString() == "VELVIMEX OLE DB Provider")
                {
                    BI.conntype = "10";
                    BI.OLEDBType = "1";
                    BI.ODBCType = "0";
                    BI.Authentication = "1";
                    BI.TeraDataoledbconnection();
                    BI.okbtnstatus = "N";
                    return;
                }
            }

			// Text File codes are set before the path check, so BI.conntype "4" and ODBCType "4"
			// are in place even when the path is empty.
			if (cboDataBaseType.SelectedItem == "Text File")
			{
				BI.Authentication = "0";
				BI.conntype = "4";
                BI.ODBCType = "4";
				BI.Path=txtpath.Text;
				// An empty path warns and skips the test, but does not return. Nothing else in
				// this method runs after it anyway.
				if (txtpath.Text == "" )
				{
                    MessageBox.Show("Please select the Data Base path", "VELVIMEX Norradex Data Link", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					txtpath.Focus();
					
				}
				else
				{
                    if (cboFormats.SelectedIndex == 2)
                    {
                        if (txtDelimiter.Text == "")
                        {
                            MessageBox.Show("Please select the text file delimiter", "VELVIMEX Norradex Data Link", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }
					BI.textconnection();
					BI.okbtnstatus = "N";
				}
			}
			else if (cboDataBaseType.SelectedIndex == -1 )
			{
                // Reached when no type is selected.
                MessageBox.Show("Please select Data Base type", "VELVIMEX Norradex Data Link", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				cboDataBaseType.Focus();
			}
			else
			{
				// SQL Server needs both a server and a database name. Either one left empty stops
				// the test with a warning.
				if (cboDataBaseType.SelectedItem.ToString() == "SQL Server") 
				{
                    BI.UserID = txtUserID.Text;
                    BI.Pwd = txtPwd.Text;
                    BI.DataSource = cboDataSource.Text;
                       
                    if(cboDataSource.Text=="")
                    {
                        MessageBox.Show("Please select the data source", "VELVIMEX Norradex Data Link",MessageBoxButtons.OK,MessageBoxIcon.Warning);
						cboDataSource.Focus();
						return;
                    }
                    if(cboDataBaseName.Text=="")
                     {
                        MessageBox.Show("Please select the Data Base Name", "VELVIMEX Norradex Data Link", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					    cboDataBaseName.Focus();
					    return;
                    }    
				}
				// MS Access needs only a file path. Every other type that reaches here, apart from
				// Excel, needs a server name.
				if (cboDataBaseType.SelectedItem.ToString() == "MS Access")
				{
					if (txtpath.Text == "" )
					{
                        MessageBox.Show("Please select the Data Base path", "VELVIMEX Norradex Data Link", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						txtpath.Focus();
						return;
					}
				}
                // Excel File is exempt because its path is chosen with the file dialog and no
                // server box is shown for it.
                if (cboDataBaseType.SelectedItem.ToString() != "MS Access" && cboDataBaseType.SelectedItem.ToString() != "Excel File")
                {
                    if (cboDataSource.Text == "")
                    {
                        MessageBox.Show("Please select the data source", "VELVIMEX Norradex Data Link", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        cboDataSource.Focus();
                        return;
                    }
                }
				// Shared path for SQL Server, MS Access, Excel File and any other remaining type.
				// Every entry is copied whether or not the type uses it.
				BI.UserID = txtUserID.Text;
				BI.Pwd = txtPwd.Text;
				BI.Path=txtpath.Text;			
				BI.DataBase=(string)cboDataBaseName.SelectedItem;
                if (cboDataSource.SelectedItem == null)
                {
                    BI.DataSource = cboDataSource.Text;
                }
                else
                {
				    BI.DataSource=(string)cboDataSource.SelectedItem;
                }
				
				if (RadWindows.Checked)
				{
					BI.Authentication = "1";
				}
				else
				{
					BI.Authentication = "0";
				}
                // MS Access keeps the conntype "4" that EnableDisable set for it. Excel File goes
                // through the provider mapping and, since only the ODBC list offers it, gets "3".
                if (cboDataBaseType.SelectedItem.ToString() != "MS Access")
                {
                    if (cboProvider.SelectedItem.ToString() == "VELVIMEX SQL Server Native Provider")
                    {
                        BI.conntype = "1";
                    }
                    else if (cboProvider.SelectedItem.ToString() == "VELVIMEX ODBC Provider")
                    {
                        BI.conntype = "3";
                    }
                    else
                    {
                        BI.conntype = "2";
                    }
                }
				// The status is reset to "N" after each test. OK only reports "Y" by setting it
				// again at its end.
				BI.testconnection();
				BI.okbtnstatus = "N";
			}
		}

		private void txtPwd_TextChanged(object sender, System.EventArgs e)
		{

		}

		private void txtDataSourceDB2_TextChanged(object sender, System.EventArgs e)
		{

		}

		private void radioButton3_CheckedChanged(object sender, System.EventArgs e)
		{

		}

        private void Login_Load(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Resets the Connection tab to the server-style layout and clears all entries, then
        /// rebuilds the type list for the new provider. The lists of types and databases are
        /// emptied, not deselected, so that no type or database handler runs on an empty choice.
        /// </summary>
        private void cboProvider_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            txtpath.Hide();
            CmdPath.Hide();
            cboDataSource.Show();
            lblauth.Show();
            RadWindows.Show();
            RadSpecific.Show();

            lbldb2datasource.Hide();
            lbldb2name.Hide();
            chkdb2Trusted.Hide();
            txtDataSourceDB2.Hide();
            txthostname.Hide();
            lblDB2hostname.Hide();
            txtUserID.Show();
            lblUsername.Show();
            txtPwd.Show();
            lblpassword.Show();
            lbldatabase.Show();
            chkPassword.Hide();
            chkBlank.Hide();
            cboDataBaseName.Show();
            lblselectserver.Show();
            lblservername.Hide();
            lblattachdb.Hide();

            txtpath.Text = "";
            txtUserID.Text = "";
            txtPwd.Text = "";
            cboDataBaseName.Items.Clear();
            cboDataSource.SelectedIndex = -1;

            // Clearing the type list also leaves no type selected, so EnableDisable matches none
            // of its branches until a new type is picked.
            cboDataBaseType.Items.Clear();
            cboDataSource.SelectedIndex = -1;
            cboDataBaseName.SelectedIndex = -1;
            txtUserID.Text = "";
            txtPwd.Text = "";
            txtpath.Text = "";
            // Resetting to Windows security raises RadWindows_CheckedChanged_1 when RadSpecific
            // had been checked, which disables the credential boxes again.
            RadWindows.Checked = true;
            txtpath.Hide();
            CmdPath.Hide();
            lblFormats.Hide();
            cboFormats.Hide();
            lblDelimiter.Hide();
            txtDelimiter.Hide();
            if (cboProvider.SelectedItem.ToString() == "VELVIMEX SQL Server Native Provider")
            {
                cboDataBaseType.Items.Clear();
                cboDataBaseType.Items.Add("SQL Server");
            }
            if (cboProvider.SelectedItem.ToString() == "VELVIMEX OLE DB Provider")
            {
                cboDataBaseType.Items.Clear();
                cboDataBaseType.Items.Add("Oracle");
                cboDataBaseType.Items.Add("SQL Server");
                cboDataBaseType.Items.Add("IBM DB2");
            }
            // This ODBC list has six types and leaves out TeraData. Pressing Next replaces it with
            // btn_Click's list of seven.
            if (cboProvider.SelectedItem.ToString() == "VELVIMEX ODBC Provider")
            {
                cboDataBaseType.Items.Clear();
                cboDataBaseType.Items.Add("MS Access");
                cboDataBaseType.Items.Add("SQL Server");
                cboDataBaseType.Items.Add("Oracle");
                cboDataBaseType.Items.Add("IBM DB2");
                cboDataBaseType.Items.Add("Excel File");
                cboDataBaseType.Items.Add("Text File");
       
            }
        }


        /// <summary>
        /// Each branch shows the fields its type needs, hides the rest, clears earlier entries and
        /// resets the server and database selections. The server-based types also set BI.ODBCType
        /// to null, so that OK runs a fresh test before confirming. With no type selected, no
        /// branch runs.
        /// </summary>
        private void EnableDisable()
        {
            #region
            // Text File shows the format row and the file row and hides every server and
            // credential field. Windows security is checked so that a later switch to a server
            // type starts from it.
            if (cboDataBaseType.SelectedItem == "Text File")
            {
                txtpath.Show();
                CmdPath.Show();
                lblFormats.Show();
                cboFormats.Show();
                lblDelimiter.Show();
                txtDelimiter.Show();
                // The format row is placed at y 110 and the file row at y 175, with the labels
                // renumbered. Excel File and MS Access move the attach label and file row back to
                // y 100 and 120. The other types hide the format and file rows.
                lblFormats.Location = new Point(20, 110);
                lblFormats.Text = "2. Formats";
                cboFormats.Location = new Point(80,110);
                lblDelimiter.Location = new Point(200, 110);
                txtDelimiter.Location = new Point(250,110);
                lblattachdb.Location = new Point(20, 150);
                lblattachdb.Text = "3. Attach a Database file as the Database Name";
                txtpath.Location = new Point(20, 175);
                CmdPath.Location = new Point(265, 175);                    
                lblselectserver.Hide();
                cboDataSource.Hide();
                lblauth.Hide();
                RadWindows.Hide();
                RadSpecific.Hide();
                txtUserID.Hide();
                lblUsername.Hide();
                txtPwd.Hide();
                chkPassword.Hide();
                chkBlank.Hide();
                lblpassword.Hide();
                lblservername.Hide();
                lbldatabase.Hide();
                cboDataBaseName.Hide();
                lblattachdb.Show();
	
                lbldb2datasource.Hide();
                lbldb2name.Hide();
                chkdb2Trusted.Hide();
                txtDataSourceDB2.Hide();
                txthostname.Hide();
                lblDB2hostname.Hide();

                txtpath.Text = "";
                txtUserID.Text = "";
                txtPwd.Text = "";
                RadWindows.Checked = true;
                cboDataBaseName.SelectedIndex = -1;
                cboDataSource.SelectedIndex = -1;

            }
            else if (cboDataBaseType.SelectedItem == "Excel File")
            {
                // Excel File uses only a path. No connection codes are set here, so
                // BtnTestConnection assigns them later through the provider mapping.
                txtpath.Show();
                CmdPath.Show();
                lblselectserver.Hide();
                cboDataSource.Hide();
                lblauth.Hide();
                RadWindows.Hide();
                RadSpecific.Hide();
                txtUserID.Hide();
                lblUsername.Hide();
                txtPwd.Hide();
                chkPassword.Hide();
                chkBlank.Hide();
                lblpassword.Hide();
                lbldatabase.Hide();
                cboDataBaseName.Hide();
                lblattachdb.Show();
                lblservername.Hide();
                txtpath.Text = "";
                txtUserID.Text = "";
                txtPwd.Text = "";
                lbldb2datasource.Hide();
                lbldb2name.Hide();
                chkdb2Trusted.Hide();
                txtDataSourceDB2.Hide();
                txthostname.Hide();
                lblDB2hostname.Hide();
                RadWindows.Checked = true;
				cboDataBaseName.SelectedIndex=-1;
				cboDataSource.SelectedIndex=-1;            
                lblFormats.Hide();
                cboFormats.Hide();
                lblDelimiter.Hide();
                txtDelimiter.Hide();
              
                lblattachdb.Location = new Point(20, 100);
                lblattachdb.Text = "2. Attach a Database file as the Database Name";
                txtpath.Location = new Point(20, 120);
                CmdPath.Location = new Point(265,120);

            }           
            else if (cboDataBaseType.SelectedItem == "Oracle")
            {
                // Oracle requires specific credentials and a typed server name, and offers no
                // database list.
                txtpath.Hide();
                CmdPath.Hide();
                cboDataSource.Show();
                // The Simple style turns the server box into a plain text entry with an
                // always-visible list, so a name can be typed.
                cboDataSource.DropDownStyle = ComboBoxStyle.Simple;
                lblauth.Show();
                RadWindows.Show();
                // Windows security is disabled and RadSpecific is checked, which runs its handler
                // and enables the credential boxes. The SQL Server branch enables RadWindows
                // again.
                RadWindows.Enabled = false;
                RadSpecific.Show();

                RadSpecific.Checked = true;
                lbldb2datasource.Hide();
                lbldb2name.Hide();
                chkdb2Trusted.Hide();
                txtDataSourceDB2.Hide();
                txthostname.Hide();
                lblDB2hostname.Hide();
                txtUserID.Show();
                lblUsername.Show();
                txtPwd.Show();
                chkPassword.Hide();
                chkBlank.Hide();
                lblpassword.Show();
                lbldatabase.Hide();
                cboDataBaseName.Hide();
                lblselectserver.Hide();
                lblattachdb.Hide();
                lblservername.Show();
                txtpath.Text = "";
                txtUserID.Text = "";
                txtPwd.Text = "";
                BI.ODBCType = null;
                cboDataBaseName.SelectedIndex = -1;
                cboDataSource.SelectedIndex = -1;
                lblFormats.Hide();
                cboFormats.Hide();
                lblDelimiter.Hide();
                txtDelimiter.Hide();

            }
            else if (cboDataBaseType.SelectedItem == "IBM DB2")
            {
                // IBM DB2 swaps the server box for host and database-name text boxes, and always
                // uses specific credentials.
                txtpath.Hide();
                CmdPath.Hide();
                txthostname.Show();
                lblDB2hostname.Show();
                cboDataSource.Hide();
                txtDataSourceDB2.Show();
                lblauth.Show();
                RadWindows.Show();
                RadWindows.Enabled = false;
                RadSpecific.Show();

                RadSpecific.Checked = true;
                lbldb2datasource.Show();
                lbldb2name.Show();
                txtUserID.Show();
                lblUsername.Show();
                txtPwd.Show();
                chkPassword.Hide();
                chkdb2Trusted.Hide();
                chkBlank.Hide();
                lblpassword.Show();
                lbldatabase.Hide();
                cboDataBaseName.Hide();
                lblselectserver.Hide();
                lblattachdb.Hide();
                lblservername.Hide();

                // The host and database boxes are cleared as well as the shared entries, so no
                // value from an earlier DB2 choice carries over.
                txtDataSourceDB2.Text = "";
                txthostname.Text = "";
                txtpath.Text = "";
                txtUserID.Text = "";
                txtPwd.Text = "";
                BI.ODBCType = null;
                cboDataBaseName.SelectedIndex = -1;
                cboDataSource.SelectedIndex = -1;
                lblFormats.Hide();
                cboFormats.Hide();
                lblDelimiter.Hide();
                txtDelimiter.Hide();
            }
            else if (cboDataBaseType.SelectedItem != null && cboDataBaseType.SelectedItem.ToString().ToUpper() == "TERADATA")
            {
                // TeraData uses the host box with the server-name label and always uses specific
                // credentials. It has no database list or database-name box.
                txtpath.Hide();
                CmdPath.Hide();
                cboDataSource.Hide();
                lblauth.Show();
                RadWindows.Show();
                RadWindows.Enabled = false;
                RadSpecific.Show();

                RadSpecific.Checked = true;
                lbldb2datasource.Hide();
                lbldb2name.Hide();
                chkdb2Trusted.Hide();
                txthostname.Hide();
                lblDB2hostname.Hide();
                txthostname.Show();
                txtDataSourceDB2.Hide();
                cboDataBaseName.Hide();
                txtUserID.Show();
                lblUsername.Show();
                txtPwd.Show();
                chkPassword.Hide();
                chkBlank.Hide();
                lblpassword.Show();
                lbldatabase.Hide();
                cboDataBaseName.Hide();
                lblselectserver.Hide();
                lblattachdb.Hide();
                lblservername.Show();
                txtpath.Text = "";
                txtUserID.Text = "";
                txtPwd.Text = "";
                BI.ODBCType = null;
                cboDataBaseName.SelectedIndex = -1;
                cboDataSource.SelectedIndex = -1;
                lblFormats.Hide();
                cboFormats.Hide();
                lblDelimiter.Hide();
                txtDelimiter.Hide();
            }

            else if (cboDataBaseType.SelectedItem == "SQL Server")
            {

                // The wait cursor is shown only around the BI.PopulateSQLServers call on
                // cboDataSource.
                Cursor = Cursors.WaitCursor;
                BI.PopulateSQLServers(cboDataSource);
                Cursor = Cursors.Default;



                // DropDown lets a server be typed when it is not listed. selectdatabasevalues and
                // BtnTestConnection then fall back to the typed Text.
                cboDataSource.DropDownStyle = ComboBoxStyle.DropDown;
                txtpath.Hide();
                CmdPath.Hide();				
                cboDataSource.Show();
                lblauth.Show();
                RadWindows.Show();
                RadSpecific.Show();
                lbldb2datasource.Hide();
                lbldb2name.Hide();
                txtDataSourceDB2.Hide();
                chkdb2Trusted.Hide();
                txthostname.Hide();
                lblDB2hostname.Hide();
                txtUserID.Show();
                lblUsername.Show();
                txtPwd.Show();
                chkPassword.Hide();
                chkBlank.Hide();
                // Windows security is enabled again after the Oracle, IBM DB2 or TeraData branches
                // disabled it, and becomes the default.
                RadWindows.Enabled =true;
                RadWindows.Checked = true;
				lblpassword.Show();
                lbldatabase.Show();
                cboDataBaseName.Show();
				lblselectserver.Show();
                lblservername.Hide();
                lblattachdb.Hide();

                txtpath.Text = "";
                txtUserID.Text = "";
                txtPwd.Text = "";
                BI.ODBCType = null;
                cboDataBaseName.SelectedIndex=-1;
				cboDataSource.SelectedIndex=-1;
                lblFormats.Hide();
                cboFormats.Hide();
                lblDelimiter.Hide();
                txtDelimiter.Hide();

			}
			else if (cboDataBaseType.SelectedItem == "MS Access")
			{
				// BI.PopulateSQLServers is also called for MS Access, even though the server box
				// is hidden for this type.
				Cursor = Cursors.WaitCursor;
                BI.PopulateSQLServers(cboDataSource); 
				Cursor = Cursors.Default;

				cboDataSource.DropDownStyle = ComboBoxStyle.DropDownList;
				txtpath.Show();
				CmdPath.Show(); 
				lblselectserver.Hide();
				cboDataSource.Hide();
				lblauth.Hide();
				RadWindows.Hide();
				RadSpecific.Hide();
				txtUserID.Hide();
				lblUsername.Hide();
				txtPwd.Hide();
                chkPassword.Hide();
                chkBlank.Hide();
                lblpassword.Hide();
				lblservername.Hide();
				lbldatabase.Hide();
				cboDataBaseName.Hide();
				lblattachdb.Show();
		

				txtpath.Text = "";
				txtUserID.Text = "";
				txtPwd.Text = "";
                lbldb2datasource.Hide();
                lbldb2name.Hide();
                chkdb2Trusted.Hide();
                txtDataSourceDB2.Hide();
                txthostname.Hide();
                lblDB2hostname.Hide();
                RadWindows.Checked = true;
				cboDataBaseName.SelectedIndex=-1;
				cboDataSource.SelectedIndex=-1;
				// These codes are set in advance for MS Access. BtnTestConnection keeps conntype
				// "4" for this type, and the non-null ODBCType makes OK call BI.onokbuttonmessage
				// without running a test first.
				BI.conntype="4";  
                BI.ODBCType = "2";
                lblFormats.Hide();
                cboFormats.Hide();
                lblDelimiter.Hide();
                txtDelimiter.Hide();

                lblattachdb.Location = new Point(20, 100);
                lblattachdb.Text = "2. Attach a Database file as the Database Name";
                txtpath.Location = new Point(20, 120);
                CmdPath.Location = new Point(265, 120);                         

			}
            #endregion
		}

        private void Connection_Click(object sender, System.EventArgs e)
        {

        }

        private void btn_help_Click_1(object sender, System.EventArgs e)
        {
            // The help file always opens at its table of contents, whichever tab is showing.
            HelpNavigator helper = HelpNavigator.TableOfContents;  
            Help.ShowHelp(this, helpfile, helper);
        }

        private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// SelectionChangeCommitted is raised only by a user's choice, so the preselection made in
        /// PopulateDropDowns does not enable the delimiter box.
        /// </summary>
        private void cboFormats_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (cboFormats.SelectedIndex == 2)
            {
                txtDelimiter.Enabled = true;
                // The system colour names "Info" and "InactiveBorder" mark the box as editable or
                // not, on top of the Enabled state.
                txtDelimiter.BackColor = Color.FromName("Info");
            }
            else
            {
                txtDelimiter.Enabled = false;
                txtDelimiter.BackColor = Color.FromName("InactiveBorder");
            }
        }
        /// <summary>
        /// Maps the format index to strFormat: 0 gives "CSVDelimited", 1 gives "TabDelimited", and
        /// 2 gives "Delimited(x)" with x the trimmed delimiter. Any other index leaves strFormat
        /// unchanged.
        /// </summary>
        private void Format()
        {
            if (cboFormats.SelectedIndex == 0)
            {
                strFormat = "CSVDelimited";
            }
            else if (cboFormats.SelectedIndex == 1)
            {
                strFormat = "TabDelimited";
            }
            else if (cboFormats.SelectedIndex == 2)
            {
                strFormat = "Delimited(" + txtDelimiter.Text.Trim() + ")";
            }
        }
	}
}
