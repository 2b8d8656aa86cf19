/*
 * Message stream over a LiteNetLib UDP connection to one remote endpoint. The constructor starts
 * the manager and begins connecting. Listener events only run inside PollEvents, so calls to
 * FetchConnection and FetchMessages are what advance the connection. Received packets are
 * collected as BasicMessages in a list that FetchMessages hands over whole, and sends go out
 * reliable and ordered.
 */
using Dvm;
using UnityEngine;
using LiteNetLib;
using System.Net;
using System.Net.Sockets;
using System.Collections.Generic;
using LiteNetLib.Utils;

namespace Brivabex.Network {
	class UdpNetStream : DisposableObject, INetStream {
		IPEndPoint m_remoteEndPoint;
		NetManager m_netManager;
		NetPeer m_netPeer;
		bool m_connectComplete;
		bool m_disconnected;
		List<BasicMessage> m_receiveQueue;
		NetDataWriter m_dataWriter = new NetDataWriter();

		public UdpNetStream(IPEndPoint remote, string connectKey = "cm", long disconnectTimeout = 5000) {
			m_remoteEndPoint = remote;

			var listener = new EventBasedNetListener();
			listener.PeerConnectedEvent += Listener_PeerConnectedEvent;
			listener.PeerDisconnectedEvent += Listener_PeerDisconnectedEvent;
			listener.NetworkReceiveEvent += Listener_NetworkReceiveEvent;
			listener.NetworkErrorEvent += Listener_NetworkErrorEvent;
			m_netManager = new NetManager(listener);
			// Counts the bytes that ReceivedBytes and SentBytes report.
			m_netManager.EnableStatistics = true;
			// DisconnectTimeout is in milliseconds, so the 5000 default drops a silent peer after
			// five seconds.
			m_netManager.DisconnectTimeout = (int)disconnectTimeout;

			m_netManager.Start();

			m_netManager.Connect(m_remoteEndPoint.Address.ToString(), m_remoteEndPoint.Port, connectKey);
		}

		protected override void DisposeManaged() {
			m_netManager.Stop();
			base.DisposeManaged();
		}

		void Listener_PeerConnectedEvent(NetPeer peer) {
			m_netPeer = peer;
			m_connectComplete = true;
		}

		void Listener_PeerDisconnectedEvent(NetPeer peer, DisconnectInfo disconnectInfo) {
			m_disconnected = true;
			// The attempt is also marked complete on disconnect, so a true result from
			// FetchConnection can mean failure; check Connected.
			m_connectComplete = true;
		}

		void Listener_NetworkReceiveEvent(NetPeer peer, NetPacketReader reader, byte channel, DeliveryMethod deliveryMethod) {
			if (m_receiveQueue == null) m_receiveQueue = new List<BasicMessage>();
			// GetRemainingBytes copies the payload, so the reader can be recycled right after.
			m_receiveQueue.Add(BasicMessage.Create(reader.GetRemainingBytes()));
			reader.Recycle();
		}

		void Listener_NetworkErrorEvent(IPEndPoint endPoint, SocketError socketErrorCode) {
			Debug.LogErrorFormat("Listener_NetworkErrorEvent {0}, {1}", endPoint, socketErrorCode);
		}

		public bool FetchConnection() {
			m_netManager.PollEvents();
			return m_connectComplete;
		}

		public IEnumerable<BasicMessage> FetchMessages() {
			m_netManager.PollEvents();

			var tmp = m_receiveQueue;
			// Handing over the list and clearing the field returns each message once; null is
			// returned when nothing arrived.
			if (tmp != null) m_receiveQueue = null;

			return tmp;
		}

		public void Send(Message message) {
			m_dataWriter.Reset();
			m_dataWriter.Put(message.BasicMessage.ToBytes());
			// m_netPeer is set only by the connected event, so Send, ReceivedBytes and SentBytes
			// need a completed connection.
			m_netPeer.Send(m_dataWriter, DeliveryMethod.ReliableOrdered);
		}

		/// <summary>
		/// The disconnect flag is checked as well, since the peer from the connected event stays
		/// stored after a disconnect.
		/// </summary>
		public bool Connected { get { return m_netPeer != null && m_netPeer.ConnectionState == ConnectionState.Connected && !m_disconnected; } }
		public ulong ReceivedBytes { get { return (ulong)m_netPeer.NetManager.Statistics.BytesReceived; } }
		public ulong SentBytes { get { return (ulong)m_netPeer.NetManager.Statistics.BytesSent; } }
	}
}
