// Stand-in for the ADODB COM interop assembly (ADO Connection), which this machine does not have:
// only the connection string that ConnectionStringBuilder hands to and from the Data Link dialog.
namespace ADODB
{
    public interface Connection
    {
        string ConnectionString { get; set; }
    }

    public class ConnectionClass : Connection
    {
        public string ConnectionString { get; set; }
    }
}
