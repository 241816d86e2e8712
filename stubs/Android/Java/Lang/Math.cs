// Stand-in for Java's java.lang.Math: the members the app calls.
namespace Java.Lang
{
    public static class Math
    {
        public static float Min(float a, float b)
        {
            return global::System.Math.Min(a, b);
        }
    }
}
