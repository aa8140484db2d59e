using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace NORBERIO.Classes
{
    /// <summary>
    /// Runs SQL text on the DefaultConnection database of Web.config, and keeps lists as XML files.
    /// </summary>
    public class GeneralFuncations
    {
        public string GetConnstr()
        {
            return ConfigurationManager.ConnectionStrings["DefaultConnection"].ConnectionString;
        }

        /// <summary>
        /// The first result set of the SQL text; the table is named, so that it can travel over the wire.
        /// </summary>
        public DataTable GetDataTableFromSP(string query, params SqlParameter[] parameters)
        {
            DataSet ds = GetDataSetFromSP(query, parameters);
            return ds.Tables.Count > 0 ? ds.Tables[0] : new DataTable("Table");
        }

        public DataTable getdatetablefromQuery(string query, params SqlParameter[] parameters)
        {
            return GetDataTableFromSP(query, parameters);
        }

        /// <summary>
        /// Every result set of the SQL text, in the order the server sends them.
        /// </summary>
        public DataSet GetDataSetFromSP(string query, params SqlParameter[] parameters)
        {
            DataSet ds = new DataSet();
            using (SqlConnection con = new SqlConnection(GetConnstr()))
            using (SqlDataAdapter da = new SqlDataAdapter(Command(query, con, parameters)))
            {
                da.Fill(ds);
                da.SelectCommand.Parameters.Clear();
            }
            return ds;
        }

        /// <summary>
        /// The SQL text with its values as parameters; a null value goes as '', as it did inside the text.
        /// </summary>
        static SqlCommand Command(string query, SqlConnection con, SqlParameter[] parameters)
        {
            SqlCommand cmd = new SqlCommand(query, con);
            foreach (SqlParameter p in parameters)
                cmd.Parameters.Add(p).Value = p.Value ?? "";
            return cmd;
        }

        /// <summary>
        /// The first column of the first row as text: null where there is no row, empty where the value is NULL.
        /// </summary>
        public string executeScalerQuery(string query, params SqlParameter[] parameters)
        {
            using (SqlConnection con = new SqlConnection(GetConnstr()))
            using (SqlCommand cmd = Command(query, con, parameters))
            {
                con.Open();
                object value = cmd.ExecuteScalar();
                cmd.Parameters.Clear();
                return value == null ? null : value.ToString();
            }
        }

        public int SaveRequestServices(string Request, string ServiceName, params SqlParameter[] parameters)
        {
            return SaveRequestServices(Request, ServiceName, "", "", parameters);
        }

        /// <summary>
        /// Keeps the text of a request that a service is about to run (handed in with its apostrophes doubled), and the values of
        /// its parameters after it, with the service's name; gives the rows saved.
        /// </summary>
        public int SaveRequestServices(string Request, string ServiceName, string UserName, string LocCode, params SqlParameter[] parameters)
        {
            Request = WithValues(Request.Replace("''", "'"), parameters);
            using (SqlConnection con = new SqlConnection(GetConnstr()))
            using (SqlCommand cmd = new SqlCommand("INSERT INTO RequestServices (Request, ServiceName, UserName, LocCode, EntryDate) VALUES (@Request, @ServiceName, @UserName, @LocCode, GETDATE())", con))
            {
                cmd.Parameters.AddWithValue("@Request", Request);
                cmd.Parameters.AddWithValue("@ServiceName", ServiceName);
                cmd.Parameters.AddWithValue("@UserName", UserName);
                cmd.Parameters.AddWithValue("@LocCode", LocCode);
                con.Open();
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The SQL text with the values of its parameters after it, as the request logs keep it.
        /// </summary>
        public string WithValues(string query, params SqlParameter[] parameters)
        {
            if (parameters.Length == 0)
                return query;
            return query + " -- " + string.Join(", ", parameters.Select(p => p.ParameterName + "='" + Convert.ToString(p.Value).Replace("'", "''") + "'"));
        }

        /// <summary>
        /// A date as the SQL text takes it, e.g. 05 Mar 2024.
        /// </summary>
        public string FormateDate(DateTime date)
        {
            return date.ToString("dd MMM yyyy", CultureInfo.InvariantCulture);
        }

        public void SerializeParams<T>(List<T> paramList, string filePath)
        {
            using (StreamWriter writer = new StreamWriter(filePath))
                new XmlSerializer(typeof(List<T>)).Serialize(writer, paramList);
        }

        public List<T> DeserializeParams<T>(string filePath)
        {
            using (StreamReader reader = new StreamReader(filePath))
                return (List<T>)new XmlSerializer(typeof(List<T>)).Deserialize(reader);
        }
    }
}
