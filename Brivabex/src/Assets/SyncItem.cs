/*
 * A read-only pairing of a sync action with the manifest element it applies to, produced by
 * Manifest.GetSync and ConvertToAddSyncItems.
 */
using Brivabex.App;

namespace Brivabex.Assets
{
    public class SyncItem
    {
        public SyncItem(SyncType type, Manifest.Element element)
        {
            Type = type;
            Element = element;
        }

        public SyncType Type { get; private set; }

        public Manifest.Element Element { get; private set; }
    }
}
