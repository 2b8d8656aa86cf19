/*
 * Message stream over a TCP Connection. The connection's receive callback appends byte chunks to a
 * MessageBlockBuffer under a lock, and FetchMessages later drains complete messages from it and
 * turns each into a BasicMessage. Outgoing messages are written with a size prefix from
 * MessageBlockBuffer.MessageSizeData, the same framing the buffer reads.
 */
using Dvm;
using System;
using System.Net.Sockets;
using System.Collections;
using System.Collections.Generic;

namespace Brivabex.Network {
	class TcpNetStream : DisposableObject, INetStream {
		Connection m_connection;

		object m_receiveQueueLock = new object();
		MessageBlockBuffer m_receiveQueue = new MessageBlockBuffer();

		public TcpNetStream(Connection connection) {
			if (connection == null) throw new ArgumentNullException("connection");

			m_connection = connection;

			// Receiving starts as soon as the stream exists, so data may queue up before the first
			// FetchMessages.
			m_connection.Receive(OnReceive);
		}

		protected override void DisposeManaged() {
			if (m_connection != null) {
				m_connection.Shutdown();
				m_connection.Dispose();
			}
			base.DisposeManaged();
		}

		bool OnReceive(byte[] data) {
			lock (m_receiveQueueLock) {
				m_receiveQueue.PushData(data);
			}

			return true;
		}

		public IEnumerable<BasicMessage> FetchMessages() {
			List<BasicMessage> messages = null;
			lock (m_receiveQueueLock) {
				foreach (var bytes in m_receiveQueue.FetchMessages()) {
					var msg = BasicMessage.Create(bytes);
					if (messages == null) messages = new List<BasicMessage>();
					messages.Add(msg);
				}
			}

			// Returns null, not an empty list, when no complete message is queued, so callers must
			// check for null.
			return messages;
		}

		public void Send(Message message) {
			SendHelper(message.BasicMessage.ToBytes());
		}

		void SendHelper(byte[] data) {
			// Sends made while disconnected are dropped without an error.
			if (!m_connection.Connected) return;
			m_connection.Send(MessageBlockBuffer.MessageSizeData(data), data);
		}

		public Connection Connection { get { return m_connection; } }
		public bool Connected { get { return m_connection.Connected; } }
		public ulong ReceivedBytes { get { return m_connection.Stat.ReceivedBytes; } }
		public ulong SentBytes { get { return m_connection.Stat.SentBytes; } }
	}
}
