/*
 * Channel contract with an id, callback-based login, and a check before switching user.
 */
using System;

namespace Brivabex.Platforms
{
    interface IChannel
    {
        string Id { get; }

        void Login(Action<string, string> onLogin);

        bool CanSwitchUser();

        void SwitchUser();
    }
}
