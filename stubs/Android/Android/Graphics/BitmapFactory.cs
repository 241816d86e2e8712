// Stand-in for Android's BitmapFactory: reads the size of a PNG image. Anything that is not a PNG
// does not decode (null), as Android answers for an undecodable file.
using System.IO;
using System.Threading.Tasks;

namespace Android.Graphics
{
    public class BitmapFactory : Java.Lang.Object
    {
        static readonly byte[] PngSignature = { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A };

        public static Bitmap DecodeFile(string pathName)
        {
            return DecodeFile(pathName, null);
        }

        public static Bitmap DecodeFile(string pathName, Options opts)
        {
            // Android's decodeFile answers null for any failure to open the file; here only an
            // IOException gives null, so a null path, for one, throws ArgumentNullException.
            try
            {
                using (Stream stream = File.OpenRead(pathName))
                {
                    return Decode(stream, opts);
                }
            }
            catch (IOException)
            {
                return null;
            }
        }

        public static Task<Bitmap> DecodeFileAsync(string pathName)
        {
            return Task.Run(() => DecodeFile(pathName));
        }

        public static Task<Bitmap> DecodeStreamAsync(Stream stream)
        {
            return Task.Run(() => Decode(stream, null));
        }

        static Bitmap Decode(Stream stream, Options opts)
        {
            var header = new byte[24];
            int read = 0;
            int n;
            while (read < header.Length && (n = stream.Read(header, read, header.Length - read)) > 0)
            {
                read += n;
            }
            if (read < header.Length)
            {
                return null;
            }
            for (int i = 0; i < PngSignature.Length; i++)
            {
                if (header[i] != PngSignature[i])
                {
                    return null;
                }
            }
            int width = header[16] << 24 | header[17] << 16 | header[18] << 8 | header[19];
            int height = header[20] << 24 | header[21] << 16 | header[22] << 8 | header[23];
            if (width <= 0 || height <= 0)
            {
                return null;
            }
            // InJustDecodeBounds is ignored: with it set, Android returns null and fills in only
            // the option's out sizes, while this stub still returns a bitmap.
            return new Bitmap(width, height, opts?.InPreferredConfig ?? Bitmap.Config.Argb8888);
        }

        public class Options : Java.Lang.Object
        {
            public bool InJustDecodeBounds { get; set; }

            public Bitmap.Config InPreferredConfig { get; set; }

            public bool InDither { get; set; }
        }
    }
}
