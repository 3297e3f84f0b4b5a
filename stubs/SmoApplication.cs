// Stand-in for SmoApplication of SQL Server Management Objects (the package Microsoft.SqlServer.SqlManagementObjects,
// referenced on Windows builds only). Under Mono the real EnumAvailableSqlServers ends in the unimplemented
// SqlDataSourceEnumerator.GetDataSources(); like SMO, this one builds its list on the SQL Server Browser answers,
// here those of the SqlDataSourceEnumerator stand-in.
using System;
using System.Data;
using System.Data.Sql;

namespace Microsoft.SqlServer.Management.Smo
{
    public class SmoApplication
    {
        public static DataTable EnumAvailableSqlServers(bool localOnly)
        {
            DataTable servers = new DataTable("Servers");
            servers.Columns.Add("Name", typeof(string));
            servers.Columns.Add("Server", typeof(string));
            servers.Columns.Add("Instance", typeof(string));
            servers.Columns.Add("IsClustered", typeof(bool));
            servers.Columns.Add("Version", typeof(string));
            servers.Columns.Add("IsLocal", typeof(bool));

            foreach (DataRow answer in SqlDataSourceEnumerator.Instance.GetDataSources().Rows)
            {
                string server = answer["ServerName"].ToString();
                string instance = answer["InstanceName"].ToString();
                bool isLocal = server.Equals(Environment.MachineName, StringComparison.OrdinalIgnoreCase);

                if (!localOnly || isLocal)
                {
                    servers.Rows.Add(instance.Equals("") ? server : server + "\\" + instance, server, instance,
                        answer["IsClustered"].ToString().Equals("Yes"), answer["Version"].ToString(), isLocal);
                }
            }
            return servers;
        }
    }
}
