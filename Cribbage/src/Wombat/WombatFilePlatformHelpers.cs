/*
 * Maps each file name to a path in the app's cache folder and reads, writes, streams, checks or
 * deletes the file there. Every method resolves its name through GetAndroidFile, so a name written
 * by one method is found by the others.
 */
using System.IO;
using System.Net;
using System.Threading.Tasks;
using Android.App;

namespace Wombat
{
    /// <summary>
    /// The library's files (caches and downloaded images), kept by name in the app's cache folder.
    /// </summary>
    internal static class WombatFilePlatformHelpers
    {
        internal static Java.IO.File GetAndroidFile(string fileName)
        {
            return new Java.IO.File(Application.Context.CacheDir.Path, fileName);
        }

        internal static async Task<string> ReadFile(string fileName)
        {
            using (StreamReader reader = File.OpenText(GetAndroidFile(fileName).Path))
            {
                return await reader.ReadToEndAsync();
            }
        }

        internal static Task<byte[]> ReadFileAsBytes(string fileName)
        {
            return File.ReadAllBytesAsync(GetAndroidFile(fileName).Path);
        }

        internal static Task WriteContentsToFile(string fileName, byte[] contents)
        {
            return File.WriteAllBytesAsync(GetAndroidFile(fileName).Path, contents);
        }

        /// <summary>
        /// Streams the response body to the file, so a large image is never held in memory whole.
        /// </summary>
        internal static async Task WriteWebResponseContentToFile(string fileName, WebResponse response)
        {
            // FileMode.Create overwrites any file already there, and the final true opens the file
            // for asynchronous writes.
            using (Stream input = response.GetResponseStream())
            using (Stream output = new FileStream(GetAndroidFile(fileName).Path, FileMode.Create, FileAccess.Write, FileShare.None, 4096, true))
            {
                await input.CopyToAsync(output);
            }
        }

        internal static Task<bool> DeleteFileIfExists(Java.IO.File file)
        {
            // Runs synchronously and gives false for a null file or a failed delete.
            return Task.FromResult(file != null && file.Delete());
        }

        internal static Task<Java.IO.File> GetAndroidFileOrNullIfNotExisting(string fileName)
        {
            Java.IO.File file = GetAndroidFile(fileName);
            // A missing file gives null rather than a File, and the check runs synchronously
            // inside a completed task.
            return Task.FromResult(file.Exists() ? file : null);
        }
    }
}
