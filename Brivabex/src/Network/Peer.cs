/*
 * Asynchronous UDP endpoint bound to a local IPv4 address, with optional broadcast and multicast
 * membership. The constructor starts several independent receive loops, each owning one reusable
 * buffer, and each datagram is copied into a new ReceiveBuffer before it is passed to the
 * callback. Each live receive loop and each send holds one count in a PendingIOCounter, released
 * once by either the starting method or the completion callback. Disposal closes the socket so
 * pending operations end, then waits for the count to reach zero. A StatCounter keeps byte and
 * packet totals and the time of the last traffic.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Dvm;

namespace Brivabex.Network {
	public sealed class Peer : DisposableObject {
		Socket m_socket;

		IPEndPoint m_localEp;

		PendingIOCounter m_pendingIO;
		ReceiveBuffer[] m_receiveBuffer;
		Action<ReceiveBuffer> m_onReceive;

		StatCounter m_stat;

		/// <summary>
		/// A receiverCount of -1 starts no receive loops, so this peer can only send.
		/// </summary>
		public Peer(IPEndPoint bind, bool enableBroadcast, Config config = null)
				: this(bind, -1, 0, null, enableBroadcast, config) {
		}

		public Peer(IPEndPoint bind, int receiverCount, uint receiveBufferSize, Action<ReceiveBuffer> onReceive, bool enableBroadcast, Config config = null) {
			m_stat = new StatCounter();

			// A non-negative receiver count, where 0 means one loop per processor, needs a
			// non-zero buffer size.
			if (receiverCount >= 0 && receiveBufferSize == 0) {
				throw new ArgumentException("receiveBufferSize must > 0");
			}

			InitSocket(bind, enableBroadcast, config);

			// The counter signals each time the pending count falls back to zero.
			m_pendingIO = new PendingIOCounter();

			// For example, on an 8-processor machine a count of 0 becomes 8 loops.
			if (receiverCount == 0) receiverCount = Environment.ProcessorCount;

			if (receiverCount > 0) {
				m_receiveBuffer = new ReceiveBuffer[receiverCount];
				m_onReceive = onReceive;
				for (int i = 0; i < receiverCount; ++i) {
					m_receiveBuffer[i] = new ReceiveBuffer(receiveBufferSize);
					// Each buffer drives its own loop and loops never share a buffer, so only the
					// copies made in ProcessReceive leave the peer.
					Receive(m_receiveBuffer[i]);
				}
			}
		}

		void InitSocket(IPEndPoint bind, bool enableBroadcast, Config config) {
			if (config != null) config.Validate();

			m_socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
			m_socket.Bind(bind);
			m_localEp = (IPEndPoint)m_socket.LocalEndPoint;

			if (enableBroadcast) m_socket.EnableBroadcast = enableBroadcast;

			if (config != null) {
				// Joins the configured group on the interface of the bind address; a negative
				// MulticastTtl leaves the system default in place.
				m_socket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.AddMembership, new MulticastOption(config.MulticastAddress, bind.Address));
				m_socket.MulticastLoopback = config.MulticastLoopback;
				if (config.MulticastTtl >= 0) m_socket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.MulticastTimeToLive, config.MulticastTtl);
			}
		}

		protected override void DisposeManaged() {
			// Closing first makes outstanding Begin calls complete and throw
			// ObjectDisposedException in their callbacks, which release their counts so
			// WaitForZero can return.
			m_socket.Close();

			m_pendingIO.WaitForZero();
			m_pendingIO.Dispose();

			base.DisposeManaged();
		}

		/// <summary>
		/// Holds one count for the whole loop. Receives that finish synchronously are processed
		/// here. Once a receive goes pending, the count passes to OnReceive, which restarts the
		/// loop.
		/// </summary>
		void Receive(ReceiveBuffer buffer) {
			m_pendingIO.Increase();
			var decrease = true;
			try {
				while (true) {
					var from = (EndPoint)buffer.m_from;
					var ar = m_socket.BeginReceiveFrom(buffer.Data, 0, buffer.Data.Length, SocketFlags.None, ref from, OnReceive, buffer);

					if (!ar.CompletedSynchronously) break;

					// A socket error on one datagram is dropped and the loop receives again.
					try {
						ProcessReceive(ar);
					}
					catch (SocketException) {}
				}
				// Reached only when a receive went pending, so the count now belongs to OnReceive.
				decrease = false;
			}
			catch (ObjectDisposedException) {}
			finally {
				if (decrease) m_pendingIO.Decrease();
			}
		}

		void ProcessReceive(IAsyncResult ar) {
			var rcvBuf = (ReceiveBuffer)ar.AsyncState;
			var from = (EndPoint)rcvBuf.m_from;
			var bytes = m_socket.EndReceiveFrom(ar, ref from);
			// A zero-byte datagram is skipped and not counted.
			if (bytes == 0) return;
			m_stat.AddReceived(bytes);
			// The copy frees the shared buffer for the next receive, since the callback may keep
			// the packet.
			var pkt = new ReceiveBuffer((IPEndPoint)from, rcvBuf.Data, bytes);
			m_onReceive(pkt);
		}

		void OnReceive(IAsyncResult ar) {
			// Synchronous completions were already processed in Receive; handling them here too
			// would end the receive twice and release the count twice.
			if (ar.CompletedSynchronously) return;

			try {
				try {
					ProcessReceive(ar);
				}
				catch (SocketException) {}
				// Receive takes a new count before the finally below releases this one, so the
				// total stays above zero while the loop is alive.
				Receive((ReceiveBuffer)ar.AsyncState);
			}
			catch (ObjectDisposedException) {}
			catch (SocketException) {}
			finally {
				m_pendingIO.Decrease();
			}
		}

		public void Send(IPEndPoint to, byte[] data) {
			m_pendingIO.Increase();
			var decrease = true;
			try {
				var ar = m_socket.BeginSendTo(data, 0, data.Length, SocketFlags.None, to, OnSend, null);

				if (ar.CompletedSynchronously) ProcessSend(ar);
				else decrease = false;
			}
			finally {
				// The count is released here when BeginSendTo throws or the send completes
				// synchronously; otherwise OnSend releases it.
				if (decrease) m_pendingIO.Decrease();
			}
		}

		void ProcessSend(IAsyncResult ar) {
			var bytes = m_socket.EndSendTo(ar);
			if (bytes > 0) m_stat.AddSent(bytes);
		}

		void OnSend(IAsyncResult ar) {
			// Same rule as in OnReceive: Send handles synchronous completions itself.
			if (ar.CompletedSynchronously) return;
			try {
				ProcessSend(ar);
			}
			catch (ObjectDisposedException) {}
			finally {
				m_pendingIO.Decrease();
			}
		}

		public IPEndPoint LocalEndPoint { get { return m_localEp; } }
		/// <summary>
		/// Each read builds a new snapshot, and later traffic does not change it.
		/// </summary>
		public StatInfo Stat { get { return m_stat.Data; } }

		public sealed class StatInfo {
			public ulong ReceivedBytes;
			public ulong SentBytes;
			public uint ReceivedPackets;
			public uint SentPackets;
			public uint ReceiveIdleTime;
			public uint SendIdleTime;
		}

		public sealed class Config {
			public IPAddress MulticastAddress;
			public bool MulticastLoopback;
			public short MulticastTtl;

			public Config() {
				// A value of -1 means the TTL socket option is not set in InitSocket.
				MulticastTtl = -1;
			}

			public void Validate() {
				if (MulticastAddress == null) {
					throw new ArgumentNullException("Address");
				}
			}
		}

		public struct ReceiveBuffer {
			/// <summary>
			/// Serves as the ref endpoint template for BeginReceiveFrom; IPAddress.Any with port 0
			/// accepts any sender.
			/// </summary>
			internal IPEndPoint m_from;
			byte[] m_data;

			internal ReceiveBuffer(uint size) {
				m_from = new IPEndPoint(IPAddress.Any, 0);
				m_data = new byte[size];
			}

			public ReceiveBuffer(IPEndPoint from, byte[] data, int bytes) {
				m_from = from;
				m_data = new byte[bytes];
				Array.Copy(data, m_data, bytes);
			}

			public IPEndPoint From { get { return m_from; } }
			public byte[] Data { get { return m_data; } }
		}

		class StatCounter {
			int m_lastReceivedTime;
			int m_lastSentTime;

			long m_receivedBytes;
			long m_sentBytes;

			int m_receivedPackets;
			int m_sentPackets;

			public StatCounter() {
				// Both last-traffic times start at construction, so idle time counts from creation
				// until the first packet.
				var now = Environment.TickCount;
				m_lastReceivedTime = now;
				m_lastSentTime = now;
			}

			public void AddReceived(long bytes) {
				// The timestamp is a plain write while the totals use Interlocked, since receive
				// callbacks can run on several threads at once.
				m_lastReceivedTime = Environment.TickCount;
				Interlocked.Add(ref m_receivedBytes, bytes);
				Interlocked.Increment(ref m_receivedPackets);
			}

			public void AddSent(long bytes) {
				m_lastSentTime = Environment.TickCount;
				Interlocked.Add(ref m_sentBytes, bytes);
				Interlocked.Increment(ref m_sentPackets);
			}

			public StatInfo Data {
				get {
					var info = new StatInfo();

					var now = Environment.TickCount;
					// Environment.TickCount is in milliseconds, so dividing the delta by 1000
					// gives whole seconds; for example, 2500 becomes 2.
					info.ReceiveIdleTime = (uint)TickCount.Delta(m_lastReceivedTime, now) / 1000;
					info.SendIdleTime = (uint)TickCount.Delta(m_lastSentTime, now) / 1000;
					info.ReceivedBytes = (ulong)m_receivedBytes;
					info.SentBytes = (ulong)m_sentBytes;
					info.ReceivedPackets = (uint)m_receivedPackets;
					info.SentPackets = (uint)m_sentPackets;

					return info;
				}
			}
		}
	}

	sealed class PendingIOCounter : DisposableObject {
		int m_count;
		/// <summary>
		/// Starts signaled because no I/O is pending; the step from 0 to 1 in Increase resets it,
		/// and the step from 1 to 0 in Decrease sets it.
		/// </summary>
		ManualResetEvent m_noPendingIO = new ManualResetEvent(true);

		Action m_onNoPendingIO;

		public PendingIOCounter(Action onNoPendingIO = null) {
			m_onNoPendingIO = onNoPendingIO;
		}

		protected override void DisposeManaged() {
			m_noPendingIO.Close();
			base.DisposeManaged();
		}

		public void Increase() {
			var count = Interlocked.Increment(ref m_count);
			if (count == 1) m_noPendingIO.Reset();
		}

		public void Decrease() {
			var count = Interlocked.Decrement(ref m_count);

			if (count == 0) {
				m_noPendingIO.Set();
				// The optional callback runs on whichever thread made the last decrement.
				if (m_onNoPendingIO != null)
					m_onNoPendingIO();
			}
		}

		public void WaitForZero() {
			m_noPendingIO.WaitOne();
		}

		public bool IsZero { get { return m_count == 0; } }
	}
}
