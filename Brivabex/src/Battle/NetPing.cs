/*
 * Runs ICMP pings on a background thread so the caller never blocks. StartPing raises
 * m_pingRequest and sets IsPing. The thread wakes, sends one echo through Ping, stores the round
 * trip in milliseconds in Time (0 on failure), then clears IsPing and resets the request. Setting
 * m_endRequest during disposal ends the wait loop.
 */
using System.Threading;

namespace Brivabex.Battle
{
    public class NetPing : Dvm.DisposableObject
    {
        private Thread m_thread;
        private string m_host;
        private int m_timeout;

        private long m_time;
        private bool m_isPing;

        ManualResetEvent m_pingRequest = new ManualResetEvent(false);
        ManualResetEvent m_endRequest = new ManualResetEvent(false);

        /// <summary>
        /// The lock is static, so every NetPing instance serialises on the same object.
        /// </summary>
        static readonly object m_lock = new object();

        public NetPing(string host, int timeout)
        {
            m_host = host;
            m_timeout = timeout;

            m_thread = new Thread(PingThread);
            m_thread.Start();
        }

        private void PingThread()
        {
            using (var pinger = new Ping())
            {
                var waits = new WaitHandle[] { m_pingRequest, m_endRequest };
                // WaitAny returns the index of a signalled handle, 0 for a ping request and 1 for
                // the end request; when both are set, it returns the lowest index, so a pending
                // ping still runs first.
                while (WaitHandle.WaitAny(waits) == 0)
                {
                    m_time = pinger.Send(m_host, m_timeout);
                    lock (m_lock)
                    {
                        // Clearing the flag and resetting the event together under the lock keeps
                        // IsPing and the request event consistent for StartPing.
                        m_isPing = false;
                        m_pingRequest.Reset();
                    }
                }
            }
        }

        protected override void DisposeManaged()
        {
            m_endRequest.Set();
            m_thread.Abort();
            m_thread.Join();

            base.DisposeManaged();
        }

        public void StartPing()
        {
            // A ping already in flight is not queued again; the request is dropped.
            if (IsPing)
            {
                return;
            }

            lock (m_lock)
            {
                m_isPing = true;
                m_pingRequest.Set();
            }
        }

        public string Host
        {
            get { return m_host; }
        }

        public bool IsPing
        {
            get
            {
                lock (m_lock)
                {
                    return m_isPing;
                }
            }
        }

        public long Time
        {
            get { return m_time; }
        }
    }
}
