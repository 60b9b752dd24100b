// Stand-in for the MSDASC COM interop assembly (OLE DB Data Link Properties dialog), which this
// machine does not have: a plain dialog in which the user types or edits the OLE DB connection string.
using System.Drawing;
using System.Windows.Forms;

namespace MSDASC
{
    public interface IDataSourceLocator
    {
        int hWnd { get; set; }
        object PromptNew();
        bool PromptEdit(ref object ppADOConnection);
    }

    public interface DataLinks : IDataSourceLocator
    {
    }

    public class DataLinksClass : DataLinks
    {
        public int hWnd { get; set; }

        /// <summary>Returns a new ADODB connection holding the typed string, or null on Cancel.</summary>
        public object PromptNew()
        {
            string connectionString = Prompt(string.Empty);
            if (connectionString == null)
                return null;
            ADODB.Connection connection = new ADODB.ConnectionClass();
            connection.ConnectionString = connectionString;
            return connection;
        }

        /// <summary>Edits the string of the given ADODB connection; false on Cancel.</summary>
        public bool PromptEdit(ref object ppADOConnection)
        {
            ADODB.Connection connection = (ADODB.Connection)ppADOConnection;
            string connectionString = Prompt(connection.ConnectionString);
            if (connectionString == null)
                return false;
            connection.ConnectionString = connectionString;
            return true;
        }

        private string Prompt(string connectionString)
        {
            using (Form dialog = new Form())
            {
                Label label = new Label();
                TextBox textBox = new TextBox();
                Button okButton = new Button();
                Button cancelButton = new Button();
                CheckBox savePassword = new CheckBox();

                label.Text = "OLE DB connection string (for example Provider=SQLOLEDB.1;Persist Security Info=True;User ID=sa;Password=...;Initial Catalog=Sales;Data Source=127.0.0.1):";
                label.Location = new Point(12, 9);
                label.Size = new Size(460, 30);
                textBox.Location = new Point(12, 42);
                textBox.Size = new Size(460, 20);
                textBox.Text = connectionString;
                // As the real dialog's "Allow saving password": Persist Security Info=True keeps the
                // password in the string the caller reads back after opening the connection.
                savePassword.Text = "Allow saving password";
                savePassword.Location = new Point(12, 74);
                savePassword.Size = new Size(200, 24);
                okButton.Text = "OK";
                okButton.DialogResult = DialogResult.OK;
                okButton.Location = new Point(316, 74);
                cancelButton.Text = "Cancel";
                cancelButton.DialogResult = DialogResult.Cancel;
                cancelButton.Location = new Point(397, 74);

                dialog.Text = "Data Link Properties";
                dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
                dialog.StartPosition = FormStartPosition.CenterScreen;
                dialog.MinimizeBox = false;
                dialog.MaximizeBox = false;
                dialog.ClientSize = new Size(484, 108);
                dialog.Controls.AddRange(new Control[] { label, textBox, savePassword, okButton, cancelButton });
                dialog.AcceptButton = okButton;
                dialog.CancelButton = cancelButton;

                if (dialog.ShowDialog() != DialogResult.OK)
                    return null;
                // A key given twice takes its last value, so a ticked box wins over the typed text.
                return savePassword.Checked ? textBox.Text.TrimEnd(';') + ";Persist Security Info=True" : textBox.Text;
            }
        }
    }
}
