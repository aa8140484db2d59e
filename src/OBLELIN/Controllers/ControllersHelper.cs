/*
 * Builds SqlParameter objects for ADO.NET commands through six GetSqlParameter overloads. Each
 * overload creates a new parameter and sets only the properties its arguments supply: name, and
 * then SqlDbType, value, size and direction in the combinations the overloads offer. The class
 * holds no state, and callers attach the returned parameter to a command themselves.
 */
using System.Data.SqlClient;

namespace OBLELIN.Controllers
{
    public class ControllersHelper
    {
        public static SqlParameter GetSqlParameter(string paramName, object value, System.Data.SqlDbType sqlTyp, int size, System.Data.ParameterDirection direction)
        {
            SqlParameter spmt = new SqlParameter(paramName, sqlTyp);
            spmt.Value = value;
            // For variable-length types, ADO.NET truncates an input value longer than Size when it
            // sends the value.
            spmt.Size = size;
            spmt.Direction = direction;
            return spmt;
        }
        public static SqlParameter GetSqlParameter(string paramName, object value, System.Data.SqlDbType sqlTyp, System.Data.ParameterDirection direction)
        {
            SqlParameter spmt = new SqlParameter(paramName, sqlTyp);
            spmt.Value = value;
            spmt.Direction = direction;
            return spmt;
        }
        public static SqlParameter GetSqlParameter(string paramName, object value, System.Data.SqlDbType sqlTyp, int size)
        {
            SqlParameter spmt = new SqlParameter(paramName, sqlTyp);
            spmt.Value = value;
            spmt.Size = size;
            return spmt;
        }
        public static SqlParameter GetSqlParameter(string paramName, object value, System.Data.SqlDbType sqlTyp)
        {
            SqlParameter spmt = new SqlParameter(paramName, sqlTyp);
            spmt.Value = value;
            return spmt;
        }
        public static SqlParameter GetSqlParameter(string paramName, object value)
        {
            // With no SqlDbType given, this SqlParameter(string, object) constructor infers the
            // database type from the runtime type of value.
            SqlParameter spmt = new SqlParameter(paramName, value);
            return spmt;
        }

        /// <summary>
        /// Leaves Value unset, so the parameter carries a value only if the caller assigns one or
        /// the command writes one back for an Output, InputOutput or ReturnValue direction.
        /// </summary>
        public static SqlParameter GetSqlParameter(string paramName, System.Data.SqlDbType sqlTyp, System.Data.ParameterDirection direction)
        {
            SqlParameter spmt = new SqlParameter(paramName, sqlTyp);
            spmt.Direction = direction;
            return spmt;
        }
    }
}
