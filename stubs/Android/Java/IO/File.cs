// Stand-in for Java's java.io.File: a path on this machine.
namespace Java.IO
{
    public class File : Java.Lang.Object
    {
        public File(string path)
        {
            Path = path;
        }

        public File(string parent, string child)
        {
            Path = global::System.IO.Path.Combine(parent, child);
        }

        public string Path { get; private set; }

        public bool Exists()
        {
            return global::System.IO.File.Exists(Path) || global::System.IO.Directory.Exists(Path);
        }

        /// <summary>
        /// Only files are deleted here; java.io.File also deletes an empty directory.
        /// </summary>
        public bool Delete()
        {
            if (global::System.IO.File.Exists(Path))
            {
                global::System.IO.File.Delete(Path);
                return true;
            }
            return false;
        }
    }
}
