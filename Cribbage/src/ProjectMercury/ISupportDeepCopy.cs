/*
 * Lets a class return a copy of itself as the same type T.
 */
namespace ProjectMercury
{
    public interface ISupportDeepCopy<T>
        where T : class
    {
        T DeepCopy();
    }
}
