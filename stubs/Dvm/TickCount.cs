// Stand-in for the messaging framework Dvm, which is not in the repository: differences of
// Environment.TickCount values.
namespace Dvm
{
    public static class TickCount
    {
        /// <summary>
        /// Milliseconds from start to end, right across the wrap of Environment.TickCount.
        /// </summary>
        public static int Delta(int start, int end)
        {
            return unchecked(end - start);
        }
    }
}
