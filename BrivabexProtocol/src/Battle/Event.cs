/*
 * Defines timestamped events carrying a payload and an optional sender, with subclasses for scene,
 * entity and component senders, and an append-only stream that can search backward or forward from
 * a member event. Each event records its own position in the stream, which both marks membership
 * and is the starting point of the searches.
 */
using System;
using System.Collections.Generic;
using ProtoSharp;

namespace Brivabex.Protocol.Battle
{
    public abstract partial class Event
    {
        public interface IArgs
        {
        }

        public interface ISender
        {
        }

        public uint Time { get; private set; }

        public Event.IArgs Args { get; private set; }

        /// <summary>
        /// -1 means not yet appended; EventStream sets it once, so an event can be appended to only
        /// one stream, and only once.
        /// </summary>
        internal int StreamIndex { get; set; } = -1;

        protected Event(ISender sender, uint time, IArgs args)
        {
            Sender = sender;
            Time = time;
            Args = args;
        }

        public ISender Sender { get; internal set; }

        public override string ToString()
        {
            // Prefers the payload type name, e.g. ClientConnectedEvent-1200 for time 1200, and
            // falls back to the event's own type name.
            if (Args != null)
                return string.Format("{0}-{1}", Args.GetType().Name, Time);
            else
                return string.Format("{0}-{1}", GetType().Name, Time);
        }
    }

    public class SceneEvent : Event
    {
        public SceneEvent(Scene sender, uint time, Event.IArgs args)
            : base(sender, time, args)
        {
        }

        public Scene Scene { get { return Sender as Scene; } }
    }

    public class EntityEvent : Event
    {
        public EntityEvent(Entity sender, uint time, Event.IArgs args)
            : base(sender, time, args)
        {
            // The sender must be non-null here, since its id is read.
            EntityId = sender.Id.Value;
        }

        /// <summary>
        /// The id-only form leaves Sender null, so Entity returns null while EntityId still holds
        /// the given value.
        /// </summary>
        public EntityEvent(uint entityId, uint time, Event.IArgs args)
            : base(null, time, args)
        {
            EntityId = entityId;
        }

        public uint EntityId { get; private set; }

        public Entity Entity { get { return Sender as Entity; } }
    }

    public class ComponentEvent : Event
    {
        public ComponentEvent(Component sender, uint time, Event.IArgs args)
            : base(sender, time, args)
        {
            ComponentId = sender.Id.Value;
        }

        public ComponentEvent(uint componentId, uint time, Event.IArgs args)
            : base(null, time, args)
        {
            ComponentId = componentId;
        }

        public uint ComponentId { get; private set; }

        public Component Component { get { return Sender as Component; } }

        /// <summary>
        /// Clears the low five id bits, e.g. component id 98 gives entity id 96.
        /// </summary>
        public uint EntityId { get { return InstanceId.GetParentInstanceId(ComponentId); } }
    }

    public sealed class EventStream
    {
        private List<Event> m_events = new List<Event>();

        public void AppendEvent(Event e)
        {
            if (e.StreamIndex >= 0)
                throw new InvalidOperationException("Already added to the stream");

            e.StreamIndex = m_events.Count;
            m_events.Add(e);
        }

        public Event FindEventBefore(Event e, Predicate<Event> predicate)
        {
            if (e.StreamIndex < 0)
                throw new InvalidOperationException("Event does not belong to the stream");

            // Walks backward from the event just before e and returns the nearest match, or null;
            // e itself is never tested. The index is read as a position in this stream's list, so
            // e is expected to have been appended here.
            for (int i = e.StreamIndex - 1; i >= 0; --i)
            {
                var target = m_events[i];
                if (predicate.Invoke(target))
                    return target;
            }

            return null;
        }

        public Event FindEventAfter(Event e, Predicate<Event> predicate)
        {
            if (e.StreamIndex < 0)
                throw new InvalidOperationException("Event does not belong to the stream");

            for (int i = e.StreamIndex + 1; i < m_events.Count; ++i)
            {
                var target = m_events[i];
                if (predicate.Invoke(target))
                    return target;
            }

            return null;
        }
    }
}
