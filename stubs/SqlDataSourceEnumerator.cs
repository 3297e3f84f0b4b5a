// Stand-in for System.Data.Sql.SqlDataSourceEnumerator, whose GetDataSources() Mono does not implement
// (compiled into the program on non-Windows builds only). On Windows it gathers the answers of the SQL Server
// Browser services on the network. Here each line of the text file named by the environment variable
// SQLBROWSER_ANSWERS is one such answer, in the Browser's own form of name;value pairs, e.g.
// ServerName;DBHOST;InstanceName;SQLEXPRESS;IsClustered;No;Version;10.50.1600.1;tcp;1433;;
// With the variable unset or no such file there are no answers, as on a network without SQL Server.
using System.IO;

namespace System.Data.Sql
{
    public sealed class SqlDataSourceEnumerator
    {
        public static SqlDataSourceEnumerator Instance { get; } = new SqlDataSourceEnumerator();

        public DataTable GetDataSources()
        {
            DataTable dataSources = new DataTable("SqlDataSources");
            foreach (string column in new[] { "ServerName", "InstanceName", "IsClustered", "Version" })
            {
                dataSources.Columns.Add(column, typeof(string));
            }

            string answersFile = Environment.GetEnvironmentVariable("SQLBROWSER_ANSWERS");
            if (string.IsNullOrEmpty(answersFile) || !File.Exists(answersFile))
            {
                return dataSources;
            }

            foreach (string answer in File.ReadAllLines(answersFile))
            {
                if (answer.Trim().Equals(""))
                {
                    continue;
                }

                string[] fields = answer.Split(';');
                DataRow row = dataSources.NewRow();
                for (int i = 0; i + 1 < fields.Length; i += 2)
                {
                    if (dataSources.Columns.Contains(fields[i]))
                    {
                        row[fields[i]] = fields[i + 1];
                    }
                }

                // The default instance answers as MSSQLSERVER, and its InstanceName is blank here.
                if (row["InstanceName"].ToString().Equals("MSSQLSERVER"))
                {
                    row["InstanceName"] = "";
                }
                dataSources.Rows.Add(row);
            }
            return dataSources;
        }
    }
}
