/*
 * Disposable connection contract exposing connection state, byte counters, fetching received
 * messages and sending new ones.
 */
using System;
using System.Collections.Generic;
using Dvm;

namespace Brivabex.Network
{
    public interface INetStream : IDisposable
    {
        bool Connected { get; }

        ulong ReceivedBytes { get; }

        ulong SentBytes { get; }

        IEnumerable<BasicMessage> FetchMessages();

        void Send(Message message);
    }
}
