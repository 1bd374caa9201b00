using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;

namespace Strartup_Add
{
    public static class PublicClass
    {
        /// <summary>
        /// Builds one column per public property of T, named and typed after it, so grid
        /// DataPropertyName values must match those property names.
        /// </summary>
        public static DataTable ToDataTable<T>(this List<T> list)
        {
            DataTable dt = new DataTable();
            List<PropertyInfo> pList = new List<PropertyInfo>();
            Array.ForEach<PropertyInfo>(typeof(T).GetProperties(), p => { pList.Add(p); dt.Columns.Add(p.Name, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType); });
            foreach (var item in list)
            {
                DataRow row = dt.NewRow();
                // A nullable property gets a column of its underlying type, and a null value is
                // stored as DBNull.
                pList.ForEach(p => row[p.Name] = p.GetValue(item, null) ?? DBNull.Value);
                dt.Rows.Add(row);
            }
            return dt;
        }
    }
}
