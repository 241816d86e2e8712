// Stand-in for Android's touch actions.
namespace Android.Views
{
    public enum MotionEventActions
    {
        Down = 0,
        Up = 1
    }
}
