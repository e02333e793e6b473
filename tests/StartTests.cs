/*
 * Checks that a new frmMain shows the title Database Viewer and fills the connection box with the
 * LastCnn stored before the form opens.
 */
using System.Windows.Forms;
using Registery;
using Xunit;

namespace connectionTest.Tests
{
    public class StartTests
    {
        [Fact]
        public void ShowsTitleAndLastConnectionString()
        {
            using (var driver = new FormDriver())
            {
                // FormDriver has already saved the old value, and its Dispose restores it.
                new ModifyRegistry().Write("LastCnn", "Data Source=127.0.0.1,1;user=start");
                driver.Show();
                Assert.Equal("Database Viewer", driver.Form.Text);
                Assert.Equal("Data Source=127.0.0.1,1;user=start", driver.Get<TextBox>("txtConnectionString").Text);
            }
        }
    }
}
