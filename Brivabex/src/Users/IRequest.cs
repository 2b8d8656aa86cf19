/*
 * Request contract for a user: a message sent over an INetStream, its response, completion state
 * and retry.
 */
using Brivabex.Network;
using Dvm;

namespace Brivabex.Users
{
    interface IRequest
    {
        Message RequestMessage { get; }

        Message ResponseMessage { get; }

        bool IsCompleted { get; }

        User User { get; }

        void Send(INetStream netStream);

        void Complete();

        void Retry();
    }
}
