/*
 * Integer-backed reasons for awarding player score. Values are explicit and not in declaration
 * order: 1 for drinking an SP potion, 21 to 28 for kill series and other actions, 41 to 47 for
 * transport series and escape.
 */
namespace Brivabex.Protocol.Battle
{
    public enum PlayerScoreReason : int
    {
        DrinkSPPotion = 1,
        Transport = 41,
        DoubleTransport = 42,
        TrippleTransport = 43,
        QuadrupleTransport = 44,
        QuintupleTransport = 45,
        CompleteTransportUnderCatsNose = 46,
        Kill = 21,
        DoubleKill = 22,
        TrippleKill = 23,
        QuadrupleKill = 24,
        QuintupleKill = 25,
        ForceToAbortCheeseTransport = 26,
        EatCheese = 27,
        Chase = 28,
        Escape = 47,
    }
}
