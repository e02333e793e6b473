/*
 * A query tool for SQL Server. The connection string is tested with SqlConnection, and on success
 * it is passed to ModifyRegistry.Write under the name LastCnn, which frmMain_Load reads back at
 * start-up. run executes the editor text, or only its selection, and either fills the grid from a
 * query or reports the affected row count. When the View menu's colour option is checked,
 * txtEditor_TextChanged recolours keywords after every edit, borrowing the editor selection and
 * restoring the caret afterwards. The remaining handlers load and save the editor text as a file
 * and serve the editor's clipboard menu.
 */
namespace connectionTest
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Data;
    using System.Data.OleDb;
    using System.Windows.Forms;
    using System.Data.SqlClient;
    using Registery;

    public partial class frmMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Maps lower-case words to their colour; txtEditor_TextChanged lowers each word before the
        /// lookup, so every key must be lower-case. Adding a key twice throws in the constructor.
        /// </summary>
        Dictionary<string, Color> keywords;
        Dictionary<string, Color> colors;
        /// <summary>
        /// Caret position saved by txtEditor_TextChanged before it moves the selection to colour
        /// words, then restored. cutToolStripMenuItem_Click declares its own local pos, which hides
        /// this field.
        /// </summary>
        int pos = 0;
        public frmMain()
        {
            InitializeComponent();
            // colors must be filled before keywords, because each keyword entry reads
            // colors["reserved"] and the indexer throws on a missing key.
            colors = new Dictionary<string, Color>();
            colors.Add("reserved", Color.Blue);
            colors.Add("string", Color.Red);
            keywords = new Dictionary<string, Color>();
            keywords.Add("as", colors["reserved"]);
            keywords.Add("and", colors["reserved"]);
            keywords.Add("asc", colors["reserved"]);
            keywords.Add("backup", colors["reserved"]);
            keywords.Add("begin", colors["reserved"]);
            keywords.Add("between", colors["reserved"]);
            keywords.Add("case", colors["reserved"]);
            keywords.Add("check", colors["reserved"]);
            keywords.Add("column", colors["reserved"]);
            keywords.Add("commit", colors["reserved"]);
            keywords.Add("create", colors["reserved"]);
            keywords.Add("cross", colors["reserved"]);
            keywords.Add("cursor", colors["reserved"]);
            keywords.Add("default", colors["reserved"]);
            keywords.Add("desc", colors["reserved"]);
            keywords.Add("disk", colors["reserved"]);
            keywords.Add("drop", colors["reserved"]);
            keywords.Add("end", colors["reserved"]);
            keywords.Add("except", colors["reserved"]);
            keywords.Add("exec", colors["reserved"]);
            keywords.Add("execute", colors["reserved"]);
            keywords.Add("exists", colors["reserved"]);
            keywords.Add("for", colors["reserved"]);
            keywords.Add("foreign", colors["reserved"]);
            keywords.Add("from", colors["reserved"]);
            keywords.Add("function", colors["reserved"]);
            keywords.Add("group", colors["reserved"]);
            keywords.Add("having", colors["reserved"]);
            keywords.Add("if", colors["reserved"]);
            keywords.Add("in", colors["reserved"]);
            keywords.Add("inner", colors["reserved"]);
            keywords.Add("insert", colors["reserved"]);
            keywords.Add("intersect", colors["reserved"]);
            keywords.Add("into", colors["reserved"]);
            keywords.Add("is", colors["reserved"]);
            keywords.Add("join", colors["reserved"]);
            keywords.Add("key", colors["reserved"]);
            keywords.Add("left", colors["reserved"]);
            keywords.Add("not", colors["reserved"]);
            keywords.Add("null", colors["reserved"]);
            keywords.Add("on", colors["reserved"]);
            keywords.Add("or", colors["reserved"]);
            keywords.Add("outer", colors["reserved"]);
            keywords.Add("primary", colors["reserved"]);
            keywords.Add("proc", colors["reserved"]);
            keywords.Add("procedure", colors["reserved"]);
            keywords.Add("references", colors["reserved"]);
            keywords.Add("restore", colors["reserved"]);
            keywords.Add("return", colors["reserved"]);
            keywords.Add("right", colors["reserved"]);
            keywords.Add("rollback", colors["reserved"]);
            keywords.Add("select", colors["reserved"]);
            keywords.Add("set", colors["reserved"]);
            keywords.Add("table", colors["reserved"]);
            keywords.Add("then", colors["reserved"]);
            keywords.Add("to", colors["reserved"]);
            keywords.Add("top", colors["reserved"]);
            keywords.Add("transaction", colors["reserved"]);
            keywords.Add("trigger", colors["reserved"]);
            keywords.Add("truncate", colors["reserved"]);
            keywords.Add("union", colors["reserved"]);
            keywords.Add("unique", colors["reserved"]);
            keywords.Add("update", colors["reserved"]);
            keywords.Add("use", colors["reserved"]);
            keywords.Add("values", colors["reserved"]);
            keywords.Add("view", colors["reserved"]);            
            keywords.Add("when", colors["reserved"]);
            keywords.Add("where", colors["reserved"]);
            keywords.Add("while", colors["reserved"]);
            keywords.Add("with", colors["reserved"]);
        }
        void TestButton_Click(object sender, System.EventArgs e)
        {
            // Status is cleared first; testConnection then writes the outcome to it. The wait
            // cursor stays until the message box is closed.
            lblStatus.Text = "";
            this.Cursor = Cursors.WaitCursor;
            if (testConnection())
            {
                MessageBox.Show("Connection is OK!", "connection", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show("Fail to connect", "connection", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Opens and at once closes a connection to prove the string works. Any exception in the
        /// try block, including an invalid connection string format rejected by the setter, lands
        /// in the catch, which reports the failure and returns false.
        /// </summary>
        bool testConnection()
        {
            SqlConnection cnn = new SqlConnection();
            try
            {
                cnn.ConnectionString = txtConnectionString.Text;
                cnn.Open();
                cnn.Close();
                lblStatus.Text = "Connection is OK!";
                cnn.Dispose();
                ModifyRegistry reg = new ModifyRegistry();
                // The connection string is stored only after a successful open, so start-up
                // restores the last string that worked.
                reg.Write("LastCnn", txtConnectionString.Text);               
                return true;
            }
            catch (Exception ex)
            {
                lblStatus.Text = "Connection fail:" + ex.Message;                
                return false;
            }
        }
        void run()
        {
            // Whitespace-only text counts as empty, so no connection is tried.
            if (string.IsNullOrEmpty(this.txtEditor.Text.Trim())) lblStatus.Text = "No command to execute!";
            else
            {
                // Each run reopens a test connection first; this also updates the status label and
                // the stored connection string.
                if (!testConnection()) return;
                // A selection takes priority: with "select 1" selected inside a longer script,
                // only "select 1" is sent.
                string textToRun = (txtEditor.SelectionLength > 0 ? txtEditor.SelectedText : txtEditor.Text);
                SqlCommand cmd = new SqlCommand();
                cmd.CommandText = textToRun;
                SqlConnection con = new SqlConnection(txtConnectionString.Text);
                cmd.Connection = con;
                SqlDataAdapter adapter = new SqlDataAdapter();
                // Routing depends on a case-insensitive whole word anywhere in the text, not on the
                // leading statement, so "update t set selected = 1" is not taken for a query.
                if (System.Text.RegularExpressions.Regex.IsMatch(textToRun, @"\b(select|exec|sp_\w*|execute)\b",
                    System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                {
                    // Fill opens and closes the closed connection by itself, so this branch never
                    // calls Open.
                    adapter.SelectCommand = cmd;
                    DataTable dt = new DataTable();
                    try
                    {
                        adapter.Fill(dt);
                        // A new DataTable is bound on every run, replacing the grid's earlier
                        // columns and rows.
                        dg.DataSource = dt;
                        lblStatus.Text = "Successfully executed: " + (dt != null ? dt.Rows.Count : 0).ToString() + " rows retrieved";
                    }
                    catch (Exception ex)
                    {
                        lblStatus.Text = "Error in select: " + ex.Message;
                    }
                }
                else
                {
                    // ExecuteNonQuery needs an open connection, unlike Fill, so it is opened here
                    // and closed after the try.
                    cmd.Connection.Open();                    
                    try
                    {
                        // For statements that affect no rows, such as create table,
                        // ExecuteNonQuery returns -1, which the status then shows as "-1 row
                        // affected".
                        int rowsAffected = cmd.ExecuteNonQuery();
                        // The grid is cleared so old query results do not sit beside a non-query
                        // result.
                        dg.DataSource = null;
                        lblStatus.Text = "successfully excuted:" + rowsAffected.ToString() + " row affected";
                    }
                    catch (Exception ex)
                    {
                        lblStatus.Text = "error in command:" + ex.Message;
                    }
                    cmd.Connection.Close();
                }
                con.Dispose();
                cmd.Dispose();
                adapter.Dispose();
            }
        }

        private void txtEditor_TextChanged(object sender, EventArgs e)
        {
            // With the text empty, the colour is reset so new typing does not continue in the last
            // keyword colour.
            if (txtEditor.Text.Length == 0) txtEditor.SelectionColor = Color.FromKnownColor(KnownColor.WindowText);
            if (!colorizedEditorToolStripMenuItem.Checked) return;            
            // Setting SelectionStart below raises SelectionChanged, so cut and copy are re-enabled
            // and disabled while colouring; the final Select with length 0 leaves them disabled.
            pos = txtEditor.SelectionStart;           
            int startPos = 0, endPos = 0, i = 0;
            // The whole text is rescanned word by word on every change. For "select a ", index 0
            // gives endPos 6 and colours "select"; the next pass starts at index 7, "a".
            for (i = 0; i < txtEditor.Text.Length; i++)
            {
                startPos = i;
                
                // A word ends at a space, tab or newline, so a keyword followed by a bracket or the
                // end of the text is not coloured yet.
                endPos = txtEditor.Text.IndexOfAny(new char[] { ' ', '\t', '\n' }, startPos);
                if (endPos > startPos)
                {
                    string word = txtEditor.Text.Substring(startPos, endPos - startPos);
                    // The lookup is case-insensitive through ToLower: "SELECT" and "Select" both
                    // match the key "select".
                    if (keywords.ContainsKey(word.ToLower()))
                    {
                        // Colouring works by selecting the word and setting SelectionColor; words
                        // that are not keywords are left with whatever colour they had.
                        txtEditor.SelectionStart = startPos;
                        txtEditor.SelectionLength = endPos - startPos;
                        txtEditor.SelectionColor = colors["reserved"];
                    }
                }
                // The next pass starts after the space; with no space left, no word can end.
                if (endPos < 0) break;
                // The loop's i++ then steps past the delimiter to the first character of the next
                // word.
                i = endPos;
            }
            // Puts the caret back where typing was, with nothing selected.
            txtEditor.Select(pos, 0);

        }
        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Not modal: each click opens another help window.
            new frmHelp().Show();
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reachable only with text selected, since txtEditor_SelectionChanged disables this
            // item otherwise.
            Clipboard.SetText(txtEditor.SelectedText);
        }

        private void txtEditor_SelectionChanged(object sender, EventArgs e)
        {
            // Cut and copy are enabled together, only while at least one character is selected.
            cutToolStripMenuItem.Enabled =copyToolStripMenuItem.Enabled= (txtEditor.SelectionLength > 0);
        }

        private void cutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The caret is saved because assigning Text below moves it. For "select x" with "x"
            // selected, pos is 7, and the caret returns to 7 after removal.
            int pos = this.txtEditor.SelectionStart;
            Clipboard.SetText(txtEditor.SelectedText);
            // Assigning the whole Text raises TextChanged, so the colouring pass reruns when it is
            // switched on.
            txtEditor.Text=txtEditor.Text.Remove(txtEditor.SelectionStart, txtEditor.SelectionLength);
            if (this.txtEditor.TextLength >= pos)
                this.txtEditor.SelectionStart = pos;
        }

        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Replaces the selection, or inserts at the caret when nothing is selected.
            this.txtEditor.SelectedText = Clipboard.GetText();
        }

        private void contextMenuStrip2_Opening(object sender, CancelEventArgs e)
        {
            // Checked each time the menu opens, so Paste reflects the clipboard at that moment.
            pasteToolStripMenuItem.Enabled = Clipboard.ContainsText();
        }
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Writes the editor lines and makes fileName the title. Exceptions such as a denied path
        /// are not caught here and reach the calling menu handler.
        /// </summary>
        void saveToFile(string fileName)
        {
            // CreateText creates or empties the file; the writer below then overwrites it from the
            // start.
            System.IO.File.CreateText(fileName).Close();
            System.IO.StreamWriter sw = new System.IO.StreamWriter(fileName);
            sw.Flush();
            // Lines are joined by line breaks with none after the last, so editor text "a\nb" is
            // saved as "a\r\nb" and loads back unchanged.
            sw.Write(string.Join(Environment.NewLine, this.txtEditor.Lines));
            sw.Close();
            this.Text = "Database Viewer [" + fileName + "]";
            lblStatus.Text = "Save is completed";
        }
        void loadFromFile(string fileName)
        {
            // A missing file returns quietly, leaving the editor, title and status unchanged.
            if (!System.IO.File.Exists(fileName)) return;
            System.IO.StreamReader sr = new System.IO.StreamReader(fileName);
            // Assigning Text raises TextChanged, so loaded text is coloured when that option is
            // on.
            this.txtEditor.Text = sr.ReadToEnd();
            sr.Close();
            // The opened file becomes the current save path, so Save writes back to it.
            saveFileDialog1.FileName = fileName;
            this.Text = "Database Viewer [" + fileName + "]";
            lblStatus.Text = "File loading is done";
        }
        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.openFileDialog1.ShowDialog() == DialogResult.OK) loadFromFile(openFileDialog1.FileName);
        }

        private void saveToolStripMenuItem3_Click(object sender, EventArgs e)
        {
            // saveFileDialog1.FileName serves as the current save path and starts as database.txt.
            // If that file exists in the working directory, the first Save writes there without
            // showing the dialog. Opening a file makes it the current save path.
            if (!System.IO.File.Exists(saveFileDialog1.FileName))
            {
                // Cancelling the dialog saves nothing and leaves the current path as it was.
                if (this.saveFileDialog1.ShowDialog() == DialogResult.OK) saveToFile(saveFileDialog1.FileName);
            }
            else saveToFile(saveFileDialog1.FileName);
        }

        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Always asks for a name; the chosen name stays in saveFileDialog1.FileName and
            // becomes the path later Saves use.
            if (this.saveFileDialog1.ShowDialog() == DialogResult.OK) saveToFile(saveFileDialog1.FileName);
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Developed by Sample_Author", "About", MessageBoxButtons.OK,MessageBoxIcon.Information);
        }

        private void executeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shared entry point for the menu, the F5 shortcut and the toolbar button.
            this.Cursor = Cursors.WaitCursor;
            lblStatus.Text = "Please wait while executing command...";
            // Lets the status label and cursor repaint before run blocks the UI thread.
            Application.DoEvents();            
            run();            
            this.Cursor = Cursors.Default;
        }
        private void sampleConnectionStringsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Modal: the main form waits until the samples window closes.
            new frmSamples().ShowDialog();
        }

        private void toolExecute_Click(object sender, EventArgs e)
        {
            // The toolbar buttons forward to menu items through PerformClick, so each action has
            // one handler.
            executeToolStripMenuItem.PerformClick();
        }

        private void toolSave_Click(object sender, EventArgs e)
        {
            // Forwards to Save As, not Save, so the toolbar button always shows the save dialog.
            saveAsToolStripMenuItem.PerformClick();
        }

        private void toolOpen_Click(object sender, EventArgs e)
        {
            openToolStripMenuItem.PerformClick();
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            ModifyRegistry reg = new ModifyRegistry();
            string lastCnn = reg.Read("LastCnn");
            // A null or empty stored value keeps the designer's default connection string.
            if (!string.IsNullOrEmpty(lastCnn)) txtConnectionString.Text = lastCnn;
        }
    }
}
