/*
 * Outcomes of a video ad: completed, cancelled, or none available.
 */
namespace Cribbage
{
    public enum VideoAdResult
    {
        Completed,
        Cancelled,
        NoAdAvailable,
    }
}
