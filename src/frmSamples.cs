/*
 * Read-only window of sample SQL Server connection strings in a fixed-width font, unwrapped and
 * with both scroll bars, so each string stays on one line.
 */
namespace connectionTest
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Sample SQL Server connection strings to copy from, opened by View > Sample Connection Strings.
    /// </summary>
    public class frmSamples : System.Windows.Forms.Form
    {
        private System.Windows.Forms.TextBox txtSamples;

        public frmSamples()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.txtSamples = new TextBox();
            this.SuspendLayout();
            // 
            // txtSamples
            // 
            this.txtSamples.Dock = DockStyle.Fill;
            this.txtSamples.Font = new Font("Courier New", 9F);
            this.txtSamples.Multiline = true;
            this.txtSamples.Name = "txtSamples";
            this.txtSamples.ReadOnly = true;
            this.txtSamples.ScrollBars = ScrollBars.Both;
            this.txtSamples.WordWrap = false;
            this.txtSamples.Text =
                "SQL Server login:\r\n" +
                "Data Source=myServer;Initial Catalog=myDatabase;User Id=myUser;Password=myPassword;\r\n\r\n" +
                "Integrated security (Windows login):\r\n" +
                "Data Source=myServer;Initial Catalog=myDatabase;Integrated Security=SSPI;\r\n\r\n" +
                "Named instance:\r\n" +
                "Data Source=myServer\\myInstance;Initial Catalog=myDatabase;User Id=myUser;Password=myPassword;\r\n\r\n" +
                "Host and port:\r\n" +
                "Data Source=127.0.0.1,1433;Initial Catalog=myDatabase;User Id=myUser;Password=myPassword;\r\n";
            // 
            // frmSamples
            // 
            this.ClientSize = new Size(720, 220);
            this.Controls.Add(this.txtSamples);
            this.Name = "frmSamples";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Sample Connection Strings";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
