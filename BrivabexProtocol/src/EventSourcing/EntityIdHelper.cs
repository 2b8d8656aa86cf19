/*
 * Packs an entity's type into the top byte of a 64-bit id and a type-specific value into the low
 * 56 bits. Helpers build and split user ids and lobby ids.
 */
namespace Brivabex.Protocol.EventSourcing {
    public static class EntityIdHelper {
        public enum EntityType : byte {
            User = 1,
            Lobby = 2,
        }

        const int TypeBitOffset = 56;

        public static EntityType ParseEntityType(ulong entityId) {
            return (EntityType) (byte) (entityId >> TypeBitOffset);
        }

        public static ulong CreateEntityId(EntityType type, ulong userCustomId = 0) {
            // userCustomId must fit in 56 bits, or its higher bits merge into the type byte. For
            // example, user 5 gives 0x0100000000000005.
            return ((ulong) (byte) type << TypeBitOffset) | userCustomId;
        }

        public static ulong CreateUserEntityId(ulong userId) {
            return CreateEntityId(EntityType.User, userId);
        }

        public static ulong ParseUserEntityId(ulong entityId) {
            return entityId & 0x00FFFFFFFFFFFFFF;
        }

        public static ulong CreateLobbyEntityId(Brivabex.Protocol.Battle.BattleGameplay gameplayMode, Brivabex.Protocol.BattleLobbies.BattleRoomSize roomSize, uint lobbyId) {
            // Gameplay goes to bits 48–55, room size to bits 40–47 and the lobby id to bits 0–31,
            // leaving bits 32–39 zero. Gameplay 1, size 2 and lobby 7 yield 0x0201020000000007.
            var userCustomId = ((ulong) (byte) gameplayMode << 48) | ((ulong) (byte) roomSize << 40) | lobbyId;
            return CreateEntityId(EntityType.Lobby, userCustomId);
        }

        public static void ParseLobbyEntityId(ulong entityId, out Brivabex.Protocol.Battle.BattleGameplay gameplayMode, out Brivabex.Protocol.BattleLobbies.BattleRoomSize roomSize, out uint lobbyId) {
            gameplayMode = (Brivabex.Protocol.Battle.BattleGameplay) (byte) ((entityId & 0x00FF000000000000) >> 48);
            roomSize = (Brivabex.Protocol.BattleLobbies.BattleRoomSize) (byte) ((entityId & 0x0000FF0000000000) >> 40);
            lobbyId = (uint) (entityId & 0xFFFFFFFF);
        }
    }
}
