/*
 * Extensions that wrap a name in a rich-text color tag, reading the cat or mouse color from client
 * config on each call.
 */
namespace Brivabex.Utils
{
    static class StringHelpers
    {
        public static string ToCatName(this string name)
        {
            // With color ff0000 and name X this yields <color=#ff0000>X</color>, because the
            // format adds the #.
            return string.Format("<color=#{0}>{1}</color>", CatUIColor, name);
        }

        public static string ToMouseName(this string name)
        {
            return string.Format("<color=#{0}>{1}</color>", MouseUIColor, name);
        }

        public static string CatUIColor
        {
            get { return App.AppRuntime.ClientConfig.DefaultCatUIColorString; }
        }

        public static string MouseUIColor
        {
            get { return App.AppRuntime.ClientConfig.DefaultMouseUIColorString; }
        }
    }
}
