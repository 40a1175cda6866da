/*
 * Extension helpers for sequences and dictionaries: null-or-empty checks, insert-or-overwrite,
 * sort-by-value, and two ways of turning a list into a DataTable. ToDataTable takes its columns
 * from the public properties of the static element type T. ToDataTable2 takes its columns from the
 * keys of the first IDictionary in the list and picks each column's type from the data itself.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Data;

using Dorlevel.Framework.Utils.Extensions;


namespace Dorlevel.Framework.Utils.Extensions
{
    public static class EnumerableExtensions
    {
        /// <summary>
        /// True for input for which NotAssigned holds or that has no elements; Count() may walk the
        /// whole sequence when it is not a collection.
        /// </summary>
        public static bool IsEmpty<T>(this IEnumerable<T> valueList)
        {
            return valueList.NotAssigned() || valueList.Count() == 0;
        }

        public static bool IsEmpty<T, V>(this Dictionary<T, V> dict)
        {
            return dict.NotAssigned() || dict.Keys.Count == 0;
        }

        /// <summary>
        /// Inserts the key or overwrites its value, then returns the same dictionary so calls can
        /// be chained.
        /// </summary>
        public static Dictionary<T, V> AddOrUpdate<T, V>(this Dictionary<T, V> dict, T key, V value)
        {
            if (!dict.ContainsKey(key))
                dict.Add(key, value);
            else
                dict[key] = value;

            return dict;
        }

        /// <summary>
        /// Builds a new dictionary from the pairs sorted by value with the default comparer; the
        /// input dictionary is left unchanged.
        /// </summary>
        public static Dictionary<T, V> OrderByValue<T, V>(this Dictionary<T, V> dict)
        {
            return dict.OrderBy(kvp => kvp.Value).ToDictionary(pair => pair.Key, pair => pair.Value);
        }

        public static DataTable ToDataTable<T>(this IEnumerable<T> varlist)
        {
            DataTable dtReturn = new DataTable("datatable");

            // A null list gives a table named "datatable" with no columns; an empty list gives the
            // columns but no rows.
            if (varlist == null) return dtReturn;

            // column names  
            PropertyInfo[] oProps = typeof(T).GetProperties();
            foreach (PropertyInfo pi in oProps)
            {
                Type colType = pi.PropertyType;

                // DataColumn cannot take Nullable<X>, so such properties get a column of the
                // underlying type, e.g. int? becomes int.
                if ((colType.IsGenericType) && (colType.GetGenericTypeDefinition()
                == typeof(Nullable<>)))
                {
                    colType = colType.GetGenericArguments()[0];
                }

                dtReturn.Columns.Add(new DataColumn(pi.Name, colType));
            }

            dtReturn.AcceptChanges();

            foreach (T rec in varlist)
            {
                DataRow dr = dtReturn.NewRow();
                foreach (PropertyInfo pi in oProps)
                {
                    // Null property values are written as DBNull, the DataTable marker for a
                    // missing value.
                    dr[pi.Name] = pi.GetValue(rec, null) == null ? DBNull.Value : pi.GetValue
                    (rec, null);
                }

                dtReturn.Rows.Add(dr);

            }
            return dtReturn;
        }

        public static DataTable ToDataTable2(this IList varlist)
        {
            DataTable dtReturn = new DataTable("datatable");

            // column names  

            if (varlist == null) return dtReturn;

            if (varlist.Count == 0) return dtReturn;

            // Column names come only from the first item's keys; every item must cast to
            // IDictionary, and keys found only in later items are ignored.
            List<string> allKeyNames = ((IDictionary)varlist[0]).Cast<DictionaryEntry>().Select(item => item.Key.ToString()).ToList();

            foreach (var keyName in allKeyNames)
            {
                string columnName = keyName;
                // Each column's type comes from the first non-null value for that key in any item,
                // falling back to string; e.g. values null then 5m give a decimal column.
                object firstNotNullValue = varlist.Cast<IDictionary>().Where(list => list[columnName] != null).Select(list => list[columnName]).FirstOrDefault();
                dtReturn.Columns.Add(columnName, firstNotNullValue.Assigned() ? firstNotNullValue.GetType() : typeof(string));
            }
            dtReturn.AcceptChanges();

            foreach (var item in varlist)
            {
                IDictionary itemAsIdictionary = (IDictionary)item;
                DataRow dr = dtReturn.NewRow();
                foreach (string columnName in allKeyNames)
                {
                    if (itemAsIdictionary[columnName].NotAssigned())
                    {
                        // A missing value in a decimal column is stored as 0; in any other column
                        // it is stored as DBNull.
                        if (dtReturn.Columns[columnName].DataType.IsAssignableFrom(typeof(decimal)))
                            dr[columnName] = 0;
                        else
                            dr[columnName] = DBNull.Value;
                    }
                    else dr[columnName] = itemAsIdictionary[columnName];
                }
                dtReturn.Rows.Add(dr);
            }

            dtReturn.AcceptChanges();
            return dtReturn;
        }
    }
}
