/*
 * Part of the SQL Server stand-in (see Program.cs): the server's catalog, read from catalog.json
 * (databases, their tables and views with an optional MS_Description, and their columns). Build
 * writes it once into SQLite files: per database one file with its tables and views, and one with
 * the sys views (databases, objects, columns, types, extended_properties) that Open attaches
 * under the name sys, so that queries over sys.* compute their rows from the catalog.
 */
using Mono.Data.Sqlite;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Stubs
{
    public class Catalog
    {
        /// <summary>system_type_id of each SQL Server type name; user types are not modelled.</summary>
        static readonly Dictionary<string, int> TypeIds = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase)
        {
            { "image", 34 }, { "text", 35 }, { "uniqueidentifier", 36 }, { "date", 40 }, { "time", 41 },
            { "datetime2", 42 }, { "tinyint", 48 }, { "smallint", 52 }, { "int", 56 }, { "smalldatetime", 58 },
            { "real", 59 }, { "money", 60 }, { "datetime", 61 }, { "float", 62 }, { "ntext", 99 }, { "bit", 104 },
            { "decimal", 106 }, { "numeric", 108 }, { "smallmoney", 122 }, { "bigint", 127 }, { "varbinary", 165 },
            { "varchar", 167 }, { "binary", 173 }, { "char", 175 }, { "timestamp", 189 }, { "nvarchar", 231 },
            { "nchar", 239 }, { "xml", 241 }
        };
        static readonly string[] SystemDatabases = { "master", "tempdb", "model", "msdb" };

        /// <summary>Names by object id over every database, for OBJECT_NAME.</summary>
        public static readonly Dictionary<long, string> ObjectNames = new Dictionary<long, string>();

        public List<Database> databases { get; set; } = new List<Database>();

        readonly Dictionary<string, string> files = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public static Catalog Load(string path)
        {
            return JsonConvert.DeserializeObject<Catalog>(File.ReadAllText(path));
        }

        public void Build(string folder)
        {
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
            Directory.CreateDirectory(folder);
            DateTime created = DateTime.Now.Date.AddSeconds((int)DateTime.Now.TimeOfDay.TotalSeconds);
            var all = SystemDatabases.Select(name => new Database { name = name }).Concat(databases).ToList();
            int objectId = 1000;
            for (int i = 0; i < all.Count; i++)
            {
                string file = Path.Combine(folder, (i + 1) + ".db");
                files[all[i].name] = file;
                using (var db = Connect(file))
                {
                    foreach (var table in all[i].tables.Where(w => w.type == "U"))
                        Run(db, "CREATE TABLE [" + table.name + "] (" + string.Join(", ", table.columns.Select(c => "[" + c.name + "] " + c.type)) + ")");
                    foreach (var view in all[i].tables.Where(w => w.type == "V" && w.definition != null))
                        Run(db, "CREATE VIEW [" + view.name + "] AS " + view.definition);
                }
                using (var sys = Connect(file + ".sys"))
                {
                    Run(sys, "CREATE TABLE databases (name NVARCHAR, database_id INT, create_date DATETIME)");
                    Run(sys, "CREATE TABLE objects (object_id INT, name NVARCHAR, type NVARCHAR, create_date DATETIME, modify_date DATETIME)");
                    Run(sys, "CREATE TABLE columns (object_id INT, name NVARCHAR, column_id INT, system_type_id INT, user_type_id INT, max_length INT, precision INT, scale INT)");
                    Run(sys, "CREATE TABLE types (name NVARCHAR, system_type_id INT, user_type_id INT)");
                    Run(sys, "CREATE TABLE extended_properties (class INT, major_id INT, minor_id INT, name NVARCHAR, value NVARCHAR)");
                    using (var tran = sys.BeginTransaction())
                    {
                        for (int d = 0; d < all.Count; d++)
                            Run(sys, "INSERT INTO databases VALUES (@p0, @p1, @p2)", all[d].name, d + 1, created);
                        foreach (var type in TypeIds)
                            Run(sys, "INSERT INTO types VALUES (@p0, @p1, @p1)", type.Key, type.Value);
                        foreach (var table in all[i].tables)
                        {
                            objectId++;
                            ObjectNames[objectId] = table.name;
                            Run(sys, "INSERT INTO objects VALUES (@p0, @p1, @p2, @p3, @p3)", objectId, table.name, table.type, created);
                            if (table.description != null)
                                Run(sys, "INSERT INTO extended_properties VALUES (1, @p0, 0, 'MS_Description', @p1)", objectId, table.description);
                            for (int c = 0; c < table.columns.Count; c++)
                            {
                                var column = table.columns[c];
                                Run(sys, "INSERT INTO columns VALUES (@p0, @p1, @p2, @p3, @p3, @p4, @p5, @p6)",
                                    objectId, column.name, c + 1, TypeIds[column.type], column.max_length, column.precision, column.scale);
                                if (column.description != null)
                                    Run(sys, "INSERT INTO extended_properties VALUES (1, @p0, @p1, 'MS_Description', @p2)", objectId, c + 1, column.description);
                            }
                        }
                        tran.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// A connection to the named database with the sys views attached, or null when the server
        /// has no such database.
        /// </summary>
        public SqliteConnection Open(string database)
        {
            string file;
            if (!files.TryGetValue(database, out file)) return null;
            var db = Connect(file);
            Run(db, "ATTACH DATABASE @p0 AS sys", file + ".sys");
            return db;
        }

        static SqliteConnection Connect(string file)
        {
            var db = new SqliteConnection("Data Source=" + file + ";Default Timeout=30");
            db.Open();
            return db;
        }

        static void Run(SqliteConnection db, string sql, params object[] values)
        {
            using (var cmd = db.CreateCommand())
            {
                cmd.CommandText = sql;
                for (int i = 0; i < values.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, values[i]);
                cmd.ExecuteNonQuery();
            }
        }

        public class Database
        {
            public string name { get; set; }
            public List<Table> tables { get; set; } = new List<Table>();
        }

        public class Table
        {
            public string name { get; set; }
            /// <summary>U for a table, V for a view.</summary>
            public string type { get; set; }
            public string description { get; set; }
            /// <summary>A view's SELECT; a view without one has no rows to query.</summary>
            public string definition { get; set; }
            public List<Column> columns { get; set; } = new List<Column>();
        }

        public class Column
        {
            public string name { get; set; }
            public string type { get; set; }
            public int max_length { get; set; }
            public int precision { get; set; }
            public int scale { get; set; }
            public string description { get; set; }
        }
    }
}
