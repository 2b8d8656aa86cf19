/*
 * Lets an object report whether it can abort and build its abort command.
 */
namespace Brivabex.Protocol.Battle
{
    public interface IAbortable
    {
        bool CanAbort();

        Brivabex.Protocol.Battle.Command.IArgs CreateAbortCommand();

    }
}
