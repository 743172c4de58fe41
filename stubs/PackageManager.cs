// Stand-in for Windows' package manager, which these machines lack: the installed packages are
// read from the file that PACKAGE_LIST names, one a line: user SID, name, publisher, tab-separated.
using System;
using System.Collections.Generic;
using System.IO;
using Windows.ApplicationModel;

namespace Windows.Management.Deployment
{
    public class PackageManager
    {
        public IEnumerable<Package> FindPackagesForUser(string userSecurityId)
        {
            var packages = new List<Package>();
            string path = Environment.GetEnvironmentVariable("PACKAGE_LIST");
            if (path == null)
                return packages;
            foreach (string line in File.ReadAllLines(path))
            {
                string[] fields = line.Split('\t');
                if (fields.Length == 3 && fields[0] == userSecurityId)
                    packages.Add(new Package { Id = new PackageId { Name = fields[1], Publisher = fields[2] } });
            }
            return packages;
        }
    }
}
