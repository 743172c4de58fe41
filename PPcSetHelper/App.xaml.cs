/*
 * Starts a packaged app through the shell apps folder at most once per user, then exits. A
 * current-user registry value gates the launch and is set to 1 after the launch succeeds, and any
 * error is swallowed.
 */
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.Windows;

namespace PPcSetHelper
{
    /// <summary>
    /// App.xaml の相互作用ロジック
    /// </summary>
    public partial class App : Application
    {
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            try
            {
                using (RegistryKey registryKey = Registry.CurrentUser.CreateSubKey(@"Software\Lorvolin\PPcSet", false))
                {
                    if (registryKey != null)
                    {
                        // A missing value defaults to "0", so only a first run launches.
                        if (registryKey.GetValue("PPcSetHelper", "0").ToString() != "0")
                        {
                            throw new Exception();
                        }
                    }
                }

                Process.Start(new ProcessStartInfo
                {
                    FileName = "shell:AppsFolder\\LorvolinCorporation.LorvolinPCSettingsUtility_eewqyxmkz9mn0!LorvolinCorporation.LorvolinPCSettingsUtility",
                    Arguments = "/StartUp"
                });

                // Reopened writable, since the first handle was read-only.
                using (RegistryKey registryKey = Registry.CurrentUser.CreateSubKey(@"Software\Lorvolin\PPcSet", true))
                {
                    registryKey.SetValue("PPcSetHelper", 1);
                }
            }
            catch (Exception)
            {

            }

            // Runs on every path, including after the empty catch.
            Shutdown();
        }
    }
}
