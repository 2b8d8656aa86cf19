/*
 * Checks that user and lobby entity ids built by EntityIdHelper parse back to the entity type and
 * to the parts they were built from.
 */
using Brivabex.Protocol.Battle;
using Brivabex.Protocol.BattleLobbies;
using Brivabex.Protocol.EventSourcing;
using Xunit;

namespace Brivabex.Protocol.Tests
{
    public class EntityIdHelperTests
    {
        [Fact]
        public void UserEntityIdRoundTrips()
        {
            ulong id = EntityIdHelper.CreateUserEntityId(5);

            // The expected value keeps the user number 5 in its low bits and 0x01 in the top byte.
            Assert.Equal(0x0100000000000005UL, id);
            Assert.Equal(EntityIdHelper.EntityType.User, EntityIdHelper.ParseEntityType(id));
            Assert.Equal(5UL, EntityIdHelper.ParseUserEntityId(id));
        }

        [Fact]
        public void LobbyEntityIdRoundTrips()
        {
            // 0xFFFFFFFE sits near the top of the 32-bit range, so the lobby number must keep its
            // width beside the gameplay and size.
            ulong id = EntityIdHelper.CreateLobbyEntityId(BattleGameplay.Vip, BattleRoomSize.Large, 0xFFFFFFFE);

            Assert.Equal(EntityIdHelper.EntityType.Lobby, EntityIdHelper.ParseEntityType(id));
            EntityIdHelper.ParseLobbyEntityId(id, out var gameplay, out var size, out var lobbyId);
            Assert.Equal(BattleGameplay.Vip, gameplay);
            Assert.Equal(BattleRoomSize.Large, size);
            Assert.Equal(0xFFFFFFFEu, lobbyId);
        }
    }
}
