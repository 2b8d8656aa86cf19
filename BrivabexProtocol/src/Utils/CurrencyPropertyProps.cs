/*
 * Message with one field, tag 1, holding an unsigned Value.
 */
using System;
using ProtoSharp;
using ProtoSharp.Inspection;

namespace Brivabex.Protocol.Utils
{
    [ProtoMessage]
    public class CurrencyPropertyProps
    {

        [ProtoField(1)]
        public UInt32 Value;
    }
}
