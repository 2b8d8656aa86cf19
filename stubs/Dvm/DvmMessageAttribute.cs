// Stand-in for the messaging framework Dvm, which is not in the repository: marks a message or
// data class, as ProtoMessage does.
using System;
using ProtoSharp;

namespace Dvm
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct)]
    public class DvmMessageAttribute : ProtoMessageAttribute
    {
    }
}
