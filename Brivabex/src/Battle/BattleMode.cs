/*
 * Lists six battle run modes, from standalone and network play to replays.
 */
namespace Brivabex.Battle
{
    public enum BattleMode
    {
        Standalone = 0,
        Network = 1,
        Network_Dev = 2,
        ClientReplay = 3,
        ServerReplay_Event = 4,
        ServerReplay_Command = 5,
    }
}
