// Stand-in for the messaging framework Dvm, which is not in the repository: string helpers.
namespace Dvm
{
    public static class StringExtensions
    {
        public static string Fmt(this string format, params object[] args)
        {
            return string.Format(format, args);
        }
    }
}
