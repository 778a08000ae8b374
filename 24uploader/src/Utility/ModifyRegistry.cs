/*
 * Reads, writes and deletes values under one per-user registry key named after the assembly.
 */
using Microsoft.Win32;

namespace Utility.ModifyRegistry
{
    /// <summary>
    /// Values kept under the current user's key Software\&lt;assembly name&gt;.
    /// </summary>
    public class ModifyRegistry
    {
        private string subKey = "Software\\" + typeof(ModifyRegistry).Assembly.GetName().Name;

        public string Read(string key)
        {
            using (RegistryKey rk = Registry.CurrentUser.OpenSubKey(subKey))
            {
                // A key that does not exist yet gives null rather than throwing.
                return rk == null ? null : (string)rk.GetValue(key);
            }
        }

        public void Write(string key, object value)
        {
            // CreateSubKey opens the key or creates it, so Write also works on the very first run.
            using (RegistryKey rk = Registry.CurrentUser.CreateSubKey(subKey))
            {
                rk.SetValue(key, value);
            }
        }

        public void DeleteKey(string key)
        {
            using (RegistryKey rk = Registry.CurrentUser.CreateSubKey(subKey))
            {
                // With false, a missing value is not an error, so Shop.Start can delete values
                // that were never stored.
                rk.DeleteValue(key, false);
            }
        }
    }
}
