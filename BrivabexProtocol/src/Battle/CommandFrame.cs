/*
 * A protobuf-serialized batch of commands. The commands travel as field 1, appended by AddCommand
 * in call order, and Meta returns the class-wide static meta info.
 */
using System.Collections.Generic;
using ProtoSharp;

namespace Brivabex.Protocol.Battle
{
    [ProtoMessage]
    public sealed class CommandFrame : Dvm.Message
    {
        public static MetaInfo s_metaInfo = null;

        protected override MetaInfo Meta
        {
            get { return s_metaInfo; }
        }

        [ProtoField(1)]
        public List<Command> Commands = new List<Command>();

        public void AddCommand(Command command)
        {
            Commands.Add(command);
        }
    }
}
