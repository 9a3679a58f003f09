using System;
using System.IO;
using Mono.Data.Sqlite;

namespace BIDashboard.Tests
{
    // Makes a fresh CompanyInfo.db in a temp DataDirectory from the web project's schema script.
    // Tests that use it share the "Database" collection, since DataDirectory is one per domain.
    public static class TestDatabase
    {
        static readonly string Dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "BIDashboard.Tests." + Guid.NewGuid().ToString("N"))).FullName;

        public static void Create()
        {
            AppDomain.CurrentDomain.SetData("DataDirectory", Dir + "/");
            File.Delete(Path.Combine(Dir, "CompanyInfo.db"));
            Run(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CompanyInfo.sql")));
        }

        // Inserts one row: Insert("Customers", 1, "Ann", "Austin", "TX").
        public static void Insert(string table, params object[] values)
        {
            var names = new string[values.Length];
            for (int i = 0; i < values.Length; i++) names[i] = "@p" + i;
            Run("insert into " + table + " values (" + string.Join(", ", names) + ")", values);
        }

        static void Run(string sql, params object[] values)
        {
            using (var c = new SqliteConnection("Data Source=" + Path.Combine(Dir, "CompanyInfo.db")))
            using (var cmd = new SqliteCommand(sql, c))
            {
                for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
                c.Open();
                cmd.ExecuteNonQuery();
            }
        }
    }
}
