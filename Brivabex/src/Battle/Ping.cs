/*
 * Measures round-trip time to a host by sending one prebuilt ICMP echo packet over a raw IPv4 ICMP
 * socket and timing the reply with a Stopwatch. The socket and the endpoints are created lazily
 * and reused, and the destination is resolved again only when the host name differs. Any exception
 * is logged, the socket is closed and 0 is returned, so the next Send recreates the socket.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Dvm;
using UnityEngine;

namespace Brivabex.Battle
{
    class Ping : DisposableObject
    {
        private const int ICMP_ECHO = 8;
        private const int RECEIVE_BUFFER = 32;
        private readonly byte[] m_receiveBuffer = new byte[RECEIVE_BUFFER];
        private readonly Stopwatch m_stopWatch = new Stopwatch();

        IcmpPacket m_packet;
        int m_packetSize;
        byte[] m_icmpBuffer;
        private Socket m_socket;
        private IPHostEntry m_fromHost;
        private IPHostEntry m_toHost;
        private EndPoint m_from;
        private IPEndPoint m_to;

        public unsafe Ping()
        {
            // IcmpPacket has byte, byte and three ushort fields, giving 8 bytes.
            m_packetSize = sizeof (IcmpPacket);

            m_icmpBuffer = new byte[m_packetSize];
            m_packet = new IcmpPacket
            {
                Type = ICMP_ECHO,
                SubCode = 0,
                CheckSum = 0,
                Identifier = 88,
                SequenceNumber = 0,
            };

            // The first pass writes the header with a zero checksum, SetChecksum sums those bytes,
            // and the second pass writes the computed checksum into the buffer. Every Send reuses
            // this same buffer.
            m_packet.Serialize(m_icmpBuffer);
            m_packet.SetChecksum(m_icmpBuffer);
            m_packet.Serialize(m_icmpBuffer);
        }

        public long Send(string host, int timeout)
        {
            try
            {
                if (m_socket == null)
                {
                    m_socket = new Socket(AddressFamily.InterNetwork, SocketType.Raw, ProtocolType.Icmp);
                    // Timeouts are applied only when the socket is created, so a different timeout
                    // passed later takes effect only after a failure recreates the socket.
                    m_socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, timeout);
                    m_socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.SendTimeout, timeout);
                }
                if (m_from == null)
                {
                    m_fromHost = Dns.GetHostEntry(Dns.GetHostName());
                    // Uses the first IPv4 address of the local host; if there is none, First
                    // throws and the catch block returns 0.
                    m_from = new IPEndPoint(m_fromHost.AddressList.First(a => a.AddressFamily == AddressFamily.InterNetwork), 0);
                }
                if (m_to == null || m_toHost.HostName != host)
                {
                    m_toHost= Dns.GetHostEntry(host);
                    m_to = new IPEndPoint(m_toHost.AddressList.First(a => a.AddressFamily == AddressFamily.InterNetwork), 0);
                }

                m_stopWatch.Reset();
                m_stopWatch.Start();

                m_socket.SendTo(m_icmpBuffer, SocketFlags.None, m_to);
                // Any datagram received counts as the reply, and the reply is not parsed. If the
                // receive timeout expires, a SocketException is thrown, which the catch block
                // turns into 0.
                var length = m_socket.ReceiveFrom(m_receiveBuffer, RECEIVE_BUFFER, SocketFlags.None, ref m_from);

                return length > 0 ? m_stopWatch.ElapsedMilliseconds : 0;
            }
            catch (Exception ex)
            {
                UnityEngine.Debug.LogException(ex);

                if (m_socket != null)
                {
                    m_socket.Close();
                    m_socket = null;
                }
                return 0;
            }
        }

        protected override void DisposeManaged()
        {
            if (m_socket != null)
            {
                m_socket.Close();
            }

            base.DisposeManaged();
        }
    }
}
