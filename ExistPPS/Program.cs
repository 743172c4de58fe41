/*
 * Reports through the process exit code whether the current user has one app package installed,
 * matched by name and publisher. The exit code is 1 when the package is found, 0 when it is not,
 * and -1 when the lookup throws.
 */
using System;
using System.Collections.Generic;
using Windows.Management.Deployment;
using Windows.ApplicationModel;
using System.Security.Principal;

namespace ExistPPS
{
    class Program
    {
        static void Main(string[] args)
        {
            try {
                PackageManager pkgMgr = new PackageManager();
                WindowsIdentity identity = WindowsIdentity.GetCurrent();
                // The current user's security identifier string selects whose packages are listed.
                IEnumerable<Package> packages = pkgMgr.FindPackagesForUser(identity.User.ToString());

                if (packages != null) {
                    foreach (Package p in packages)
                    {
                        // Both comparisons ignore case.
                        if ( String.Compare(p.Id.Name, "LorvolinCorporation.LorvolinPCSettingsUtility", true) == 0 &&
                             String.Compare(p.Id.Publisher, "CN=9B36AE68-0F6B-48F1-B105-3CD60828611F", true) == 0 ) {
                            // Stops at the first match. When nothing matches, the exit code keeps
                            // its default of 0.
                            Environment.ExitCode = 1;
                            break;
                        }
                    }
                } else {
                    Environment.ExitCode = 0;
                }
            } catch {
                Environment.ExitCode = -1;
            }
        }
    }
}
