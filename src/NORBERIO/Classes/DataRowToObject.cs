using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;

namespace NORBERIO.Classes
{
    /// <summary>
    /// Maps the rows of a table into models: one T a row, each public property set from the column of its
    /// name (ignoring case). DBNull, and a value that can't be converted to the property's type, leave the default.
    /// </summary>
    public static class DataRowToObject
    {
        public static List<T> CreateListFromTable<T>(DataTable table) where T : new()
        {
            List<T> list = new List<T>();
            foreach (DataRow row in table.Rows)
            {
                T item = new T();
                foreach (PropertyInfo property in typeof(T).GetProperties())
                {
                    int ordinal = table.Columns.IndexOf(property.Name);
                    if (ordinal < 0 || !property.CanWrite || row.IsNull(ordinal))
                        continue;
                    Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                    try
                    {
                        property.SetValue(item, Convert.ChangeType(row[ordinal], type));
                    }
                    catch (Exception)
                    {
                    }
                }
                list.Add(item);
            }
            return list;
        }
    }
}
