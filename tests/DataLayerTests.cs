/*
 * The data layer through the program's own path against the SQL Server stand-in:
 * DatabaseFactoryEx / DatabaseFactory -> ConnectionDatabase -> CommandDatabase -> SetParameters,
 * rows mapped by ToObject, work in a transaction, and stored connections looked up by code.
 */
using PRIRATIX.CodeGenerate.DBCore;
using System;
using System.Data;
using System.Linq;
using Xunit;

namespace PRIRATIX.CodeGenerate.Tests
{
    public class DataLayerTests
    {
        public DataLayerTests()
        {
            StandIns.Start();
        }

        public class ColumnRow
        {
            public string ObjectID { get; set; }
            public string Name { get; set; }
            public int? Max_Length { get; set; }
        }

        static int CountProducts(IDatabase db, int id)
        {
            return db.ExecuteDataReader("SELECT COUNT(*) FROM Product WHERE id = @id", Parameters("@id", id), r => r.GetInt32(0)).Single();
        }

        static ParametersProvide Parameters(string name, object value)
        {
            var parameters = ParametersProvide.New();
            parameters.AddParameter(name, value);
            return parameters;
        }

        [Fact]
        public void ValidateTellsAWorkingConnectionFromAFailingOne()
        {
            Assert.True(DatabaseFactoryEx.Validate_SQL(StandIns.ConnectionString("master")));
            Assert.False(DatabaseFactoryEx.Validate_SQL(StandIns.ConnectionString("master", "wrong")));
            Assert.False(DatabaseFactoryEx.Validate_SQL(StandIns.ConnectionString("NoSuchDB")));
            Assert.False(DatabaseFactory.Validate(StandIns.ConnectionString("master"), "No.Such.Provider"));
        }

        [Fact]
        public void QueriesTakeNamedParametersAndMapRowsByName()
        {
            IDatabase db = DatabaseFactoryEx.CreateDatabase_SQL(StandIns.ConnectionString("ShopDB"));
            DataTable table = db.GetTable("SELECT name FROM sys.objects WHERE type = @type ORDER BY name", "objects", Parameters("@type", "V"));
            Assert.Equal("objects", table.TableName);
            Assert.Equal("v_ProductSale", table.Rows.Cast<DataRow>().Single()["name"]);

            var rows = db.ExecuteDataReader("SELECT object_id AS ObjectID, name, max_length FROM sys.columns WHERE OBJECT_NAME(object_id) = @table ORDER BY column_id",
                Parameters("@table", "Product"), r => r.ToObject<ColumnRow>()).ToList();
            Assert.Equal(16, rows.Count);
            Assert.Equal(("id", 4), (rows[0].Name, rows[0].Max_Length));
            Assert.Equal(rows[0].ObjectID, rows[15].ObjectID);
            Assert.Null(db.ExecuteDataReader("SELECT 'id' AS name, NULL AS max_length", null, r => r.ToObject<ColumnRow>()).Single().Max_Length);
        }

        [Fact]
        public void ATransactionCommitsWhenTheWorkEndsAndRollsBackWhenItThrows()
        {
            IDatabase db = DatabaseFactoryEx.CreateDatabase_SQL(StandIns.ConnectionString("ShopDB"));
            db.ExecuteTransaction(work => ((CommandDatabase)work).ExecuteNonQuery("INSERT INTO Product (id, name) VALUES (@id, 'kept')", Parameters("@id", 901)));
            Assert.Equal(1, CountProducts(db, 901));

            Assert.Throws<InvalidOperationException>(() => db.ExecuteTransaction(work =>
            {
                ((CommandDatabase)work).ExecuteNonQuery("INSERT INTO Product (id, name) VALUES (@id, 'dropped')", Parameters("@id", 902));
                Assert.Equal(1, CountProducts(work, 902));
                throw new InvalidOperationException();
            }));
            Assert.Equal(0, CountProducts(db, 902));
        }

        [Fact]
        public void AStoredConnectionIsFoundByItsCodeInTheAppConfig()
        {
            DatabaseFactory.DBs = new DBConfig();
            IDatabase db = DatabaseFactory.CreateDataBaseEx("ShopDB");
            Assert.Equal(4, db.GetTable("SELECT name FROM sys.objects", "objects").Rows.Count);
        }
    }
}
