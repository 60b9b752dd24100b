/*
 * Lets the user create or edit an OLE DB connection string through the Data Link Properties
 * dialog, and parses connection strings to read or remove single keys. ShowConnectionDialog
 * parents the dialog to the form given to the constructor, opens an OleDbConnection on the
 * resulting string and returns the string as the open connection reports it. The static helpers
 * load the string into a DbConnectionStringBuilder, which throws on malformed input before their
 * try blocks run. ShowNewConnectionDialog takes its string from a separate login form instead.
 */
using System;
using System.Windows.Forms;
using MSDASC;
using ADODB;
using System.Data.OleDb;
using System.Data.Common;

namespace VELVIMEX.Business.UI
{
    class ConnectionStringBuilder
    {
        /// <summary>
        /// Only its window handle is used, to parent the dialog opened by ShowConnectionDialog.
        /// </summary>
        private Form _parentForm = new Form();
        public ConnectionStringBuilder(Form parentForm)
        {
            try
            {
                _parentForm = parentForm;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Null or empty input prompts for a new connection; otherwise the input is offered for
        /// editing. A cancelled new prompt returns an empty string, and a cancelled edit returns
        /// the input unchanged. A string that cannot be opened throws instead of being returned.
        /// </summary>
        public string ShowConnectionDialog(string connectionString)
        {
            string rerurnConnStr = string.Empty;
            ADODB.Connection cn = null;
            MSDASC.DataLinks dlink = null;
            try
            {
                //1.Instantiate MSDASC.DataLinks object 
                dlink = new DataLinksClass();
                //2.Set the parent window handle of the Data Link Properties dialog box.
                ((IDataSourceLocator)dlink).hWnd = (int)_parentForm.Handle;
                OleDbConnection cOleDb;
                //3.Check for an initial connection string.
                if (null == (connectionString) || connectionString.Length == 0)
                {
                    //4.Use the DataLinks object to prompt the user for connection information using the PromptNew method. 
                    cn = (ADODB.Connection)((IDataSourceLocator)dlink).PromptNew();
                    //5. If a connection was made, get the ConnectionString property
                    if (null != cn)
                    {
                        cOleDb = new OleDbConnection(cn.ConnectionString);
                        // Opening tests the chosen settings; if the source cannot be reached, the
                        // exception propagates and nothing is returned.
                        cOleDb.Open();
                        // Read after Open, so under ADO.NET rules the password is left out unless
                        // Persist Security Info is true.
                        rerurnConnStr = cOleDb.ConnectionString;
                        cOleDb.Close();
                    }
                }
                else
                {
                    //6.Instantiate a connection object and set its ConnectionString property.
                    cn = new ADODB.ConnectionClass();
                    cn.ConnectionString = connectionString;
                    //7. Call the DataLinks object's PromptEdit method, 
                    //passing it your connection object so that the user can define connection settings.
                    object nobj = cn;
                    bool retflag;
                    // PromptEdit edits the connection in place through nobj and returns false when
                    // the user cancels.
                    retflag = ((IDataSourceLocator)dlink).PromptEdit(ref nobj);
                    //8. If the connection was made, get the ConnectionString property from the connection object.
                    if (retflag == true)
                    {
                        //connection string valid.
                        //9.Validate oelDB connection
                        
                        cn = (ADODB.Connection)nobj;
                        cOleDb = new OleDbConnection(cn.ConnectionString);
                        cOleDb.ConnectionString = cOleDb.ConnectionString.ToString();
                        cOleDb.Open();
                        rerurnConnStr = cOleDb.ConnectionString;
                        cOleDb.Close();
                    }
                    else
                    {
                        //dialog cancelled, return the base connection string.
                        rerurnConnStr = connectionString;
                    }
                }

                return (rerurnConnStr);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Driver is checked after Provider, so when both keys are present the Driver value is
        /// returned; with neither key, the result is empty. Key lookup ignores case.
        /// </summary>
        public static string GetProvider(string ConnectionString)
        {
            DbConnectionStringBuilder dbConn = new DbConnectionStringBuilder();
            dbConn.ConnectionString = ConnectionString;
            string strProvider = string.Empty;
            object objProvider = null;
            try
            {
                if (dbConn.TryGetValue("Provider", out objProvider))
                    strProvider = objProvider.ToString();

                if (dbConn.TryGetValue("Driver", out objProvider))
                    strProvider = objProvider.ToString();
            }
            catch (Exception)
            {
                throw;
            }

            return strProvider;

        }

        /// <summary>
        /// Returns the string rebuilt by the builder, so its formatting can differ from the input
        /// even when strKey is absent and nothing is removed.
        /// </summary>
        public static string RemoveKeyInConnStr(string ConnectionString, string strKey)
        {
            DbConnectionStringBuilder dbConn = new DbConnectionStringBuilder();
            dbConn.ConnectionString = ConnectionString;
            try
            {
                if (dbConn.ContainsKey(strKey))
                {
                    dbConn.Remove(strKey);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dbConn.ConnectionString;

        }

        /// <summary>
        /// Looks only for the Initial Catalog key; a string that names its database any other way
        /// gives an empty result.
        /// </summary>
        public static string GetInitialCatalog(string ConnectionString)
        {
            DbConnectionStringBuilder dbConn = new DbConnectionStringBuilder();
            dbConn.ConnectionString = ConnectionString;
            string strInitialCatalog = string.Empty;
            object objInitialCatalog = null;
            try
            {
                if (dbConn.TryGetValue("Initial Catalog", out objInitialCatalog))
                    strInitialCatalog = objInitialCatalog.ToString();
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return strInitialCatalog;

        }

        /// <summary>
        /// ShowDialog blocks until the login form closes, and only then is constrvalue read, so the
        /// string is taken after the user has finished with the form.
        /// </summary>
        public string ShowNewConnectionDialog(string connectionString)
        {
            VelroNo.Login objLogin = new VelroNo.Login();
            objLogin.ShowDialog();
            string rerurnConnStr = string.Empty;            
            rerurnConnStr = VelroNo.BI.constrvalue();
            try
            {
                return (rerurnConnStr);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
