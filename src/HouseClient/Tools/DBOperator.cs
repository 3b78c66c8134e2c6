/*
 * Holds one open SQLite connection for each instance and runs queries and statements on it. The
 * constructor opens the connection at once, and it stays open until Dispose. ExecuteQuery and
 * ExecuteNonQuery both lock that connection, so calls from several threads run one at a time. Each
 * call builds its command through CreateCommand, which binds any parameters, and disposes the
 * command afterwards. ContainsTable looks the table up in sqlite_master through ExecuteQuery.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;

namespace HouseClient.Tools
{
    /// <summary>
    /// One SQLite database file; calls from several threads take turns on its connection.
    /// </summary>
    public class DBOperator : IDisposable
    {
        private SQLiteConnection _connection;

        public DBOperator(string file, bool readOnly)
        {
            SQLiteConnectionStringBuilder builder = new SQLiteConnectionStringBuilder();
            builder.DataSource = file;
            builder.ReadOnly = readOnly;
            _connection = new SQLiteConnection(builder.ToString());
            _connection.Open();
        }

        public bool ContainsTable(string name)
        {
            DbParameter[] parms = new DbParameter[] {
                    new SQLiteParameter("@name", name),
                };
            DataSet ds = ExecuteQuery("select count(*) from sqlite_master where [type]='table' and [name]=@name;", parms);
            // count(*) gives one row with one column, and any value above zero means a table of
            // that name exists.
            return Convert.ToInt32(ds.Tables[0].Rows[0][0]) > 0;
        }

        public DataSet ExecuteQuery(string sql, DbParameter[] parms = null)
        {
            lock (_connection)
            {
                using (SQLiteCommand cmd = CreateCommand(sql, parms))
                using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmd))
                {
                    DataSet ds = new DataSet();
                    // Fill puts each result set in its own table, so a single select is read from
                    // Tables[0].
                    adapter.Fill(ds);
                    return ds;
                }
            }
        }

        /// <summary>
        /// Runs every statement of sql.
        /// </summary>
        public int ExecuteNonQuery(string sql, DbParameter[] parms = null)
        {
            lock (_connection)
            {
                using (SQLiteCommand cmd = CreateCommand(sql, parms))
                {
                    return cmd.ExecuteNonQuery();
                }
            }
        }

        private SQLiteCommand CreateCommand(string sql, DbParameter[] parms)
        {
            SQLiteCommand cmd = new SQLiteCommand(sql, _connection);
            if (parms != null)
            {
                cmd.Parameters.AddRange(parms);
            }
            return cmd;
        }

        public void Dispose()
        {
            _connection.Dispose();
        }
    }
}
