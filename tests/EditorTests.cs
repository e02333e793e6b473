/*
 * Drives a shown frmMain through FormDriver to check keyword colouring in the editor, saving and
 * loading files, the Copy, Cut and Paste menu, and the Samples, Help and Exit items. Each test
 * builds its own form and disposes it with the driver, which also puts back the stored LastCnn.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace connectionTest.Tests
{
    public class EditorTests
    {
        /// <summary>
        /// Reads the colour of a range by selecting it, so each call moves the editor's selection.
        /// </summary>
        static Color ColorAt(RichTextBox editor, int start, int length)
        {
            editor.Select(start, length);
            return editor.SelectionColor;
        }

        [Fact]
        public void ColoredEditorColoursWholeKeywordsOnlyWhileChecked()
        {
            using (var driver = new FormDriver())
            {
                driver.Show();
                RichTextBox editor = driver.Editor;
                // Before Colored Editor is checked, "select" (0 to 6) keeps its ordinary colour.
                editor.Text = "select a from t ";
                Assert.NotEqual(Color.Blue, ColorAt(editor, 0, 6));

                driver.Click("colorizedEditorToolStripMenuItem");
                // Clearing first means the next assignment changes the text rather than setting
                // the same string again.
                editor.Text = "";
                editor.Text = "select a from t ";
                // In "select a from t ", "select" spans 0 to 6 and "from" spans 9 to 13, and each
                // is followed by a space; "a" at 7 and "t" at 14 are not keywords.
                Assert.Equal(Color.Blue, ColorAt(editor, 0, 6));
                Assert.Equal(Color.Blue, ColorAt(editor, 9, 4));
                Assert.NotEqual(Color.Blue, ColorAt(editor, 7, 1));
                Assert.NotEqual(Color.Blue, ColorAt(editor, 14, 1));

                editor.Text = "";
                // Here "from" sits at 1 to 5 inside the word "xfrom", so only whole keywords may
                // turn blue.
                editor.Text = "xfrom ";
                Assert.NotEqual(Color.Blue, ColorAt(editor, 1, 4));

                editor.Text = "x from t ";
                editor.Select(0, 0);
                // Inserting "a" at the start while colouring is on must leave the caret just after
                // it, at 1, with nothing selected.
                editor.SelectedText = "a";
                Assert.Equal(1, editor.SelectionStart);
                Assert.Equal(0, editor.SelectionLength);
            }
        }

        [Fact]
        public void SaveWritesLinesAndOpenLoadsThem()
        {
            // Both are real, empty temp files; other stays empty unless a save goes to the wrong
            // file.
            string path = Path.GetTempFileName(), other = Path.GetTempFileName();
            try
            {
                using (var driver = new FormDriver())
                {
                    driver.Show();
                    driver.Editor.Text = "select 1\nselect 2";
                    driver.Call("saveToFile", path);
                    // The editor's \n comes back as Environment.NewLine in the file.
                    Assert.Equal("select 1" + Environment.NewLine + "select 2", File.ReadAllText(path));
                    Assert.Equal("Database Viewer [" + path + "]", driver.Form.Text);
                    Assert.Equal("Save is completed", driver.Status);

                    driver.Get<SaveFileDialog>("saveFileDialog1").FileName = path;
                    driver.Editor.Text = "select 3";
                    // File > Save overwrites path with the new editor text.
                    driver.Click("saveToolStripMenuItem3");
                    Assert.Equal("select 3", File.ReadAllText(path));

                    driver.Editor.Text = "";
                    driver.Form.Text = "Database Viewer";
                    // After a load, Save must write to the loaded file and not to the dialog's
                    // file name, which now points at other.
                    driver.Get<SaveFileDialog>("saveFileDialog1").FileName = other;
                    driver.Call("loadFromFile", path);
                    Assert.Equal("select 3", driver.Editor.Text);
                    Assert.Equal("Database Viewer [" + path + "]", driver.Form.Text);
                    Assert.Equal("File loading is done", driver.Status);
                    driver.Editor.Text = "select 3 where 1";
                    driver.Click("saveToolStripMenuItem3");
                    Assert.Equal("select 3 where 1", File.ReadAllText(path));
                    Assert.Equal("", File.ReadAllText(other));

                    driver.Editor.Text = "kept";
                    driver.Call("saveToFile", path);
                    // Loading a missing file leaves both the editor text and the last status as
                    // they were.
                    driver.Call("loadFromFile", path + ".missing");
                    Assert.Equal("kept", driver.Editor.Text);
                    Assert.Equal("Save is completed", driver.Status);
                }
            }
            finally
            {
                File.Delete(path);
                File.Delete(other);
            }
        }

        [Fact]
        public void CopyCutAndPasteActOnlyWhenTheyCan()
        {
            using (var driver = new FormDriver())
            {
                driver.Show();
                RichTextBox editor = driver.Editor;
                editor.Text = "select a from t";
                // driver.Select also raises SelectionChanged, and the enabled state of Copy and
                // Cut follows it.
                driver.Select(7, 1);
                Assert.True(driver.Get<ToolStripMenuItem>("copyToolStripMenuItem").Enabled);
                Assert.True(driver.Get<ToolStripMenuItem>("cutToolStripMenuItem").Enabled);

                driver.Click("cutToolStripMenuItem");
                // Cutting the "a" at 7 leaves two spaces and puts the caret at 7.
                Assert.Equal("select  from t", editor.Text);
                Assert.Equal(7, editor.SelectionStart);
                Assert.Equal("a", Clipboard.GetText());
                driver.Select(7, 0);
                Assert.False(driver.Get<ToolStripMenuItem>("copyToolStripMenuItem").Enabled);
                Assert.False(driver.Get<ToolStripMenuItem>("cutToolStripMenuItem").Enabled);

                // The handler is called directly, with a null sender, so Paste's enabled state is
                // refreshed from the clipboard.
                driver.Call("contextMenuStrip2_Opening", null, new System.ComponentModel.CancelEventArgs());
                Assert.True(driver.Get<ToolStripMenuItem>("pasteToolStripMenuItem").Enabled);
                // 14 is the end of "select  from t", so the paste appends.
                editor.Select(14, 0);
                driver.Click("pasteToolStripMenuItem");
                Assert.Equal("select  from ta", editor.Text);

                driver.Select(0, 6);
                driver.Click("copyToolStripMenuItem");
                Assert.Equal("select", Clipboard.GetText());
                // Once the clipboard is empty, opening the menu disables Paste.
                Clipboard.Clear();
                driver.Call("contextMenuStrip2_Opening", null, new System.ComponentModel.CancelEventArgs());
                Assert.False(driver.Get<ToolStripMenuItem>("pasteToolStripMenuItem").Enabled);
            }
        }

        [Fact]
        public void SamplesHelpAndExitOpenAndCloseTheirWindows()
        {
            using (var driver = new FormDriver())
            {
                driver.Show();
                string samples = null;
                // The timer checks every 100 ms on the UI thread for the samples window. Once it
                // finds the window, it stops, keeps the window's text and closes it, so Click can
                // return. samples stays null if the window never appears.
                Timer closer = new Timer { Interval = 100 };
                closer.Tick += (s, e) =>
                {
                    Form dialog = Application.OpenForms.OfType<frmSamples>().FirstOrDefault();
                    if (dialog == null) return;
                    closer.Stop();
                    samples = dialog.Controls.OfType<TextBox>().Single().Text;
                    dialog.Close();
                };
                closer.Start();
                driver.Click("sampleConnectionStringsToolStripMenuItem");
                Assert.Contains("Data Source=", samples);

                driver.Click("helpToolStripMenuItem2");
                // Help must be among the open forms as soon as Click returns, and exactly one must
                // be open.
                frmHelp help = Application.OpenForms.OfType<frmHelp>().Single();
                Assert.Contains("Test Connection", help.Controls.OfType<TextBox>().Single().Text);
                help.Close();

                // Exit must leave the form disposed; the driver's Dispose then skips disposing it.
                driver.Click("exitToolStripMenuItem");
                Assert.True(driver.Form.IsDisposed);
            }
        }
    }
}
