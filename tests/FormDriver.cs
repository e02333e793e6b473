using System;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using connectionTest;
using Registery;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace connectionTest.Tests
{
    /// <summary>
    /// Shows a frmMain and reaches its private controls and methods, keeping the user's stored
    /// LastCnn as it was.
    /// </summary>
    public class FormDriver : IDisposable
    {
        readonly string savedLastCnn = new ModifyRegistry().Read("LastCnn");
        public frmMain Form;

        public frmMain Show()
        {
            Form = new frmMain();
            Form.Show();
            Application.DoEvents();
            return Form;
        }

        public T Get<T>(string name)
        {
            return (T)typeof(frmMain).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Form);
        }

        public object Call(string name, params object[] args)
        {
            return typeof(frmMain).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Form, args);
        }

        public void Click(string item)
        {
            Get<ToolStripItem>(item).PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// Selects in the editor and raises SelectionChanged, as Windows does on Select; Mono raises
        /// it only for the user's keys and mouse.
        /// </summary>
        public void Select(int start, int length)
        {
            Editor.Select(start, length);
            typeof(RichTextBox).GetMethod("OnSelectionChanged", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(Editor, new object[] { EventArgs.Empty });
        }

        public string Status { get { return Get<Label>("lblStatus").Text; } }
        public RichTextBox Editor { get { return Get<RichTextBox>("txtEditor"); } }

        public void Dispose()
        {
            if (Form != null && !Form.IsDisposed) Form.Dispose();
            if (savedLastCnn != null) new ModifyRegistry().Write("LastCnn", savedLastCnn);
            else using (RegistryKey key = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Database Viewer", true))
                    key?.DeleteValue("LastCnn", false);
        }
    }
}
