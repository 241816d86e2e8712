// Stand-in for Android's file creation modes of Context.OpenFileOutput.
namespace Android.Content
{
    public enum FileCreationMode
    {
        Private = 0,
        Append = 0x8000
    }
}
