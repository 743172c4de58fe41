// Stand-in for the current Windows account, which Mono doesn't give: its SID is that of the Unix
// account running the program, S-1-22-1-<uid>. It takes the place of mscorlib's class (CS0436).
using System.IO;
using System.Linq;

namespace System.Security.Principal
{
    public class WindowsIdentity
    {
        public SecurityIdentifier User { get; private set; }

        public static WindowsIdentity GetCurrent()
        {
            string uid = File.ReadLines("/proc/self/status").First(l => l.StartsWith("Uid:")).Split('\t')[1];
            return new WindowsIdentity { User = new SecurityIdentifier("S-1-22-1-" + uid) };
        }
    }
}
