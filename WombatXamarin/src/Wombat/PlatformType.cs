/*
 * Numbers the platforms a client can report, with fixed values 0 to 5 across Windows Phone 7,
 * Windows 8 and Android.
 */
namespace Wombat
{
    public enum PlatformType
    {
        WindowsPhone7                   = 0,
        WindowsPhone7Emulator           = 1,
        Windows8                        = 2,
        Windows8Emulator                = 3,
        AndroidAmazon                   = 4,
        AndroidGooglePlay = 5
    };
}
