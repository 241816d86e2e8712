// Java-side stand-in for the haptics SDK's HapticHeaderUtils (com.immersion.content), written from its
// binding: it reads a haptic track's header and works out where in the haptic data a time falls. The header
// layout is this stand-in's own, plain and unencrypted (the encryption byte is reported, nothing is decrypted):
// bytes 0-15 content UUID, 16 major version, 17 minor version, 18 encryption, 19 channel count,
// 20-21 blocks per second (big-endian), 22 bytes per channel in a block.
using System;
using Android.Runtime;
using Java.Interop;
using Java.Nio;

namespace JavaSdks.Immersion
{
    [Register("com/immersion/content/HapticHeaderUtils")]
    public class HapticHeaderUtils : JavaInstance
    {
        public const int HeaderLength = 23;

        // The binding names these opaque static ints; they are declared so that its lookups find them, and hold
        // no behaviour.

        public static int B042104210421С04210421;

        public static int B04210421С042104210421;

        public static int B0421СС042104210421;

        public static int BССС042104210421;

        public static int B0421С0421042104210421() => 0;

        public static int BС0421С042104210421() => 0;

        public static int BСС0421042104210421() => 0;

        byte[] header = new byte[HeaderLength];

        public void SetEncryptedHSI(ByteBuffer buffer, int size)
        {
            if (size < HeaderLength || buffer.Bytes.Length < HeaderLength)
                throw new ArgumentException("A haptic header has " + HeaderLength + " bytes, not " + size);
            header = buffer.Bytes[..HeaderLength];
        }

        public string GetContentUUID()
        {
            return new Guid(header.AsSpan(0, 16), true).ToString();
        }

        public int GetMajorVersionNumber()
        {
            return header[16];
        }

        public int GetMinorVersionNumber()
        {
            return header[17];
        }

        public int GetEncryption()
        {
            return header[18];
        }

        public int GetNumChannels()
        {
            return header[19];
        }

        public int CalculateBlockRate()
        {
            return header[20] << 8 | header[21];
        }

        public int CalculateBlockSize()
        {
            return GetNumChannels() * header[22];
        }

        public int CalculateByteOffsetIntoHapticData(int milliseconds)
        {
            return (int)((long)milliseconds * CalculateBlockRate() / 1000) * CalculateBlockSize();
        }

        public void Dispose()
        {
            header = new byte[HeaderLength];
        }
    }
}
