// Stand-in for Windows' app package and its identity, with the members ExistPPS reads.
namespace Windows.ApplicationModel
{
    public class Package
    {
        public PackageId Id { get; set; }
    }

    public class PackageId
    {
        public string Name { get; set; }
        public string Publisher { get; set; }
    }
}
