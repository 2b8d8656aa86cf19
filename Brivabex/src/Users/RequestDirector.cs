/*
 * Drives one request to an end. It sends on the user's stream and yields until a response arrives,
 * the stream is cleared or the request timeout passes. With no response, it recovers the
 * connection and retries: a login or relogin request reconnects through ConnectionDirector, and
 * any other request runs a relogin through a nested RequestDirector with no window. A rejected
 * relogin hands over to ResetDirector. A stream left null after recovery completes the request
 * without a response.
 */
using System.Collections.Generic;
using System.Diagnostics;
using Brivabex.App;
using Brivabex.Network;
using Brivabex.Protocol.Messages;
using Brivabex.UI;
using Dvm;

namespace Brivabex.Users
{
    class RequestDirector : ProcDirector
    {
        IRequest m_request;
        RequestWindow m_window;

        public static RequestDirector Create(IRequest request)
        {
            var dir = GameDirector.Create<RequestDirector>();
            dir.Initialize(request, true);
            return dir;
        }

        /// <summary>
        /// This overload lets relogins run with no window, created through CreateDefault instead of
        /// Create.
        /// </summary>
        static RequestDirector Create(IRequest request, bool showWindow)
        {
            var dir = showWindow ? GameDirector.Create<RequestDirector>() : GameDirector.CreateDefault<RequestDirector>();
            dir.Initialize(request, showWindow);
            return dir;
        }

        protected void Initialize(IRequest request, bool showWindow)
        {
            m_request = request;
            if (showWindow)
                m_window = (RequestWindow) Window;
        }

        protected override IEnumerable<GameDirector> Proc()
        {
            while (true)
            {
                if (m_request.User.NetStream != null && m_request.User.NetStream.Connected)
                {
                    // m_window is null when no window was requested. Unity's bool conversion also
                    // treats a destroyed window as false.
                    if (m_window)
                        m_window.BeginIndicator(1);

                    var stopwatch = Stopwatch.StartNew();
                    m_request.Send(m_request.User.NetStream);
                    // Waiting also stops if the stream is cleared, which leads to the recovery
                    // below.
                    while (m_request.ResponseMessage == null && m_request.User.NetStream != null &&
                           stopwatch.Elapsed.TotalSeconds < AppRuntime.ClientConfig.RequestTimeoutSeconds)
                    {
                        yield return this;
                    }

                    if (m_window)
                        m_window.EndIndicator();
                }
                
                if (m_request.ResponseMessage != null)
                {
                    break;
                }

                if (m_window)
                    m_window.BeginIndicator(1);

                // Login requests reconnect directly, because running a relogin for a relogin would
                // nest recovery without end.
                if (IsLoginRequest(m_request))
                {
                    var connect = ConnectionDirector.Create(m_request.User.Server.Host, m_request.User.Server.Port, true);
                    yield return connect;
                    m_request.User.NetStream = connect.NetStream;
                }
                else
                {
                    var relogin = m_request.User.Relogin();
                    // The nested director is itself a login request, so on failure it reconnects
                    // through the branch above.
                    yield return Create(relogin, false);
                    var ack = (ReloginUserAck) relogin.ResponseMessage;
                    // No ack means the user cancelled the reconnect; the stream check below ends
                    // this request.
                    if (ack != null && ack.R != ReloginUserAck.Result.Ok)
                    {
                        // A relogin the server rejects resets the app with a message keyed by the
                        // result name, and this director ends without retrying.
                        yield return ResetDirector.Create(AppRuntime.StringTable[string.Format("ReloginUserAck.Result.{0}", ack.R)], MessageBox.Button.Ok);
                        
                        break;
                    }
                }

                if (m_window)
                    m_window.EndIndicator();

                // A null stream here means reconnecting was cancelled, so the request is completed
                // without a response.
                if (m_request.User.NetStream == null)
                {
                    m_request.Complete();
                    break;
                }

                // Otherwise the request is sent again on the restored stream at the top of the
                // loop.
                m_request.Retry();
            }
        }

        static bool IsLoginRequest(IRequest request)
        {
            return request.RequestMessage is LoginUser || request.RequestMessage is ReloginUser;
        }

        public IRequest Request { get { return m_request; } }
    }
}
