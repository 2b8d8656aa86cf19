/*
 * Runs at entry: fills the login window with the channel name and version, then asks the platform
 * channel to log in. Once that callback gives a uid and token, it starts the main coroutine. The
 * coroutine first checks the login with the player entity and sends it to the server only if that
 * check passes. A server Ok creates the gameplay directors; any failure shows a message.
 */
using Brivabex.App;
using Brivabex.Protocol.Messages;
using Brivabex.Users;
using Brivabex.UI;
using System.Collections;
using UnityEngine;

namespace Brivabex.Telbebex
{
    [EntryDirector]
    public class TelbebexLoginDirector : CoroutineDirector
    {
        [SerializeField]
        private string m_serverAddress = "192.168.92.144:6002";

        protected override void Awake()
        {
            base.Awake();
            var channelName = AppRuntime.StringTable["Channel." + AppRuntime.Platform.Channel.Id];
            var win = (TelbebexLoginWindow)Window;
            win.ChannelId = channelName;
            win.Version = AppRuntime.VersionText;
            // Nothing more happens until the channel calls back, so the main coroutine starts only
            // after platform login.
            AppRuntime.Platform.Channel.Login((uid, token) => { CreateMainCoroutine(CoMain(uid, token)); });
        }

        private IEnumerator CoMain(string uid, string token)
        {
            var loginRequest = new LogIn
            {
                Uid = uid,
                Token = token
            };
            // This check returns at once without a request; a failing result skips the server call
            // and goes straight to the message.
            var ack = AppRuntime.User.Entity.Player.LogIn(loginRequest);
            if (ack.R == LoggedInEvent.Result.Ok)
            {
                var request = AppRuntime.User.LogIn(loginRequest);
                yield return request;

                ack = (LoggedInEvent)request.ResponseMessage;
                if (ack.R == LoggedInEvent.Result.Ok)
                {
                    GameDirector.Create<ScreenDirector, TelbebexGameplayDirector>();
                    yield break;
                }
            }
            // Reached for both a local and a server rejection; the result name selects the
            // string-table entry keyed as LoggedInEvent.Result followed by that name.
            yield return MessageBox
                .Show(AppRuntime.StringTable[string.Format("LoggedInEvent.Result.{0}", ack.R)],
                    MessageBox.Button.Ok);
        }

        private IEnumerator OnChangePlayerName(Window window, string inputName)
        {
            var req = new ChangePlayerName
            {
                NewName = inputName
            };
            // Same two-stage pattern as CoMain: the immediate check first, and the server request
            // only when it passes.
            var ack = AppRuntime.User.Entity.Player.ChangePlayerName(req);
            // A local rejection shows its message; a remote rejection closes nothing and shows
            // its message too.
            if (ack.R == PlayerNameChangedEvent.Result.Ok)
            {
                var request = AppRuntime.User.ChangePlayerName(req);
                yield return request;

                ack = (PlayerNameChangedEvent)request.ResponseMessage;
                if (ack.R == PlayerNameChangedEvent.Result.Ok)
                {
                    window.Dispose();
                    yield break;
                }
                yield return MessageBox.Show(
                    AppRuntime.StringTable[string.Format("PlayerNameChangedEvent.Result.{0}", ack.R)],
                    MessageBox.Button.Ok);
            }
            else
            {
                var key = string.Format("PlayerNameChangedEvent.Result.{0}", ack.R);
                yield return MessageBox.Show(AppRuntime.StringTable[key], MessageBox.Button.Ok);
            }
        }
    }
}
