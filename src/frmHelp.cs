/*
 * Read-only help window whose text fills the form and covers connecting, running SQL, keyword
 * colouring, files and the editor's context menu.
 */
namespace connectionTest
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Short help on using the program, opened by Help > Help (F1).
    /// </summary>
    public class frmHelp : System.Windows.Forms.Form
    {
        private System.Windows.Forms.TextBox txtHelp;

        public frmHelp()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.txtHelp = new TextBox();
            this.SuspendLayout();
            // 
            // txtHelp
            // 
            this.txtHelp.Dock = DockStyle.Fill;
            this.txtHelp.Multiline = true;
            this.txtHelp.Name = "txtHelp";
            this.txtHelp.ReadOnly = true;
            this.txtHelp.ScrollBars = ScrollBars.Vertical;
            this.txtHelp.Text =
                "Connection: type a SQL Server connection string in the ConnectionStrings box and press " +
                "Test Connection. A string that connects is remembered for the next start.\r\n\r\n" +
                "Editor: type SQL in the editor and press Run > Execute, F5 or the Execute (F5) button. " +
                "A selection runs on its own; with no selection the whole text runs. A query fills the " +
                "grid; any other statement reports the rows it affected. The status line shows the result " +
                "or the error.\r\n\r\n" +
                "View > Colored Editor: while checked, SQL keywords followed by a space turn blue.\r\n\r\n" +
                "File > Open (Ctrl+O) loads a file into the editor. File > Save (Ctrl+S) writes the editor " +
                "to the current file (database.txt at first); File > Save As and the Save button always ask " +
                "for a file.\r\n\r\n" +
                "Right-click the editor to Copy, Cut or Paste.";
            // 
            // frmHelp
            // 
            this.ClientSize = new Size(480, 320);
            this.Controls.Add(this.txtHelp);
            this.Name = "frmHelp";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Help";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
