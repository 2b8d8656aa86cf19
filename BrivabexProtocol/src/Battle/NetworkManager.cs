/*
 * Entity whose initialization adds a client authentication component and exposes it through a
 * property for later lookups.
 */
using ProtoSharp;

namespace Brivabex.Protocol.Battle
{
    public sealed class NetworkManager : Entity
    {
        protected override void OnInitialize()
        {
            base.OnInitialize();
            ClientAuthentication = AddComponent<ClientAuthentication>();
        }

        public ClientAuthentication ClientAuthentication { get; private set; }
    }
}
