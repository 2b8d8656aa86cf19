/*
 * Integer-backed client platforms: Windows 0, Android 1, Ios 2.
 */
namespace Brivabex.Protocol.Messages
{
    public enum PlatformId : int
    {
        Windows = 0,
        Android = 1,
        Ios = 2,
    }
}
