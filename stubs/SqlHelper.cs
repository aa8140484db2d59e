// Replacement for Microsoft.ApplicationBlocks.Data.SqlHelper, which NuGet does not serve: only the
// overloads that this project calls, doing the real work through System.Data.SqlClient.
using System.Data;
using System.Data.SqlClient;

namespace Microsoft.ApplicationBlocks.Data
{
    public static class SqlHelper
    {
        static SqlCommand Command(SqlConnection connection, SqlTransaction transaction, CommandType commandType, string commandText, SqlParameter[] parameters)
        {
            SqlCommand command = new SqlCommand(commandText, connection, transaction);
            command.CommandType = commandType;
            // Parameters go in exactly as given. The application block differs in three ways: it
            // skips null entries, it sends DBNull.Value for input parameters whose Value is null,
            // and it clears the command's parameters after the call. This replacement does none of
            // these.
            if (parameters != null)
                command.Parameters.AddRange(parameters);
            return command;
        }

        public static int ExecuteNonQuery(string connectionString, CommandType commandType, string commandText, params SqlParameter[] parameters)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                connection.Open();
                using (SqlCommand command = Command(connection, null, commandType, commandText, parameters))
                    return command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The transaction is not checked. The application block throws ArgumentNullException for a
        /// null transaction and ArgumentException for one already committed or rolled back.
        /// </summary>
        public static int ExecuteNonQuery(SqlTransaction transaction, CommandType commandType, string commandText, params SqlParameter[] parameters)
        {
            using (SqlCommand command = Command(transaction.Connection, transaction, commandType, commandText, parameters))
                return command.ExecuteNonQuery();
        }

        public static object ExecuteScalar(string connectionString, CommandType commandType, string commandText, params SqlParameter[] parameters)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                connection.Open();
                using (SqlCommand command = Command(connection, null, commandType, commandText, parameters))
                    return command.ExecuteScalar();
            }
        }

        public static object ExecuteScalar(SqlTransaction transaction, CommandType commandType, string commandText, params SqlParameter[] parameters)
        {
            using (SqlCommand command = Command(transaction.Connection, transaction, commandType, commandText, parameters))
                return command.ExecuteScalar();
        }

        /// <summary>The connection closes when the caller closes the reader.</summary>
        public static SqlDataReader ExecuteReader(string connectionString, CommandType commandType, string commandText, params SqlParameter[] parameters)
        {
            SqlConnection connection = new SqlConnection(connectionString);
            try
            {
                connection.Open();
                return Command(connection, null, commandType, commandText, parameters).ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                connection.Close();
                throw;
            }
        }

        public static DataSet ExecuteDataset(string connectionString, CommandType commandType, string commandText, params SqlParameter[] parameters)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                connection.Open();
                return Fill(Command(connection, null, commandType, commandText, parameters));
            }
        }

        public static DataSet ExecuteDataset(SqlTransaction transaction, CommandType commandType, string commandText, params SqlParameter[] parameters)
        {
            return Fill(Command(transaction.Connection, transaction, commandType, commandText, parameters));
        }

        static DataSet Fill(SqlCommand command)
        {
            DataSet dataSet = new DataSet();
            using (command)
            using (SqlDataAdapter adapter = new SqlDataAdapter(command))
                adapter.Fill(dataSet);
            return dataSet;
        }
    }
}
