/*
 * Event arguments announcing a new entity by id. Its settings sit in whichever one of five
 * optional typed fields matches, and a single untyped EntitySettings property reads and writes
 * them.
 */
using System;
using ProtoSharp;

namespace Brivabex.Protocol.Battle
{
    [ProtoMessage]
    public class EntityCreatedEvent : Event.IArgs
    {
        [ProtoField(1)]
        public uint EntityId;

        [ProtoField(2, Rule = ProtoFieldRule.Optional)]
        public GameManagerSettings GameManager;

        [ProtoField(3, Rule = ProtoFieldRule.Optional)]
        public SceneElementSettings SceneElement;

        [ProtoField(4, Rule = ProtoFieldRule.Optional)]
        public CharacterSettings Character;

        [ProtoField(5, Rule = ProtoFieldRule.Optional)]
        public PlayerSettings Player;

        [ProtoField(6, Rule = ProtoFieldRule.Optional)]
        public ItemSettings Item;

        public SimulatorObject.ISettings EntitySettings
        {
            get
            {
                // Returns the first non-null field in the order GameManager, SceneElement,
                // Character, Player, Item, or null when none is set.
                if (GameManager != null)
                    return GameManager;
                else if (SceneElement != null)
                    return SceneElement;
                else if (Character != null)
                    return Character;
                else if (Player != null)
                    return Player;
                else if (Item != null)
                    return Item;
                else
                    return null;
            }
            set
            {
                // Stores value in the field matching its runtime type and leaves the other fields
                // untouched, so a field earlier in the getter's order that is already set still
                // wins. Null and any other type match no case and throw NotSupportedException.
                switch (value)
                {
                    case GameManagerSettings game:
                        GameManager = game; break;
                    case SceneElementSettings se:
                        SceneElement = se; break;
                    case CharacterSettings character:
                        Character = character; break;
                    case PlayerSettings player:
                        Player = player; break;
                    case ItemSettings item:
                        Item = item; break;
                    default:
                        throw new NotSupportedException();
                }
            }
        }
    }
}
