/*
 * Runs frmMain's connection test and SQL execution against a live server process. SqlServerFixture
 * starts SqlServer.exe under mono on a free loopback port. xUnit shares that one process with
 * every test in SqlServerTests and kills it after the last one. All connections share the server's
 * single in-memory SQLite database, so the table t created in one test stays there for the rest of
 * the run.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Registery;
using Xunit;

namespace connectionTest.Tests
{
    /// <summary>
    /// Starts the SQL Server stand-in on a free port for the tests of this class.
    /// </summary>
    public class SqlServerFixture : IDisposable
    {
        readonly Process server;
        public readonly string ConnectionString;

        public SqlServerFixture()
        {
            // FreePort hands back a port that the OS has just assigned and released, and the
            // server then binds that port.
            int port = FreePort();
            server = Process.Start(new ProcessStartInfo("mono", "SqlServer.exe " + port)
            {
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
                RedirectStandardOutput = true,
                UseShellExecute = false
            });
            // Blocks until the server's first output line, which it prints once it is listening,
            // so later connections find it.
            server.StandardOutput.ReadLine();
            // No password is given; the server accepts any login.
            ConnectionString = "Data Source=127.0.0.1," + port + ";Initial Catalog=master;user=sa";
        }

        public static int FreePort()
        {
            // Port 0 lets the OS choose an unused port, which is read back from LocalEndpoint
            // before the listener stops.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public void Dispose()
        {
            // The server accepts connections in an endless loop, so it is killed rather than
            // waited for.
            server.Kill();
            server.Dispose();
        }
    }

    public class SqlServerTests : IClassFixture<SqlServerFixture>
    {
        readonly SqlServerFixture sql;

        public SqlServerTests(SqlServerFixture sql)
        {
            this.sql = sql;
        }

        [Fact]
        public void TestConnectionRemembersOnlyAStringThatConnects()
        {
            using (var driver = new FormDriver())
            {
                driver.Show();
                TextBox box = driver.Get<TextBox>("txtConnectionString");
                box.Text = sql.ConnectionString;
                // testConnection returns whether it connected, and a success is stored as LastCnn
                // in the registry.
                Assert.True((bool)driver.Call("testConnection"));
                Assert.Equal("Connection is OK!", driver.Status);
                Assert.Equal(sql.ConnectionString, new ModifyRegistry().Read("LastCnn"));

                // A port just found free has no listener, so this string fails; Connect Timeout=2
                // keeps the wait short.
                box.Text = "Data Source=127.0.0.1," + SqlServerFixture.FreePort() + ";user=sa;Connect Timeout=2";
                Assert.False((bool)driver.Call("testConnection"));
                Assert.StartsWith("Connection fail:", driver.Status);
                // The failure leaves the last working string stored.
                Assert.Equal(sql.ConnectionString, new ModifyRegistry().Read("LastCnn"));
            }
        }

        [Fact]
        public void ExecuteRunsStatementsAndQueries()
        {
            using (var driver = new FormDriver())
            {
                driver.Show();
                driver.Get<TextBox>("txtConnectionString").Text = sql.ConnectionString;
                DataGridView grid = driver.Get<DataGridView>("dg");

                // Both statements go as one batch. The regex accepts any integer count, including
                // a negative one, because only the shape of the message is checked.
                driver.Editor.Text = "create table t(a int, b text); insert into t values (1, 'one'), (2, null)";
                driver.Click("executeToolStripMenuItem");
                Assert.Matches("^successfully excuted:-?[0-9]+ row affected$", driver.Status);
                // A statement that returns no rows leaves the grid without a data source.
                Assert.Null(grid.DataSource);

                driver.Editor.Text = "select * from t";
                driver.Click("executeToolStripMenuItem");
                Assert.Equal("Successfully executed: 2 rows retrieved", driver.Status);
                Assert.Equal(2, grid.Rows.Count);
                // The server returns every column as NVARCHAR text, so column b holds the string
                // "one".
                Assert.Equal("one", grid.Rows[0].Cells[1].Value);

                driver.Editor.Text = "select * from t where a = 2\nno such statement";
                // Only the selected first line runs; the second line would fail if it were sent.
                driver.Editor.Select(0, "select * from t where a = 2".Length);
                driver.Click("executeToolStripMenuItem");
                Assert.Equal("Successfully executed: 1 rows retrieved", driver.Status);
                // The NULL in column b reaches the grid as DBNull.Value.
                Assert.Equal(DBNull.Value, grid.Rows[0].Cells[1].Value);
            }
        }

        [Fact]
        public void ExecuteReportsEmptyTextAndErrors()
        {
            using (var driver = new FormDriver())
            {
                driver.Show();
                driver.Get<TextBox>("txtConnectionString").Text = sql.ConnectionString;

                // Text made only of spaces, a newline and a tab counts as no command.
                driver.Editor.Text = " \n\t ";
                driver.Click("executeToolStripMenuItem");
                Assert.Equal("No command to execute!", driver.Status);

                driver.Editor.Text = "select * from missing";
                driver.Click("executeToolStripMenuItem");
                // A failing query and a failing non-query are reported with different prefixes,
                // and each is followed by SQLite's message.
                Assert.StartsWith("Error in select: ", driver.Status);
                Assert.Contains("no such table: missing", driver.Status);

                driver.Editor.Text = "drop table missing";
                driver.Click("executeToolStripMenuItem");
                Assert.StartsWith("error in command:", driver.Status);
                Assert.Contains("no such table: missing", driver.Status);
            }
        }
    }
}
