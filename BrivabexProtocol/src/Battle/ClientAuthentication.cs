/*
 * Tracks, per client instance id, whether that client is connected, keeping the list inside a
 * serializable snapshot that serves as the component's State. Connect and disconnect events set
 * one entry's flag through a lookup that creates the entry the first time an id is seen, and
 * ClientStatuses exposes that same list to readers.
 */
using System;
using System.Collections.Generic;
using ProtoSharp;

namespace Brivabex.Protocol.Battle
{
    [ProtoMessage]
    public class ClientStatus
    {
        [ProtoField(1)]
        public uint InstanceId;

        [ProtoField(2)]
        public bool Connected;
    }

    [ProtoMessage]
    public class ClientAuthenticationSnapshot : ComponentSnapshot.IArgs
    {
        [ProtoField(1)]
        public List<ClientStatus> ClientStatuses = new List<ClientStatus>();
    }

    [ProtoMessage]
    public class ClientConnectedEvent : Event.IArgs
    {
        [ProtoField(1)]
        public uint InstanceId;
    }

    [ProtoMessage]
    public class ClientDisconnectedEvent : Event.IArgs
    {
        [ProtoField(1)]
        public uint InstanceId;
    }

    public sealed class ClientAuthentication : Component
    {
        protected override void OnInitialize()
        {
            base.OnInitialize();
            // State starts as an empty list; GetStatus and ClientStatuses cast State back to this
            // type, so it must keep holding a ClientAuthenticationSnapshot.
            State = new ClientAuthenticationSnapshot();
        }

        protected override void OnEventApplied(Event.IArgs args)
        {
            base.OnEventApplied(args);
            switch (args)
            {
                case ClientConnectedEvent e:
                    GetStatus(e.InstanceId).Connected = true;
                    break;
                case ClientDisconnectedEvent e:
                    GetStatus(e.InstanceId).Connected = false;
                    break;
                default:
                    // Any other event args reaching this component throw, so only the two client
                    // events may be applied to it.
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Linear search by id; an unknown id is appended, so a disconnect for a never-seen client
        /// 7 adds an entry {7, false}.
        /// </summary>
        private ClientStatus GetStatus(uint instanceId)
        {
            var statuses = ((ClientAuthenticationSnapshot)State).ClientStatuses;
            foreach (var status in statuses)
            {
                if (status.InstanceId == instanceId)
                    return status;
            }

            var newStatus = new ClientStatus() { InstanceId = instanceId };
            statuses.Add(newStatus);
            return newStatus;
        }

        public IEnumerable<ClientStatus> ClientStatuses
        {
            get { return ((ClientAuthenticationSnapshot)State).ClientStatuses; }
        }
    }
}
