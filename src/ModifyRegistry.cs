namespace Registery
{
    using Microsoft.Win32;

    /// <summary>
    /// Reads and writes string values under HKEY_CURRENT_USER\SOFTWARE\Database Viewer.
    /// </summary>
    public class ModifyRegistry
    {
        const string subKey = "SOFTWARE\\Database Viewer";

        /// <summary>
        /// Returns the stored value, or null when there is none.
        /// </summary>
        public string Read(string keyName)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(subKey))
            {
                return key == null ? null : key.GetValue(keyName) as string;
            }
        }

        public void Write(string keyName, string value)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(subKey))
            {
                key.SetValue(keyName, value);
            }
        }
    }
}
