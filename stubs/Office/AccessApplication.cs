// Stand-in for the Access application library (namespace AccessApplication): two screens import the
// namespace and call none of its members, so it holds only the file type it names.
namespace AccessApplication
{
    /// <summary>An Access database file, by its path.</summary>
    public class AccessDatabase
    {
        public string FileName { get; set; } = "";
    }
}
