// Stand-in for Java's Math: the calls the code makes, on System.Math.
namespace Java.Lang
{
    public static class Math
    {
        public static float Min(float a, float b)
        {
            return System.Math.Min(a, b);
        }
    }
}
