// Stand-in for Java's ByteBuffer: a plain object over a byte array.
namespace Java.Nio
{
    public class ByteBuffer : Java.Lang.Object
    {
        ByteBuffer(byte[] bytes)
        {
            Bytes = bytes;
        }

        public byte[] Bytes { get; }

        public static ByteBuffer Wrap(byte[] array)
        {
            return new ByteBuffer(array);
        }
    }
}
