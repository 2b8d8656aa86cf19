/*
 * Holds one signed-in player on the app object: the server address, the network stream, a single
 * pending request and the entity rebuilt from server events. Each public operation builds a
 * message through CreateRequest, which claims the pending slot and bumps the shared sequence, and
 * RequestDirector then sends it and waits. Every frame, Update drains the stream and passes a
 * response whose sequence matches to the pending Request. Receive decodes the reply, frees the
 * slot and runs the handler, which usually applies the returned event to the entity. Login must
 * succeed before Relogin or any event-applying reply, since those depend on the stored entity,
 * token and sequence.
 */
using System;
using System.Collections.Generic;
using Brivabex.App;
using Brivabex.Network;
using Brivabex.Protocol;
using Brivabex.Protocol.Battle;
using Brivabex.Protocol.EventSourcing;
using Brivabex.Protocol.Messages;
using Brivabex.Protocol.Users;
using Dvm;
using DG.Tweening;

namespace Brivabex.Users
{
    /// <summary>
    /// Signed-in player: owns the connection, allows one request in flight, and mirrors server
    /// state by applying events to its entity.
    /// </summary>
    class User : CmBehaviour, UserEntity.IContext
    {
        /// <summary>
        /// Host and port that RequestDirector reconnects to, also named in the disconnect log.
        /// </summary>
        Server m_server;

        INetStream m_netStream;
        /// <summary>
        /// Shared counter read by Request.Send at send time, so a request carries whatever value is
        /// current when it is sent. For example, the first CreateRequest makes it 1, and one Retry
        /// makes it 2, so a late reply tagged 1 is then only logged.
        /// </summary>
        uint m_requestSequence;
        /// <summary>
        /// The one pending request; null means a new one may be created. Complete clears it and
        /// Retry sets it again.
        /// </summary>
        Request m_request;
        /// <summary>
        /// Created on the first message that is not a matched response, then grows by one per such
        /// message.
        /// </summary>
        List<Message> m_notifications;

        /// <summary>
        /// Null until a login reply with Ok; Relogin and TryApplyEvent both depend on it.
        /// </summary>
        UserEntity m_entity;
        /// <summary>
        /// Sequence of the last event applied; sent on relogin so the server can resume from it.
        /// </summary>
        ulong m_entitySequence;
        /// <summary>
        /// Token from the login ack, sent back unchanged on every relogin.
        /// </summary>
        string m_sessionToken;

        public static User Create(Server server)
        {
            // The component is added to the app's object, and OnDispose removes only this
            // component, not that object.
            var user = GameApp.Instance.gameObject.AddComponent<User>();
            user.m_server  = server;
            return user;
        }

        protected override void OnDispose()
        {
            Dvm.DisposableObject.SafeDispose(ref m_netStream);
            // Removes the component; the stream is disposed first so no more Update reads happen.
            DisposeComponentOnly();
            base.OnDispose();
        }

        public IRequest Login(LoginCredentials credentials, string deviceId, string version)
        {
            // The handler runs only once a matching reply arrives; a non-Ok result leaves token,
            // entity and sequence unchanged.
            var request = CreateRequest(new LoginUser { LoginCredentials = credentials, DeviceId = deviceId, Version = version });
            request.OnResponseReceived += () =>
            {
                // The cast assumes the reply is a LoginUserAck; any other type throws inside the
                // handler.
                var response = ((LoginUserAck)request.ResponseMessage);
                if (response.R == LoginUserAck.Result.Ok)
                {
                    m_sessionToken = response.SessionToken;
                    m_entity = new UserEntity(response.UserSnapshot, this);
                    // Snapshot sequence becomes the baseline for later events.
                    m_entitySequence = response.UserSnapshot.Sequence;
                }
            };
            return request;
        }

        public IRequest Relogin()
        {
            // Relogin needs the user id and token stored by a successful login.
            if (m_entity == null)
                throw new InvalidOperationException("Must login before relogin");
            // No response handler is attached; RequestDirector reads the ReloginUserAck itself to
            // decide whether to reset.
            var request = this.CreateRequest(new ReloginUser() { UserId = m_entity.UserId, SessionToken = m_sessionToken, EntitySequence = m_entitySequence });
            return request;
        }

        public IRequest ChangePlayerName(ChangePlayerName req)
        {
            var request = this.CreateRequest(req);
            request.OnResponseReceived += () =>
            {
                var resp = (PlayerNameChangedEvent)request.ResponseMessage;
                // TryApplyEvent uses the entity, so an event with a nonzero sequence requires an
                // earlier successful login.
                this.TryApplyEvent(resp);
            };
            return request;
        }

        /// <summary>
        /// AI substitution defaults to None when the caller leaves it out.
        /// </summary>
        public IRequest ApplyQuickBattle(BattleGameplay gameplayMode, ApplyQuickBattle.BattleRoomSizePreference roomSizePref, ApplyQuickBattle.CharacterPreference characterPref, ApplyQuickBattle.AISubtitutionMode aiSubtitutionMode = Brivabex.Protocol.Messages.ApplyQuickBattle.AISubtitutionMode.None)
        {
            var request = this.CreateRequest(new ApplyQuickBattle() { GameplayMode = gameplayMode, RoomSizePref = roomSizePref, CharacterPref = characterPref, AISubMode = aiSubtitutionMode});
            request.OnResponseReceived += () =>
            {
                var resp = (QuickBattleAppliedEvent)request.ResponseMessage;
                this.TryApplyEvent(resp);
            };
            return request;
        }

        public IRequest StartQuickBattle()
        {
            var request = this.CreateRequest(new StartQuickBattle());
            request.OnResponseReceived += () =>
            {
                var resp = (QuickBattleStartedEvent)request.ResponseMessage;
                this.TryApplyEvent(resp);
            };
            return request;
        }

        public IRequest AbortQuickBattle()
        {
            var request = this.CreateRequest(new AbortQuickBattle());
            request.OnResponseReceived += () =>
            {
                var resp = (QuickBattleAbortedEvent)request.ResponseMessage;
                this.TryApplyEvent(resp);
            };
            return request;
        }

        public IRequest CompleteQuickBattle()
        {
            var request = this.CreateRequest(new CompleteQuickBattle());
            request.OnResponseReceived += () =>
            {
                var resp = (QuickBattleCompletedEvent)request.ResponseMessage;
                this.TryApplyEvent(resp);
            };
            return request;
        }

        public IRequest SaveBattleLayout(string layout)
        {
            var request = this.CreateRequest(new SaveBattleLayout() { Layout = layout});
            request.OnResponseReceived += () =>
            {
                var resp = (BattleLayoutSavedEvent)request.ResponseMessage;
                this.TryApplyEvent(resp);
            };
            return request;
        }

        public IRequest UpdateWorldRanking()
        {
            var request = this.CreateRequest(new UpdateWorldRanking());
            request.OnResponseReceived += () =>
            {
                var resp = (WorldRankingUpdatedEvent)request.ResponseMessage;
                this.TryApplyEvent(resp);
            };
            return request;
        }

        /// <summary>
        /// Only creates and registers the request; sending is left to the caller.
        /// </summary>
        Request CreateRequest(Message message)
        {
            // Login and relogin may start while another request is pending, as they are used to
            // recover one.
            if (m_request != null && !(message is LoginUser) && !(message is ReloginUser))
            {
                throw new InvalidOperationException("Cannot send next request before last response received");
            }

            // A login or relogin started while another request is pending replaces it, and the
            // increment below makes replies to the older one mismatch.
            m_request = new Request(this, message);
            // The sequence ties the response to this request; any older reply no longer matches.
            ++m_requestSequence;
            return m_request;
        }

        void TryApplyEvent(Brivabex.Protocol.EventSourcing.Event e)
        {
            // Events with sequence zero change nothing and leave the stored sequence as it is.
            if (e.Sequence > 0)
            {
                // The event is applied before the sequence is stored, so if ApplyEvent throws,
                // relogin still resumes from the last event that was applied.
                m_entity.ApplyEvent(e);
                m_entitySequence = e.Sequence;
            }
        }

        void Update()
        {
            if (m_netStream != null)
            {
                // A null result means nothing arrived this frame.
                var basicMessages = m_netStream.FetchMessages();
                if (basicMessages != null)
                {
                    foreach (var basicMessage in basicMessages)
                    {
                        // Each raw message is decoded into its typed protocol message.
                        var message = ProtocolMessages.Serializers.Deserialize(basicMessage);
                        // Only a response with the current sequence completes the request; others
                        // are logged, and non-responses are queued as notifications.
                        if (m_request != null && message is ResponseMessage)
                        {
                            var responseMessage = (ResponseMessage)message;
                            // For example, with the counter at 3, a response tagged 2 is logged as
                            // unexpected and dropped.
                            if (responseMessage.Sequence == m_requestSequence)
                            {
                                // Receive clears the pending request at once, so a second response
                                // in the same batch falls through to the notification list.
                                m_request.Receive(responseMessage);
                            }
                            else
                            {
                                this.LogWarning("Received unexpected response message. Sequence #{0} vs #{1}, Message {2}",
                                    responseMessage.Sequence, m_requestSequence, responseMessage);
                            }
                        }
                        else
                        {
                            if (m_notifications == null) m_notifications = new List<Message>();
                            m_notifications.Add(message);
                        }
                    }
                }

                // Messages already received are handled before a lost connection is dropped.
                if (m_netStream.Connected == false)
                {
                    // The stream becomes null here, which RequestDirector's wait loop reads as a
                    // lost connection, leading it to reconnect or relogin.
                    Dvm.DisposableObject.SafeDispose(ref m_netStream);
                    this.Log("Disconnected from {0}", m_server);
                }
            }
        }

        public Server Server
        {
            get { return m_server; }
            set { m_server = value; }
        }

        /// <summary>
        /// Note: This is not thread-safe
        /// </summary>
        public INetStream NetStream
        {
            get
            {
                return m_netStream;
            }
            set
            {
                // Setting a new stream disposes the old one.
                Dvm.DisposableObject.SafeDispose(ref m_netStream);
                m_netStream = value;
            }
        }

        public UserEntity Entity
        {
            get { return m_entity; }
        }

        /// <summary>
        /// True from CreateRequest until Complete runs, whether by a reply or by a cancelled
        /// reconnect.
        /// </summary>
        public bool Requesting { get { return m_request != null; } }

        /// <summary>
        /// Nested so it can read and write the user's private request slot and sequence.
        /// </summary>
        class Request : IRequest
        {
            public Request(User user, Message request)
            {
                User = user;
                this.RequestMessage = request;
            }
            public event Action OnResponseReceived;

            public User User { get; private set; }
            public Message RequestMessage { get; private set; }
            public Message ResponseMessage { get; private set; }
            public bool IsCompleted { get; private set; }

            public void Send(INetStream netStream)
            {
                // An unconnected stream sends nothing, so the waiting director ends on timeout or
                // on the stream being dropped.
                if (netStream == null || !netStream.Connected) return;
                // The sequence comes from the user at send time, not from the request, so after
                // Retry the resend carries the new number.
                netStream.Send(new RequestMessage { Sequence = User.m_requestSequence, Message = this.RequestMessage.BasicMessage });
            }

            public void Receive(ResponseMessage response)
            {
                // The inner payload is decoded separately from the response envelope.
                this.ResponseMessage = ProtocolMessages.Serializers.Deserialize(response.Message);
                // Completing before the handler runs frees the slot, so the handler could already
                // start another request.
                this.Complete();
                if (this.OnResponseReceived != null)
                    OnResponseReceived();
            }

            /// <summary>
            /// Clearing the user's pending request lets the next request be created.
            /// </summary>
            public void Complete()
            {
                this.User.m_request = null;
                IsCompleted = true;
            }

            /// <summary>
            /// Makes this the pending request again with a new sequence before resending.
            /// </summary>
            public void Retry()
            {
                // Takes the pending slot again even after Complete, so a reply to the resend still
                // matches in Update.
                this.User.m_request = this;
                ++this.User.m_requestSequence;
            }
        }
    }
}
