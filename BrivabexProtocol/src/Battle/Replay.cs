/*
 * Protobuf replay records for a battle. ClientReplay stores the battle mode, user id, scene
 * settings, an optional random seed and a list of timed frames; each frame holds optional full or
 * delta sync data and commands. ServerReplay stores a file name, scene settings, a seed and frames
 * keyed by an integer time. Those frames are built up through EnsureFrame, which keeps frame times
 * in increasing order, and through the frame helpers that add events and command frames.
 */
using System;
using System.Collections.Generic;
using ProtoSharp;

namespace Brivabex.Protocol.Battle
{
    [ProtoMessage]
    public class ClientReplay
    {
        public enum BattleMode
        {
            Standalone,
            Network,
            NetworkDev,
        }

        [ProtoMessage]
        public class Frame
        {
            [ProtoField(1)]
            public float Time;

            [ProtoField(2)]
            public float DeltaTime;

            [ProtoField(3, Rule = ProtoFieldRule.Optional)]
            public FullSyncFrame FullSyncFrame;

            [ProtoField(4, Rule = ProtoFieldRule.Optional)]
            public List<DeltaSyncFrame> DeltaSyncFrames;

            [ProtoField(5, Rule = ProtoFieldRule.Optional)]
            public List<Command> Commands;
        }

        [ProtoField(1)]
        public BattleMode Mode;

        [ProtoField(2)]
        public ulong UserId;

        [ProtoField(3)]
        public BattleSceneSettings SceneSettings;

        [ProtoField(4)]
        public List<Frame> Frames = new List<Frame>();

        [ProtoField(5, Rule = ProtoFieldRule.Optional)]
        public int? RandomSeed;

        [ProtoField(6, Rule = ProtoFieldRule.Optional)]
        public bool? IsCat;
    }

    [ProtoMessage]
    public class ServerReplay
    {
        [ProtoMessage]
        public class Frame
        {
            [ProtoField(1)]
            public uint Time;

            [ProtoField(2, Rule = ProtoFieldRule.Optional)]
            public List<Event> Events;

            [ProtoField(3, Rule = ProtoFieldRule.Optional)]
            public List<CommandFrame> CommandFrames;

            [ProtoField(4, Rule = ProtoFieldRule.Optional)]
            public FullSyncFrame FullSyncFrame;

            [ProtoField(5, Rule = ProtoFieldRule.Optional)]
            public DeltaSyncFrame DeltaSyncFrame;

            /// <summary>
            /// Creates the list on first use, so a frame that never gets an event keeps the
            /// optional field null.
            /// </summary>
            public void AddEvent(Event e)
            {
                Events = Events ?? new List<Event>();
                Events.Add(e);
            }

            public void AddCommandFrame(CommandFrame f)
            {
                CommandFrames = CommandFrames ?? new List<CommandFrame>();
                CommandFrames.Add(f);
            }
        }

        [ProtoField(1)]
        public string FileName;

        [ProtoField(2)]
        public BattleSceneSettings SceneSettings;

        [ProtoField(3)]
        public List<Frame> Frames = new List<Frame>();

        [ProtoField(4)]
        public int RandomSeed;

        /// <summary>
        /// Returns the frame for time, appending a new one unless the last frame already has that
        /// time; only the last frame is checked, and an earlier time throws. With frames at 10 and
        /// 20, time 20 returns the last frame, 30 appends one and 15 throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public Frame EnsureFrame(uint time)
        {
            if (Frames.Count > 0)
            {
                var prevFrame = Frames[Frames.Count - 1];
                if (prevFrame.Time > time)
                    throw new ArgumentOutOfRangeException(nameof(time));
                else if (prevFrame.Time == time)
                    return prevFrame;
            }

            Frame frame = new Frame() { Time = time };
            Frames.Add(frame);
            return frame;
        }
    }
}
