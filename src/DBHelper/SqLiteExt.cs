using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Mono.Data.Sqlite;

namespace DBHelper
{
    /// <summary>
    /// The SQLite store LoggerData.db in the working folder: one table per model, named after the
    /// model type, one column per public property. A new database file gets DBHelper/schema.sql.
    /// </summary>
    public static class SqLiteExt
    {
        private static SqliteConnection Open()
        {
            string path = Path.Combine(Environment.CurrentDirectory, "LoggerData.db");
            bool isNew = !File.Exists(path);
            SqliteConnection conn = new SqliteConnection("Data Source=" + path);
            conn.Open();
            if (isNew)
            {
                using (SqliteCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DBHelper", "schema.sql"));
                    cmd.ExecuteNonQuery();
                }
            }
            return conn;
        }

        /// <summary>
        /// Runs "DELETE FROM &lt;T&gt; " + where, the where clause as given.
        /// </summary>
        public static void DeleteByWhere<T>(string where)
        {
            using (SqliteConnection conn = Open())
            using (SqliteCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = "DELETE FROM " + typeof(T).Name + " " + where;
                cmd.ExecuteNonQuery();
            }
        }

        public static void Insert<T>(T model)
        {
            InsertBatch(new List<T> { model });
        }

        /// <summary>
        /// Inserts every model of the list in one transaction. Column names are quoted: AlarmConfig has "Index".
        /// </summary>
        public static void InsertBatch<T>(List<T> list)
        {
            PropertyInfo[] props = typeof(T).GetProperties();
            using (SqliteConnection conn = Open())
            using (SqliteTransaction tran = conn.BeginTransaction())
            using (SqliteCommand cmd = conn.CreateCommand())
            {
                cmd.Transaction = tran;
                cmd.CommandText = "INSERT INTO " + typeof(T).Name + " (" + string.Join(", ", props.Select(p => "\"" + p.Name + "\""))
                    + ") VALUES (" + string.Join(", ", props.Select(p => "@" + p.Name)) + ")";
                foreach (T model in list)
                {
                    cmd.Parameters.Clear();
                    foreach (PropertyInfo p in props)
                    {
                        object value = p.GetValue(model);
                        if (value is DateTime time)
                            value = time.ToString("yyyy-MM-dd HH:mm:ss");
                        cmd.Parameters.AddWithValue("@" + p.Name, value);
                    }
                    cmd.ExecuteNonQuery();
                }
                tran.Commit();
            }
        }
    }
}
