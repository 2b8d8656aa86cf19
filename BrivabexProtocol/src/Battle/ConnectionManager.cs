/*
 * Holds a player's connection state as one of three snapshot types and raises C# events when it
 * changes. While connecting or disconnected, the server turns PlayerConnectCommand into
 * PlayerConnectedEvent. While connected, it turns PlayerDisconnectCommand into
 * PlayerDisconnectedEvent. Commands that do not fit the current state are ignored. In a standalone
 * simulation the player connects at start, except a non-local player in test-AI mode.
 */
using System;

using Brivabex.Protocol.Battle;
using Brivabex.Protocol.Utils;

namespace Brivabex.Protocol.Battle
{
  public sealed class ConnectionManager : PlayerComponent
  {
    public event ConnectionChangedEventHandler OnConnected;
    public event ConnectionChangedEventHandler OnDisconnected;

    protected override void OnInitialize()
    {
      base.OnInitialize();

      State = new ConnectingSnapshot();
    }

    protected override void OnStart()
    {
      base.OnStart();

      if (Simulator is StandaloneSimulator 
          && (IsLocalPlayer || !Scene.TheSettings.TestAI))
      {
        ApplyEvent(new PlayerConnectedEvent());
      }
    }

    protected override void OnCommandReceived(Command.IArgs args)
    {
      base.OnCommandReceived(args);

      if (IsServer)
      {
        switch (State)
        {
          case ConnectingSnapshot connectingState:
          case DisconnectedSnapshot disconnectedState:
            switch (args)
            {
              case PlayerConnectCommand command:
                ApplyEvent(new PlayerConnectedEvent());
                break;
            }
            break;
          case ConnectedSnapshot state:
            switch (args)
            {
              case PlayerDisconnectCommand command:
                ApplyEvent(new PlayerDisconnectedEvent());
                break;
            }
            break;
        }
      }
    }

    protected override void OnEventApplied(Event.IArgs args)
    {
      base.OnEventApplied(args);

      switch (args)
      {
        case PlayerConnectedEvent evt:
          // State is replaced before the event is raised, so handlers already see IsConnected as
          // true.
          State = new ConnectedSnapshot();
          OnConnected?.Invoke(this);
          break;
        case PlayerDisconnectedEvent evt:
          State = new DisconnectedSnapshot();
          OnDisconnected?.Invoke(this);
          break;
        default:
          // Any other event type throws.
          throw new NotSupportedException();
      }
    }

    public bool IsConnected => State is ConnectedSnapshot;

    public delegate void ConnectionChangedEventHandler(ConnectionManager sender);
  }
}
