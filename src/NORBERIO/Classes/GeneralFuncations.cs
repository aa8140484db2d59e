using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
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
        public DataTable GetDataTableFromSP(string query)
        {
            DataSet ds = GetDataSetFromSP(query);
            return ds.Tables.Count > 0 ? ds.Tables[0] : new DataTable("Table");
        }

        public DataTable getdatetablefromQuery(string query)
        {
            return GetDataTableFromSP(query);
        }

        /// <summary>
        /// Every result set of the SQL text, in the order the server sends them.
        /// </summary>
        public DataSet GetDataSetFromSP(string query)
        {
            DataSet ds = new DataSet();
            using (SqlConnection con = new SqlConnection(GetConnstr()))
            using (SqlDataAdapter da = new SqlDataAdapter(query, con))
            {
                da.Fill(ds);
            }
            return ds;
        }

        /// <summary>
        /// The first column of the first row as text: null where there is no row, empty where the value is NULL.
        /// </summary>
        public string executeScalerQuery(string query)
        {
            using (SqlConnection con = new SqlConnection(GetConnstr()))
            using (SqlCommand cmd = new SqlCommand(query, con))
            {
                con.Open();
                object value = cmd.ExecuteScalar();
                return value == null ? null : value.ToString();
            }
        }

        public int SaveRequestServices(string Request, string ServiceName)
        {
            return SaveRequestServices(Request, ServiceName, "", "");
        }

        /// <summary>
        /// Keeps the text of a request that a service is about to run (handed in with its apostrophes doubled), with the service's name; gives the rows saved.
        /// </summary>
        public int SaveRequestServices(string Request, string ServiceName, string UserName, string LocCode)
        {
            using (SqlConnection con = new SqlConnection(GetConnstr()))
            using (SqlCommand cmd = new SqlCommand("INSERT INTO RequestServices (Request, ServiceName, UserName, LocCode, EntryDate) VALUES (@Request, @ServiceName, @UserName, @LocCode, GETDATE())", con))
            {
                cmd.Parameters.AddWithValue("@Request", Request.Replace("''", "'"));
                cmd.Parameters.AddWithValue("@ServiceName", ServiceName);
                cmd.Parameters.AddWithValue("@UserName", UserName);
                cmd.Parameters.AddWithValue("@LocCode", LocCode);
                con.Open();
                return cmd.ExecuteNonQuery();
            }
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
