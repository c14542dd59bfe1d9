/*
 * Registers or removes this program under the current user's Windows Run key so that it starts at
 * logon. The entry is named after the product name. getAutostartInit reports whether the stored
 * command matches exactly, and setAutostartRegistry writes or deletes it.
 */
using System.Windows.Forms;
using Microsoft.Win32;

namespace changesize
{
    /// <summary>
    /// Starting with Windows: this exe with the argument Form1.autostartText under the user's Run
    /// key.
    /// </summary>
    public static class ClassAutostart
    {
        private const string runKeyName = @"Software\Microsoft\Windows\CurrentVersion\Run";

        private static string autostartCommand
        {
            // The quotes keep an executable path that contains spaces together as one argument.
            get { return "\"" + Application.ExecutablePath + "\" " + Form1.autostartText; }
        }

        public static bool getAutostartInit()
        {
            using (RegistryKey runKey = Registry.CurrentUser.OpenSubKey(runKeyName))
            {
                // A missing key or value, or a value that points to another path, counts as off.
                return runKey != null && autostartCommand.Equals(runKey.GetValue(Application.ProductName));
            }
        }

        public static void setAutostartRegistry(bool autostart)
        {
            using (RegistryKey runKey = Registry.CurrentUser.CreateSubKey(runKeyName))
            {
                if (autostart)
                {
                    runKey.SetValue(Application.ProductName, autostartCommand);
                }
                else
                {
                    // The false argument means that removing a value that is not there does
                    // nothing.
                    runKey.DeleteValue(Application.ProductName, false);
                }
            }
        }
    }
}
