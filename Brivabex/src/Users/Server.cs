/*
 * Holds a server's host and port. It is built only by Parse, from a host:port string whose host
 * must be a literal IP address.
 */
using System;
using System.Net;

namespace Brivabex.Users
{
    class Server
    {
        Server(string host, ushort port)
        {
            Host = host;
            Port = port;
        }

        public string Host { get; private set; }
        public ushort Port { get; private set; }

        public override string ToString()
        {
            return string.Format("{0}:{1}", Host, Port);
        }

        public static Server Parse(string serverString)
        {
            // An IPv4 literal and a port split into exactly two parts. IPv6 literals have more
            // colons and fail the count check. A bad address, or a port outside 0 to 65535, throws
            // from the parse calls.
            var parts = serverString.Split(':');
            if (parts.Length != 2)
            {
                throw new FormatException(string.Format("Invalid server address  {0}!", serverString));
            }
            var address = IPAddress.Parse(parts[0]);
            var port = ushort.Parse(parts[1]);
            return new Server(address.ToString(), port);
        }
    }
}
