using System;
using System.Threading;
using Common;
using MySqlConnector;
using Network;

// Tests share static state (RuntimeData, MySqlHelper settings, the tag tables): run them one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace WpfCommon.Tests
{
    /// <summary>Where the tests find the database: WPFCOMMON_DB_HOST and WPFCOMMON_DB_PORT, else localhost:3306.</summary>
    public static class Db
    {
        private static int _nextID = 1000 + new Random().Next(50000);

        public static string Host
        {
            get
            {
                string host = Environment.GetEnvironmentVariable("WPFCOMMON_DB_HOST");
                return string.IsNullOrWhiteSpace(host) ? "localhost" : host;
            }
        }

        public static int Port
        {
            get { return int.TryParse(Environment.GetEnvironmentVariable("WPFCOMMON_DB_PORT"), out int port) ? port : 3306; }
        }

        /// <summary>A number no other test of this run uses (device IDs, test IDs, NUIDs).</summary>
        public static int NextID()
        {
            return Interlocked.Increment(ref _nextID);
        }

        /// <summary>A connected session on the test server, as the app sets it up after connecting.</summary>
        public static Client Client(SvrVersionType version, bool client9 = false)
        {
            Common.MySqlHelper.Port = Port;
            Client client = client9 ? new Client9() : new Client();
            client.SvrIP = Host;
            client.Connected = true;
            client.SvrVersion = version;
            return client;
        }

        /// <summary>Runs fixture SQL on a database of the test server; values go in as @p0, @p1, ...</summary>
        public static void Exec(string database, string sql, params object[] values)
        {
            var builder = new MySqlConnectionStringBuilder { Server = Host, Port = (uint)Port, UserID = "root", Database = database };
            using (var conn = new MySqlConnection(builder.ConnectionString))
            using (var cmd = new MySqlCommand(sql, conn))
            {
                for (int i = 0; i < values.Length; i++)
                {
                    cmd.Parameters.AddWithValue("@p" + i, values[i]);
                }
                conn.Open();
                cmd.ExecuteNonQuery();
            }
        }
    }
}
