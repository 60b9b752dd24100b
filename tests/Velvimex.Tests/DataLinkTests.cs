/*
 * Drives the VelroNo data link dialog and the static state of BI the way a user would. The tests
 * check the connection string built from the stored login fields, the database list read from a
 * running server, the text-file check that writes schema.ini, and the type list rebuilt after a
 * provider change. SqlServerLogin fills the static fields of BI, and
 * CreateDatabaseSpecificConnection is called only after it. The dialog tests build a Login through
 * Dialog and reach its private controls by reflection through Control. They press OK through Ok,
 * which collects and closes every message box OK raises, so a modal box never stalls a test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using VelroNo;
using Xunit;

namespace Velvimex.Tests
{
    // The Data Link dialog (VelroNo.Login and BI) with its data files ConnectionStrings.xml and SQLStatements.xml.
    // BI keeps its test flag on VelvimexRepository.Instance, which the repository tests replace: run with them, not beside them.
    [Collection("Repository")]
    public class DataLinkTests
    {
        [Fact]
        public void SqlServerSourceStringIsBuiltFromConnectionStringsXml()
        {
            // BI's fields are static, so they are filled before CreateDatabaseSpecificConnection
            // is called. The assertion expects each of them, including the password passed in, to
            // appear in the string that constrvalue returns.
            SqlServerLogin("secret");
            BI.CreateDatabaseSpecificConnection();
            Assert.Equal("factory=System.Data.OleDb;Provider=SQLOLEDB;Data Source=127.0.0.1;Initial Catalog=master;User ID=sa;Password=secret%SQL",
                BI.constrvalue());
        }

        // Needs the SQL Server stand-in (stubs/SqlServer/start.sh).
        [Fact]
        public void DatabasesOfTheServerAreListedWithTheQueryOfSqlStatementsXml()
        {
            string settings = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "stubs", "SqlServer", "settings.conf");
            // The password is the text after the 9-character prefix login.sa= on the first line
            // that starts with it, so a line login.sa=abc gives abc.
            SqlServerLogin(File.ReadAllLines(settings).First(l => l.StartsWith("login.sa=")).Substring(9));
            BI.CreateDatabaseSpecificConnection();
            ComboBox databases = new ComboBox();
            // LoadLoginDatabaseTables fills the combo box passed in, and only the presence of
            // master is checked, so other databases on the server do not affect the result.
            BI.LoadLoginDatabaseTables(databases);
            Assert.Contains("master", databases.Items.Cast<object>());
        }

        [Fact]
        public void OkOnATextFileChecksItsFormatAndWritesSchemaIniBesideIt()
        {
            // A new directory for each run, named with a GUID without hyphens, keeps any
            // schema.ini from an earlier run out of the comparisons below.
            string dir = Path.Combine(Path.GetTempPath(), "datalink-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "people.csv"), "id,name\n1,Ada\n");
            // A file with a single column is the case the dialog is expected to refuse as the
            // wrong format.
            File.WriteAllText(Path.Combine(dir, "single.csv"), "id\n1\n");
            using (Login login = Dialog("VELVIMEX ODBC Provider", "Text File"))
            {
                Control(login, "txtpath").Text = Path.Combine(dir, "single.csv");
                // After a refusal the dialog stays visible, which is why the same login can be
                // given the second path.
                Assert.Contains("Please select correct format", Ok(login));
                Assert.True(login.Visible);

                Control(login, "txtpath").Text = Path.Combine(dir, "people.csv");
                // Messages are not checked here; the dialog hiding itself is the sign that OK
                // accepted the file.
                Ok(login);
                Assert.False(login.Visible);
            }
            // The section is headed by the bare file name, not the full path.
            Assert.Equal("[people.csv]\nColNameHeader=True\nFormat=CSVDelimited\nCharacterSet=OEM\n", File.ReadAllText(Path.Combine(dir, "schema.ini")));

            // OK again on that file, then on one with more dots and an upper-case extension: one section a file.
            File.WriteAllText(Path.Combine(dir, "orders.2024.CSV"), "id,amount\n1,5\n");
            // Each file gets its own dialog, and the only message allowed is the success notice.
            // The expected file afterwards holds exactly two sections, so pressing OK again on
            // people.csv must not add a second one.
            foreach (string file in new[] { "people.csv", "orders.2024.CSV" })
                using (Login login = Dialog("VELVIMEX ODBC Provider", "Text File"))
                {
                    Control(login, "txtpath").Text = Path.Combine(dir, file);
                    Assert.DoesNotContain(Ok(login), m => m != "Test connection succeeded");
                    Assert.False(login.Visible);
                }
            Assert.Equal("[people.csv]\nColNameHeader=True\nFormat=CSVDelimited\nCharacterSet=OEM\n[orders.2024.CSV]\nColNameHeader=True\nFormat=CSVDelimited\nCharacterSet=OEM\n",
                File.ReadAllText(Path.Combine(dir, "schema.ini")));
            // The delete is recursive because the directory still holds the csv files and
            // schema.ini.
            Directory.Delete(dir, true);
        }

        [Fact]
        public void OkWithoutAServerIsRefusedWithTheDialogsWarning()
        {
            using (Login login = Dialog("VELVIMEX OLE DB Provider", "SQL Server"))
            {
                // Comparing with a one-element array means exactly one message box appears, and it
                // carries this text.
                Assert.Equal(new[] { "Please select the data source" }, Ok(login));
                Assert.True(login.Visible);
            }
        }

        [Fact]
        public void ChangingTheProviderAfterATypeAndDatabaseAreChosenRebuildsTheTypeList()
        {
            using (Login login = Dialog("VELVIMEX SQL Server Native Provider", "SQL Server"))
            {
                // The database combo is filled by hand, so a database is selected without any
                // server being queried.
                ComboBox databases = (ComboBox)Control(login, "cboDataBaseName");
                databases.Items.Add("master");
                databases.SelectedIndex = 0;
                // The provider change runs inside Answer so that any message box it raises is
                // caught; Empty asserts that none appears.
                Assert.Empty(Answer(() => ((ListBox)Control(login, "cboProvider")).SelectedItem = "VELVIMEX OLE DB Provider"));
                Assert.Equal(new[] { "Oracle", "SQL Server", "IBM DB2" }, ((ComboBox)Control(login, "cboDataBaseType")).Items.Cast<string>());
            }
        }

        static void SqlServerLogin(string password)
        {
            BI.conntype = "2";
            BI.ODBCType = "0";
            BI.Authentication = "0";
            BI.DataSource = "127.0.0.1";
            BI.DataBase = "master";
            BI.UserID = "sa";
            BI.Pwd = password;
        }

        // The dialog as a user leaves it: provider chosen, Next pressed, database type chosen.
        static Login Dialog(string provider, string databaseType)
        {
            // Show makes the form visible, so the Visible checks in the tests reflect what OK did
            // rather than a form that was never shown.
            Login login = new Login();
            login.Show();
            ((ListBox)Control(login, "cboProvider")).SelectedItem = provider;
            login.btn_Click();
            ((ComboBox)Control(login, "cboDataBaseType")).SelectedItem = databaseType;
            return login;
        }

        static Control Control(Login login, string name)
        {
            // Reads a private instance field of Login by name. GetField returns null for an
            // unknown name, and the call then throws a NullReferenceException.
            return (Control)typeof(Login).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(login);
        }

        // Presses OK and answers every message box it raises, returning their texts (Mono's MessageBoxForm keeps
        // its text in msgbox_text).
        static List<string> Ok(Login login)
        {
            // PerformClick runs the click handler synchronously, so any box it shows is modal and
            // only the timer in Answer can close it.
            return Answer(() => ((Button)Control(login, "btn_ok")).PerformClick());
        }

        static List<string> Answer(Action act)
        {
            List<string> texts = new List<string>();
            // The WinForms timer ticks every 50 ms through the message loop, which a modal box
            // keeps pumping while it is open.
            using (Timer answer = new Timer { Interval = 50 })
            {
                answer.Tick += delegate
                {
                    // ToList takes a snapshot because closing a form changes Application.OpenForms
                    // during the loop; boxes are picked out by the type name MessageBoxForm.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
                        box.Close();
                    }
                };
                answer.Start();
                // The action runs only after Start, so the timer is already live when the first
                // box opens; leaving the using block disposes the timer and stops it.
                act();
            }
            // Texts come in the order the boxes were closed, and an action that shows no box
            // returns an empty list.
            return texts;
        }
    }
}
