/*
 * Runs SQL text against an embedded Firebird database file, opening a fresh connection for every
 * call and disposing it before returning, except in the data reader path, where closing the reader
 * closes the connection. Each public method builds its command through CreateCommand on a
 * connection from CreateConnection. Failures are always logged through Helper.LogException;
 * ExecuteSentence then rethrows, while every other method returns null instead.
 */
using System;
using System.Data;
using System.Data.Common;

using FirebirdSql.Data.FirebirdClient;  

namespace BingDesktopChanger
{
    class DataContext
    {
        #region Instance members

        /// <summary>
        /// Returns the affected-row count from ExecuteNonQuery; the int.MinValue start is
        /// overwritten whenever the command runs, and on failure the exception is rethrown, so that
        /// value is not returned.
        /// </summary>
        public virtual int ExecuteSentence(string sentence)
        {
            try
            {
                int rowsAffected = int.MinValue;

                using (DbConnection connection = CreateConnection())
                {
                    using (DbCommand command = CreateCommand(connection, sentence))
                    {
                        rowsAffected = command.ExecuteNonQuery();
                    }
                }
                return rowsAffected;
            }
            catch (Exception exc)
            {
                Helper.LogException(exc);
                throw;
            }
        }

        /// <summary>
        /// Runs the sentences in order on one connection and one reused command, so the result
        /// array lines up index for index with the input; for example, {"UPDATE ...", "", null}
        /// yields {n, -1, -1}. A failure in any sentence returns null, discarding the counts
        /// already gathered.
        /// </summary>
        public virtual int[] ExecuteSentences(string[] sentences)
        {
            try
            {
                int[] rowsAffected = new int[sentences.Length];

                using (DbConnection connection = CreateConnection())
                {
                    using (DbCommand command = CreateCommand(connection, String.Empty))
                    {
                        for (int i = 0; i < sentences.Length; i++)
                        {
                            // Null or empty entries are not sent to the server and are marked -1
                            // in the result.
                            if (String.IsNullOrEmpty(sentences[i]))
                            {
                                rowsAffected[i] = -1;
                            }
                            else
                            {
                                command.CommandText = sentences[i];
                                rowsAffected[i] = command.ExecuteNonQuery();
                            }
                        }
                    }
                }
                return rowsAffected;
            }
            catch (Exception exc)
            {
                Helper.LogException(exc);
                return null;
            }
        }

        public virtual object ExecuteScalar(string sentence)
        {
            return ExecuteScalar(sentence, null);
        }

        /// <summary>
        /// Returns the first column of the first row, or null both on failure and when the query
        /// yields no rows, so the return value alone does not tell these cases apart.
        /// </summary>
        public virtual object ExecuteScalar(string sentence, params DbParameter[] parameters)
        {
            try
            {
                object result = null;

                using (DbConnection connection = CreateConnection())
                {
                    using (DbCommand command = CreateCommand(connection, sentence))
                    {
                        // A null or empty parameter array, including the null passed by the
                        // one-argument overload, leaves the command without parameters.
                        if (parameters != null && parameters.Length > 0)
                        {
                            command.Parameters.AddRange(parameters);
                        }
                        result = command.ExecuteScalar();
                    }
                }
                return result;
            }
            catch (Exception exc)
            {
                Helper.LogException(exc);
                return null;
            }
        }

        /// <summary>
        /// The caller owns the returned reader and must close it to release the connection; null is
        /// returned on failure.
        /// </summary>
        public virtual IDataReader ExecuteDataReader(string query)
        {
            DbConnection connection = null;
            try
            {
                connection = CreateConnection();

                using (DbCommand command = CreateCommand(connection, query))
                {
                    // CloseConnection ties the connection's lifetime to the reader, which is why
                    // the connection is not in a using block here.
                    return command.ExecuteReader(CommandBehavior.CloseConnection);
                }
            }
            catch (Exception exc)
            {
                // With no reader to close it, a connection that was opened is disposed here.
                if (connection != null)
                {
                    connection.Dispose();
                }
                Helper.LogException(exc);
                return null;
            }
        }

        public virtual DataTable ExecuteDataTable(string query)
        {
            return ExecuteDataTable(query, null);
        }

        public virtual DataTable ExecuteDataTable(string query, params DbParameter[] parameters)
        {
            try
            {
                DataTable table = new DataTable();

                using (DbConnection connection = CreateConnection())
                {
                    using (DbCommand command = CreateCommand(connection, query))
                    {
                        if (parameters != null && parameters.Length > 0)
                        {
                            command.Parameters.AddRange(parameters);
                        }
                        // Load consumes the whole result set while the connection is still open,
                        // so the returned table stays usable after the connection is disposed.
                        table.Load(command.ExecuteReader());
                    }
                }
                return table;
            }
            catch (Exception exc)
            {
                Helper.LogException(exc);
                return null;
            }
        }

        #endregion

        #region Private members

        private DbCommand CreateCommand(DbConnection connection, string sentence)
        {
            DbCommand command = connection.CreateCommand();
            command.CommandText = sentence;
            command.CommandType = CommandType.Text;
            return command;
        }

        /// <summary>
        /// Each call opens a new connection to the local embedded database file, and callers are
        /// responsible for disposing it.
        /// </summary>
        private DbConnection CreateConnection()
        {
            FbConnectionStringBuilder connectionString = new FbConnectionStringBuilder();
            connectionString.ServerType = FbServerType.Embedded;
            connectionString.UserID = "sysdba";
            connectionString.Database = "BingDesktopChanger.fdb";

            FbConnection fbConnection = new FbConnection(connectionString.ToString());
            fbConnection.Open();
            return fbConnection;
        }

        #endregion
    }
}
