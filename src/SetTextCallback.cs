using System.Windows.Forms;
using System.ServiceProcess;
using System.Data.SqlClient;
using Microsoft.SqlServer.Management.Smo;

namespace SQLServerInstanceFinder
{
    // Declare the delegate for updating the text
    internal delegate void SetTextCallback(string text);
}
