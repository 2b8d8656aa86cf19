/*
 * Potion item component that reads its SP amount from its SPPotionTemplate and exposes delegate
 * fields for the start and completion of drinking.
 */
namespace Brivabex.Protocol.Battle
{
    public sealed class SPPotion : ItemComponent
    {
        public delegate void DrinkingStartedHandler(SPPotion sender, SkillManager drinker);
        public delegate void DrinkingCompletedHandler(SPPotion sender, SkillManager drinker);

        public DrinkingStartedHandler OnDrinkingStarted;
        public DrinkingCompletedHandler OnDrinkingCompleted;

        public uint SP
        {
            get { return ((SPPotionTemplate)ItemTemplate).SP; }
        }
    }
}
