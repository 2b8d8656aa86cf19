/*
 * An empty CmBehaviour component with no members of its own.
 */
using Brivabex.Protocol;
using Brivabex.Protocol.Characters;
using UnityEngine;

namespace Brivabex.Main
{
    class BuildPage : CmBehaviour
    {
    }
}
