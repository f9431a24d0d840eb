/*
 * Checks that LocalHelper.ExecuteNonQuery keeps a successful insert and leaves no row behind when
 * the same batch then raises an error, counting the rows by name through SqlHelper.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Bramero.Tools.DataAccess;
using Bramero.Vision.Lib;
using Xunit;

namespace Enterprise.Tests.Data
{
    // The transaction that 004's LocalHelper wraps around a form's command, through SqlHelper on the stand-in.
    public class DataAccessTests
    {
        public DataAccessTests()
        {
            // xUnit builds a new instance for each test, so the database is initialised before
            // every test.
            TestDb.Init();
        }

        static int Count(string name)
        {
            return (int)SqlHelper.ExecuteScalar(TestDb.ConnectionString, CommandType.Text, "SELECT COUNT(*) FROM [Customers] WHERE [Name] = @Name", new SqlParameter("@Name", name));
        }

        [Fact]
        public void LocalHelperCommitsAndRollsBackTheCommand()
        {
            const string insert = "INSERT INTO [Customers] ([Name], [IsActive]) VALUES (@Name, 1)";
            LocalHelper.ExecuteNonQuery("ADMIN", CommandType.Text, insert, new SqlParameter("@Name", "Commit test"));
            Assert.Equal(1, Count("Commit test"));
            // Deletes the committed row so that a later run starts again from a count of zero.
            SqlHelper.ExecuteNonQuery(TestDb.ConnectionString, CommandType.Text, "DELETE FROM [Customers] WHERE [Name] = 'Commit test'");

            // RAISERROR with severity 16 fails the batch after its insert has run, so a count of
            // zero afterwards shows that the insert was rolled back.
            Assert.ThrowsAny<Exception>(() => LocalHelper.ExecuteNonQuery("ADMIN", CommandType.Text, insert + "; RAISERROR('refused', 16, 1)", new SqlParameter("@Name", "Rollback test")));
            Assert.Equal(0, Count("Rollback test"));
        }
    }
}
