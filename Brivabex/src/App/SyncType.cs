/*
 * Enumerates four sync actions, Keep through Remove, with explicit values zero to three.
 */
namespace Brivabex.App
{
    public enum SyncType
    {
        Keep = 0,
        Modify = 1,
        Add = 2,
        Remove = 3
    }
}
