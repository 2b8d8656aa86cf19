/*
 * Integer-backed game outcomes: completion, connection timeout, or an exception.
 */
namespace Brivabex.Protocol.Battle
{
    public enum GameResultType : int
    {
        Complete = 0,
        ConnectionTimeout = 1,
        Exception = 2,
    }
}
