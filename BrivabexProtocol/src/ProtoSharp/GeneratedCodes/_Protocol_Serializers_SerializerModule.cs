/*
 * Binds serializer objects to the protocol's message and data types in three stages, all inside
 * one method. First it hands each type's matching serializer instance to ProtoSerializer<T> for
 * that type. Then it checks that six serializers from other namespaces already expose a non-null
 * Instance, and throws on the first one that does not. Last, it gives 67 message types a numeric
 * id: it stores a Dvm.Message.MetaInfo on each type and registers the same id and serializer with
 * ProtocolMessages.Serializers. Everything it writes lives in static members of other types, and
 * the id stage runs only after every check has passed.
 */
namespace ProtoSharp.GeneratedCodes
{
    /// <summary>
    /// Implements IProtoSerializerModule and declares no fields, so every instance of this class
    /// does exactly the same work. All the effects of Initialize land in static members: those of
    /// ProtoSerializer&lt;T&gt;, the static s_metaInfo of each message type, and
    /// ProtocolMessages.Serializers. The class keeps no flag of its own, so calling Initialize a
    /// second time repeats every step, including building a fresh MetaInfo object for each message
    /// type.
    /// </summary>
    public class _Protocol_Serializers_SerializerModule : IProtoSerializerModule
    {
        /// <summary>
        /// Runs the binding stage, the null checks and the id stage in that fixed order. If any
        /// check throws, the method stops there. Every ProtoSerializer&lt;T&gt; binding above the
        /// checks has by then been made, but no message type has an s_metaInfo set and nothing has
        /// been registered by id. Callers that catch the exception are left with that partial state
        /// and should not assume the id registry is filled.
        /// </summary>
        public void Initialize()
        {
            // Each closed generic type such as ProtoSerializer<Rotation2D> is its own class in C#,
            // with its own static members, so each call in this block addresses a separate T. The
            // argument is always the static Instance of a serializer class named after T with a
            // _Serializer suffix, in the same namespace as T's outermost type. Rotation2D
            // therefore pairs with Brivabex.Physics.Rotation2D_Serializer.
            ProtoSerializer<Brivabex.Physics.Rotation2D>.InitializeInstance(Brivabex.Physics.Rotation2D_Serializer.Instance);
            // Nested types keep their dotted path in the type argument. Their serializer name
            // flattens that path with underscores: NavMeshData.Bound pairs with
            // NavMeshData_Bound_Serializer in Brivabex.PathFinding, not with a class nested inside
            // a serializer. The containing NavMeshData is bound much further down, after both of
            // its nested types. Throughout this list, each nested type comes above the type that
            // contains it.
            ProtoSerializer<Brivabex.PathFinding.NavMeshData.Bound>.InitializeInstance(Brivabex.PathFinding.NavMeshData_Bound_Serializer.Instance);
            ProtoSerializer<Brivabex.PathFinding.NavMeshData.Polygon>.InitializeInstance(Brivabex.PathFinding.NavMeshData_Polygon_Serializer.Instance);
            // ColorDesc and CurrencyConfig come from Brivabex.Protocol itself rather than a
            // sub-namespace. CurrencyConfig is bound here, while CurrencyList, from the same
            // namespace, is bound well below. That matches a wider pattern in this list: a type
            // named X usually precedes a type named XList. SkinTemplate, SkillTemplate,
            // LobbyRoomTemplate, BuffTemplate, PlayerScoreTemplate, ColliderTemplate,
            // CharacterTemplate, ItemTemplate and SceneElementTemplate each appear above their
            // List counterparts.
            ProtoSerializer<Brivabex.Protocol.ColorDesc>.InitializeInstance(Brivabex.Protocol.ColorDesc_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.CurrencyConfig>.InitializeInstance(Brivabex.Protocol.CurrencyConfig_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Utils.CurrencyPropertyProps>.InitializeInstance(Brivabex.Protocol.Utils.CurrencyPropertyProps_Serializer.Instance);
            // Types from one namespace are not grouped together. Brivabex.Protocol.Users appears
            // here with RandomAINames, but UserConfig from the same namespace is bound far below.
            // To find whether a type is already bound, search for its full name rather than
            // looking in a namespace section. A type left out of this list never has its
            // serializer passed to ProtoSerializer by this method.
            ProtoSerializer<Brivabex.Protocol.Users.RandomAINames>.InitializeInstance(Brivabex.Protocol.Users.RandomAINames_Serializer.Instance);
            // SkillTemplate and PlayerSkillLearningCostConfig are bound here.
            // PlayerSkillLearningCostList, SkillTemplateList, PlayerSkillTemplateList and
            // CharacterSkillTemplateList, from the same Brivabex.Protocol.Skills namespace, are
            // bound further down. None of the Skills types is given a message id in the id stage,
            // so for them this binding is the only thing Initialize does.
            ProtoSerializer<Brivabex.Protocol.Skills.SkillTemplate>.InitializeInstance(Brivabex.Protocol.Skills.SkillTemplate_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Skills.PlayerSkillLearningCostConfig>.InitializeInstance(Brivabex.Protocol.Skills.PlayerSkillLearningCostConfig_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Rankings.RankingsConfig>.InitializeInstance(Brivabex.Protocol.Rankings.RankingsConfig_Serializer.Instance);
            // From here through QueryPlayerSettings, every Messages type is also given a numeric
            // id in the id stage, except LoginCredentials. The id stage passes the very same
            // _Serializer.Instance expression that is bound here. A type that has an id therefore
            // has one serializer object reachable both through ProtoSerializer<T> and through its
            // id, as long as Instance returns the same object on each read.
            ProtoSerializer<Brivabex.Protocol.Messages.ValidateUserAck>.InitializeInstance(Brivabex.Protocol.Messages.ValidateUserAck_Serializer.Instance);
            // ValidateUserSession and ValidateUserSessionAck later receive ids 103 and 104.
            // ValidateUserAck receives 102, and ValidateUser, which is bound much further down,
            // receives 101. So the four ids 101 to 104 form one contiguous run, even though the
            // types are bound in two separate places in this list.
            ProtoSerializer<Brivabex.Protocol.Messages.ValidateUserSession>.InitializeInstance(Brivabex.Protocol.Messages.ValidateUserSession_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Messages.ValidateUserSessionAck>.InitializeInstance(Brivabex.Protocol.Messages.ValidateUserSessionAck_Serializer.Instance);
            // ProtocolMessage later receives id 1, the lowest id registered. RequestMessage and
            // ResponseMessage, bound much further down, receive 2 and 3. Those three ids form the
            // run 1 to 3. No id 0 is registered anywhere in this method.
            ProtoSerializer<Brivabex.Protocol.Messages.ProtocolMessage>.InitializeInstance(Brivabex.Protocol.Messages.ProtocolMessage_Serializer.Instance);
            // LoginCredentials is bound to ProtoSerializer here but is never given an s_metaInfo
            // or a registry id below. A lookup by message id will not find it, and only code that
            // goes through ProtoSerializer<LoginCredentials> can reach this serializer.
            // PlayerSnapshot, BattleSnapshot, BattleSnapshot.BattleInfo and CharactersSnapshot in
            // Messages are handled the same way.
            ProtoSerializer<Brivabex.Protocol.Messages.LoginCredentials>.InitializeInstance(Brivabex.Protocol.Messages.LoginCredentials_Serializer.Instance);
            // ReloginUser and ReloginUserAck later receive ids 53 and 54. LoginUser and
            // LoginUserAck, bound in other parts of this list, receive 51 and 52. So the run 51 to
            // 54 is complete, with all four ids present.
            ProtoSerializer<Brivabex.Protocol.Messages.ReloginUser>.InitializeInstance(Brivabex.Protocol.Messages.ReloginUser_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Messages.ReloginUserAck>.InitializeInstance(Brivabex.Protocol.Messages.ReloginUserAck_Serializer.Instance);
            // CreateQuickBattleApplication, RenewalQuickBattleApplication and
            // RemoveQuickBattleApplication later receive 302, 306 and 308. The ids between them
            // (303, 304, 305, 307 and 309) go to QuickBattle event types bound further down.
            // Adjacent lines in this block therefore do not imply adjacent ids.
            ProtoSerializer<Brivabex.Protocol.Messages.CreateQuickBattleApplication>.InitializeInstance(Brivabex.Protocol.Messages.CreateQuickBattleApplication_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Messages.RenewalQuickBattleApplication>.InitializeInstance(Brivabex.Protocol.Messages.RenewalQuickBattleApplication_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Messages.RemoveQuickBattleApplication>.InitializeInstance(Brivabex.Protocol.Messages.RemoveQuickBattleApplication_Serializer.Instance);
            // QueryLobbyStatus, its Ack and QueryQuickBattleResult later receive 312, 313 and 314.
            // QueryQuickBattleResultAck, bound near the end of the list, receives 315, which
            // closes the run 301 to 315 with every id in it used once.
            ProtoSerializer<Brivabex.Protocol.Messages.QueryLobbyStatus>.InitializeInstance(Brivabex.Protocol.Messages.QueryLobbyStatus_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Messages.QueryLobbyStatusAck>.InitializeInstance(Brivabex.Protocol.Messages.QueryLobbyStatusAck_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Messages.QueryQuickBattleResult>.InitializeInstance(Brivabex.Protocol.Messages.QueryQuickBattleResult_Serializer.Instance);
            // The world score and ranking query types here later receive 503, 504, 501 and 502, in
            // that order. These four make up the full run 501 to 504. UpdateWorldRanking, despite
            // a similar name, falls in the 200 run instead, with id 223.
            ProtoSerializer<Brivabex.Protocol.Messages.UpdateWorldScore>.InitializeInstance(Brivabex.Protocol.Messages.UpdateWorldScore_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Messages.UpdateWorldScoreAck>.InitializeInstance(Brivabex.Protocol.Messages.UpdateWorldScoreAck_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Messages.QueryWorldRanking>.InitializeInstance(Brivabex.Protocol.Messages.QueryWorldRanking_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Messages.QueryWorldRankingAck>.InitializeInstance(Brivabex.Protocol.Messages.QueryWorldRankingAck_Serializer.Instance);
            // CreateBattleRoomAck later receives 402. CreateBattleRoom, bound near the end of the
            // list, receives 401. Those two ids form the run 401 to 402, and no other id in the
            // 400s is registered.
            ProtoSerializer<Brivabex.Protocol.Messages.CreateBattleRoomAck>.InitializeInstance(Brivabex.Protocol.Messages.CreateBattleRoomAck_Serializer.Instance);
            // UserServiceMessageEnvelop and the types from here through QueryPlayerSettings all
            // take ids in the 200s, scattered from 202 to 223. Together with later types, the run
            // 201 to 224 is fully used, 24 ids with no gap. A new id inside that range would
            // collide with an existing one.
            ProtoSerializer<Brivabex.Protocol.Messages.UserServiceMessageEnvelop>.InitializeInstance(Brivabex.Protocol.Messages.UserServiceMessageEnvelop_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Messages.ChangePlayerName>.InitializeInstance(Brivabex.Protocol.Messages.ChangePlayerName_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Messages.ApplyQuickBattle>.InitializeInstance(Brivabex.Protocol.Messages.ApplyQuickBattle_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Messages.AbortQuickBattle>.InitializeInstance(Brivabex.Protocol.Messages.AbortQuickBattle_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Messages.StartQuickBattle>.InitializeInstance(Brivabex.Protocol.Messages.StartQuickBattle_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Messages.CompleteQuickBattle>.InitializeInstance(Brivabex.Protocol.Messages.CompleteQuickBattle_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Messages.SaveBattleLayout>.InitializeInstance(Brivabex.Protocol.Messages.SaveBattleLayout_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Messages.UpdateWorldRanking>.InitializeInstance(Brivabex.Protocol.Messages.UpdateWorldRanking_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Messages.QueryUserSnapshot>.InitializeInstance(Brivabex.Protocol.Messages.QueryUserSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Messages.QueryUserSequence>.InitializeInstance(Brivabex.Protocol.Messages.QueryUserSequence_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Messages.QueryUserSequenceAck>.InitializeInstance(Brivabex.Protocol.Messages.QueryUserSequenceAck_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Messages.QueryPlayerSettings>.InitializeInstance(Brivabex.Protocol.Messages.QueryPlayerSettings_Serializer.Instance);
            // Event and Snapshot come from Brivabex.Protocol.EventSourcing and later receive ids
            // 11 and 12. They are nonetheless registered with
            // Messages.ProtocolMessages.Serializers, which shows that this registry takes types
            // from outside the Messages namespace. The Currency events from Utils and a handful of
            // Battle types are registered there as well.
            ProtoSerializer<Brivabex.Protocol.EventSourcing.Event>.InitializeInstance(Brivabex.Protocol.EventSourcing.Event_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.EventSourcing.Snapshot>.InitializeInstance(Brivabex.Protocol.EventSourcing.Snapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Characters.SkinTemplate>.InitializeInstance(Brivabex.Protocol.Characters.SkinTemplate_Serializer.Instance);
            // The Battle namespace begins here and makes up most of this list. Only nine Battle
            // types get message ids: CommandFrame, FullSyncFrame, DeltaSyncFrame, LoginBattleUser,
            // LoginDevBattleUser, Heartbeat and the three matching Ack types. They fill the run 21
            // to 29. Every other Battle type is only bound to ProtoSerializer.
            ProtoSerializer<Brivabex.Protocol.Battle.FloatPropertyModifier>.InitializeInstance(Brivabex.Protocol.Battle.FloatPropertyModifier_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.BooleanPropertyModifier>.InitializeInstance(Brivabex.Protocol.Battle.BooleanPropertyModifier_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.EnumPropertyModifier>.InitializeInstance(Brivabex.Protocol.Battle.EnumPropertyModifier_Serializer.Instance);
            // NotSkatingBananaPeelSnapshot and SkatingBananaPeelSnapshot are separate types with
            // separate serializers. The list has no shared entry covering a family of related
            // types. Any new type added to such a family needs its own InitializeInstance call
            // here if this method is to pass its serializer to ProtoSerializer.
            ProtoSerializer<Brivabex.Protocol.Battle.NotSkatingBananaPeelSnapshot>.InitializeInstance(Brivabex.Protocol.Battle.NotSkatingBananaPeelSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.SkatingBananaPeelSnapshot>.InitializeInstance(Brivabex.Protocol.Battle.SkatingBananaPeelSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.BananaPeelSkatingStartedEvent>.InitializeInstance(Brivabex.Protocol.Battle.BananaPeelSkatingStartedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.BananaPeelSkatingCompletedEvent>.InitializeInstance(Brivabex.Protocol.Battle.BananaPeelSkatingCompletedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.Buff>.InitializeInstance(Brivabex.Protocol.Battle.Buff_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.BuffAddedEvent>.InitializeInstance(Brivabex.Protocol.Battle.BuffAddedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.BuffRemovedEvent>.InitializeInstance(Brivabex.Protocol.Battle.BuffRemovedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.AllBuffsRemovedEvent>.InitializeInstance(Brivabex.Protocol.Battle.AllBuffsRemovedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.AttackedEvent>.InitializeInstance(Brivabex.Protocol.Battle.AttackedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.AttackCooldownCompletedEvent>.InitializeInstance(Brivabex.Protocol.Battle.AttackCooldownCompletedEvent_Serializer.Instance);
            // CharacterMotionControllerPredictiveSnapshot is bound here, but the plain
            // CharacterMotionControllerSnapshot is bound much later. With
            // VehicleMomentumMotionPredictiveSnapshot the order is reversed: it comes after
            // VehicleMomentumMotionSnapshot. So no fixed order between a predictive and a plain
            // snapshot holds in this list.
            ProtoSerializer<Brivabex.Protocol.Battle.CharacterMotionControllerPredictiveSnapshot>.InitializeInstance(Brivabex.Protocol.Battle.CharacterMotionControllerPredictiveSnapshot_Serializer.Instance);
            // From here to CancelChangedToTunnelLayerMaskEvent, each Changed event is followed
            // directly by its Cancel counterpart. Each of these is a distinct type with its own
            // serializer. Removing one half of a pair removes only that type's binding and leaves
            // the other intact.
            ProtoSerializer<Brivabex.Protocol.Battle.ChangedToMomentumMotionModeEvent>.InitializeInstance(Brivabex.Protocol.Battle.ChangedToMomentumMotionModeEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.CancelChangedToMomentumMotionModeEvent>.InitializeInstance(Brivabex.Protocol.Battle.CancelChangedToMomentumMotionModeEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.ChangedToUniformMotionModeEvent>.InitializeInstance(Brivabex.Protocol.Battle.ChangedToUniformMotionModeEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.CancelChangedToUniformMotionModeEvent>.InitializeInstance(Brivabex.Protocol.Battle.CancelChangedToUniformMotionModeEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.ChangedToFollowMotionModeEvent>.InitializeInstance(Brivabex.Protocol.Battle.ChangedToFollowMotionModeEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.CancelChangedToFollowMotionModeEvent>.InitializeInstance(Brivabex.Protocol.Battle.CancelChangedToFollowMotionModeEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.ChangedToTunnelLayerMaskEvent>.InitializeInstance(Brivabex.Protocol.Battle.ChangedToTunnelLayerMaskEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.CancelChangedToTunnelLayerMaskEvent>.InitializeInstance(Brivabex.Protocol.Battle.CancelChangedToTunnelLayerMaskEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.CharacterRoleSnapshot>.InitializeInstance(Brivabex.Protocol.Battle.CharacterRoleSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.CheeseEatingStartedEvent>.InitializeInstance(Brivabex.Protocol.Battle.CheeseEatingStartedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.CheeseEatingAbortedEvent>.InitializeInstance(Brivabex.Protocol.Battle.CheeseEatingAbortedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.CheeseEatingCompletedEvent>.InitializeInstance(Brivabex.Protocol.Battle.CheeseEatingCompletedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.AbortTransportingCheeseCommand>.InitializeInstance(Brivabex.Protocol.Battle.AbortTransportingCheeseCommand_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.CheeseTransportStartedEvent>.InitializeInstance(Brivabex.Protocol.Battle.CheeseTransportStartedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.CheeseTransportAbortedEvent>.InitializeInstance(Brivabex.Protocol.Battle.CheeseTransportAbortedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.CheeseTransportCompletedEvent>.InitializeInstance(Brivabex.Protocol.Battle.CheeseTransportCompletedEvent_Serializer.Instance);
            // AliveSnapshot, DeadSnapshot, DiedEvent and RespawnedEvent each get their own
            // serializer. None of them is given a message id, so within this method they are
            // reachable only through their ProtoSerializer<T> binding.
            ProtoSerializer<Brivabex.Protocol.Battle.AliveSnapshot>.InitializeInstance(Brivabex.Protocol.Battle.AliveSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.DeadSnapshot>.InitializeInstance(Brivabex.Protocol.Battle.DeadSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.DiedEvent>.InitializeInstance(Brivabex.Protocol.Battle.DiedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.RespawnedEvent>.InitializeInstance(Brivabex.Protocol.Battle.RespawnedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.SPChangedEvent>.InitializeInstance(Brivabex.Protocol.Battle.SPChangedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.TimeBombTransportStartedEvent>.InitializeInstance(Brivabex.Protocol.Battle.TimeBombTransportStartedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.TimeBombTransportAbortedEvent>.InitializeInstance(Brivabex.Protocol.Battle.TimeBombTransportAbortedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.GettingInVehicleStartedEvent>.InitializeInstance(Brivabex.Protocol.Battle.GettingInVehicleStartedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.DrivingVehicleStartedEvent>.InitializeInstance(Brivabex.Protocol.Battle.DrivingVehicleStartedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.GettingOffVehicleCompletedEvent>.InitializeInstance(Brivabex.Protocol.Battle.GettingOffVehicleCompletedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.VehicleDrivingAbortedEvent>.InitializeInstance(Brivabex.Protocol.Battle.VehicleDrivingAbortedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.VehicleDrivingInterruptedEvent>.InitializeInstance(Brivabex.Protocol.Battle.VehicleDrivingInterruptedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.AbortDrivingVehicleCommand>.InitializeInstance(Brivabex.Protocol.Battle.AbortDrivingVehicleCommand_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.FieldOfViewSettings>.InitializeInstance(Brivabex.Protocol.Battle.FieldOfViewSettings_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.TransformSettings>.InitializeInstance(Brivabex.Protocol.Battle.TransformSettings_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.TransformSnapshot>.InitializeInstance(Brivabex.Protocol.Battle.TransformSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.TransformFollowEntityChangedEvent>.InitializeInstance(Brivabex.Protocol.Battle.TransformFollowEntityChangedEvent_Serializer.Instance);
            // CommandFrame later receives id 21, the first of the Battle run 21 to 29. Its
            // serializer appears in two places: it is passed here to
            // ProtoSerializer<CommandFrame>, and it is passed again with id 21 in the id stage.
            // Renaming the type or its serializer means changing both places.
            ProtoSerializer<Brivabex.Protocol.Battle.CommandFrame>.InitializeInstance(Brivabex.Protocol.Battle.CommandFrame_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.ClientStatus>.InitializeInstance(Brivabex.Protocol.Battle.ClientStatus_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.ClientConnectedEvent>.InitializeInstance(Brivabex.Protocol.Battle.ClientConnectedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.ClientDisconnectedEvent>.InitializeInstance(Brivabex.Protocol.Battle.ClientDisconnectedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.SceneLoadedEvent>.InitializeInstance(Brivabex.Protocol.Battle.SceneLoadedEvent_Serializer.Instance);
            // FullSyncFrame and DeltaSyncFrame later receive ids 22 and 23, right after
            // CommandFrame's 21. Their neighbours in this block, the WaitingPlayerConnection,
            // ChoosingCharacter, Running and Closing snapshots, receive no id.
            ProtoSerializer<Brivabex.Protocol.Battle.FullSyncFrame>.InitializeInstance(Brivabex.Protocol.Battle.FullSyncFrame_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.DeltaSyncFrame>.InitializeInstance(Brivabex.Protocol.Battle.DeltaSyncFrame_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.WaitingPlayerConnectionSnapshot>.InitializeInstance(Brivabex.Protocol.Battle.WaitingPlayerConnectionSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.ChoosingCharacterSnapshot>.InitializeInstance(Brivabex.Protocol.Battle.ChoosingCharacterSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.RunningSnapshot>.InitializeInstance(Brivabex.Protocol.Battle.RunningSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.ClosingSnapshot>.InitializeInstance(Brivabex.Protocol.Battle.ClosingSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.PlayerConnectionTimeoutedEvent>.InitializeInstance(Brivabex.Protocol.Battle.PlayerConnectionTimeoutedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.GameOverEvent>.InitializeInstance(Brivabex.Protocol.Battle.GameOverEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.CharacterChoosingStartedEvent>.InitializeInstance(Brivabex.Protocol.Battle.CharacterChoosingStartedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.GameStartedEvent>.InitializeInstance(Brivabex.Protocol.Battle.GameStartedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.BananaPeelIdleSnapshot>.InitializeInstance(Brivabex.Protocol.Battle.BananaPeelIdleSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.BananaPeelBeingSkatedSnapshot>.InitializeInstance(Brivabex.Protocol.Battle.BananaPeelBeingSkatedSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.CatcherFlyingSnapshot>.InitializeInstance(Brivabex.Protocol.Battle.CatcherFlyingSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.CatcherWaitingSnapshot>.InitializeInstance(Brivabex.Protocol.Battle.CatcherWaitingSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.CatcherWaitingStartedEvent>.InitializeInstance(Brivabex.Protocol.Battle.CatcherWaitingStartedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.CatcherCaughtEvent>.InitializeInstance(Brivabex.Protocol.Battle.CatcherCaughtEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.CheeseIdleSnapshot>.InitializeInstance(Brivabex.Protocol.Battle.CheeseIdleSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.CheeseBeingEatenSnapshot>.InitializeInstance(Brivabex.Protocol.Battle.CheeseBeingEatenSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.CheeseEatedSnapshot>.InitializeInstance(Brivabex.Protocol.Battle.CheeseEatedSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.CheeseBeingTransportedSnapshot>.InitializeInstance(Brivabex.Protocol.Battle.CheeseBeingTransportedSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.CheeseTransportedSnapshot>.InitializeInstance(Brivabex.Protocol.Battle.CheeseTransportedSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.LastCheeseTransporterResetEvent>.InitializeInstance(Brivabex.Protocol.Battle.LastCheeseTransporterResetEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.GluePuddleSnapshot>.InitializeInstance(Brivabex.Protocol.Battle.GluePuddleSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.ItemSettings>.InitializeInstance(Brivabex.Protocol.Battle.ItemSettings_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.ItemIdleMotionSnapshot>.InitializeInstance(Brivabex.Protocol.Battle.ItemIdleMotionSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.ItemFollowMotionSnapshot>.InitializeInstance(Brivabex.Protocol.Battle.ItemFollowMotionSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.ItemLinearMotionSnapshot>.InitializeInstance(Brivabex.Protocol.Battle.ItemLinearMotionSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.ItemMomentumMotionSnapshot>.InitializeInstance(Brivabex.Protocol.Battle.ItemMomentumMotionSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.ItemIdleMotionStartedEvent>.InitializeInstance(Brivabex.Protocol.Battle.ItemIdleMotionStartedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.ItemFollowMotionStartedEvent>.InitializeInstance(Brivabex.Protocol.Battle.ItemFollowMotionStartedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.ItemLinearMotionStartedEvent>.InitializeInstance(Brivabex.Protocol.Battle.ItemLinearMotionStartedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.ItemMomentumMotionStartedEvent>.InitializeInstance(Brivabex.Protocol.Battle.ItemMomentumMotionStartedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.SmokeScreenSnapshot>.InitializeInstance(Brivabex.Protocol.Battle.SmokeScreenSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.SmokeCountdownStartedEvent>.InitializeInstance(Brivabex.Protocol.Battle.SmokeCountdownStartedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.SmokeExplodedEvent>.InitializeInstance(Brivabex.Protocol.Battle.SmokeExplodedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.TimeBombFlyingSnapshot>.InitializeInstance(Brivabex.Protocol.Battle.TimeBombFlyingSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.TimeBombWaitingSnapshot>.InitializeInstance(Brivabex.Protocol.Battle.TimeBombWaitingSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.TimeBombCountingDownSnapshot>.InitializeInstance(Brivabex.Protocol.Battle.TimeBombCountingDownSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.TimeBombWaitingStartedEvent>.InitializeInstance(Brivabex.Protocol.Battle.TimeBombWaitingStartedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.TimeBombCountdownStartedEvent>.InitializeInstance(Brivabex.Protocol.Battle.TimeBombCountdownStartedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.TimeBombExplodedEvent>.InitializeInstance(Brivabex.Protocol.Battle.TimeBombExplodedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.TireReleasingSnapshot>.InitializeInstance(Brivabex.Protocol.Battle.TireReleasingSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.TireExplosionEvent>.InitializeInstance(Brivabex.Protocol.Battle.TireExplosionEvent_Serializer.Instance);
            // LoginBattleUser and LoginDevBattleUser later receive 24 and 26. Their Ack types,
            // bound near the very end of this list, receive 25 and 27. The odd and even ids of
            // each request and Ack pair are therefore registered far apart in the id stage as
            // well.
            ProtoSerializer<Brivabex.Protocol.Battle.LoginBattleUser>.InitializeInstance(Brivabex.Protocol.Battle.LoginBattleUser_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.LoginDevBattleUser>.InitializeInstance(Brivabex.Protocol.Battle.LoginDevBattleUser_Serializer.Instance);
            // Heartbeat and HeartbeatAck later receive 28 and 29, the top of the Battle run. Id 29
            // is the highest id below 51. Everything else registered lies in the 1 to 3, 11 to 12,
            // 51 to 54 and higher runs.
            ProtoSerializer<Brivabex.Protocol.Battle.Heartbeat>.InitializeInstance(Brivabex.Protocol.Battle.Heartbeat_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.HeartbeatAck>.InitializeInstance(Brivabex.Protocol.Battle.HeartbeatAck_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.CollidableTemplate>.InitializeInstance(Brivabex.Protocol.Battle.CollidableTemplate_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.CharacterManagerSnapshot>.InitializeInstance(Brivabex.Protocol.Battle.CharacterManagerSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.ChooseCharacterCommand>.InitializeInstance(Brivabex.Protocol.Battle.ChooseCharacterCommand_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.CharacterSpawnedEvent>.InitializeInstance(Brivabex.Protocol.Battle.CharacterSpawnedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.ConnectingSnapshot>.InitializeInstance(Brivabex.Protocol.Battle.ConnectingSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.ConnectedSnapshot>.InitializeInstance(Brivabex.Protocol.Battle.ConnectedSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.DisconnectedSnapshot>.InitializeInstance(Brivabex.Protocol.Battle.DisconnectedSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.PlayerConnectCommand>.InitializeInstance(Brivabex.Protocol.Battle.PlayerConnectCommand_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.PlayerDisconnectCommand>.InitializeInstance(Brivabex.Protocol.Battle.PlayerDisconnectCommand_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.PlayerConnectedEvent>.InitializeInstance(Brivabex.Protocol.Battle.PlayerConnectedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.PlayerDisconnectedEvent>.InitializeInstance(Brivabex.Protocol.Battle.PlayerDisconnectedEvent_Serializer.Instance);
            // PlayerScoreTemplate is bound here, and PlayerScoreTemplateList further down.
            // PlayerScoreSnapshot, PlayerScoreChangedEvent and TeamScoreChangedEvent sit between
            // them, and none of them is given a message id.
            ProtoSerializer<Brivabex.Protocol.Battle.PlayerScoreTemplate>.InitializeInstance(Brivabex.Protocol.Battle.PlayerScoreTemplate_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.PlayerScoreSnapshot>.InitializeInstance(Brivabex.Protocol.Battle.PlayerScoreSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.PlayerScoreChangedEvent>.InitializeInstance(Brivabex.Protocol.Battle.PlayerScoreChangedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.TeamScoreChangedEvent>.InitializeInstance(Brivabex.Protocol.Battle.TeamScoreChangedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.EntityRemovedEvent>.InitializeInstance(Brivabex.Protocol.Battle.EntityRemovedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.CheeseAutoSpawnedEvent>.InitializeInstance(Brivabex.Protocol.Battle.CheeseAutoSpawnedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.CheeseManualSpawnedEvent>.InitializeInstance(Brivabex.Protocol.Battle.CheeseManualSpawnedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.DoorClosedSnapshot>.InitializeInstance(Brivabex.Protocol.Battle.DoorClosedSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.DoorOpenSnapshot>.InitializeInstance(Brivabex.Protocol.Battle.DoorOpenSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.DoorLockedSnapshot>.InitializeInstance(Brivabex.Protocol.Battle.DoorLockedSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.DoorOpenedEvent>.InitializeInstance(Brivabex.Protocol.Battle.DoorOpenedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.DoorLockedEvent>.InitializeInstance(Brivabex.Protocol.Battle.DoorLockedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.DoorUnlockedEvent>.InitializeInstance(Brivabex.Protocol.Battle.DoorUnlockedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.SceneElementSettings>.InitializeInstance(Brivabex.Protocol.Battle.SceneElementSettings_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.SPPotionFullSpawnedEvent>.InitializeInstance(Brivabex.Protocol.Battle.SPPotionFullSpawnedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.SPPotionSpawnedEvent>.InitializeInstance(Brivabex.Protocol.Battle.SPPotionSpawnedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.NotBeingDrivenSnapshot>.InitializeInstance(Brivabex.Protocol.Battle.NotBeingDrivenSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.BeingDrivenSnapshot>.InitializeInstance(Brivabex.Protocol.Battle.BeingDrivenSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.DriverLeftVehicleEvent>.InitializeInstance(Brivabex.Protocol.Battle.DriverLeftVehicleEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.VehicleIdleMotionSnapshot>.InitializeInstance(Brivabex.Protocol.Battle.VehicleIdleMotionSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.VehicleMomentumMotionSnapshot>.InitializeInstance(Brivabex.Protocol.Battle.VehicleMomentumMotionSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.VehicleIdleMotionStartedEvent>.InitializeInstance(Brivabex.Protocol.Battle.VehicleIdleMotionStartedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.VehicleMomentumMotionStartedEvent>.InitializeInstance(Brivabex.Protocol.Battle.VehicleMomentumMotionStartedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.AoeBuffsAddedEvent>.InitializeInstance(Brivabex.Protocol.Battle.AoeBuffsAddedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.NoExposureEvent>.InitializeInstance(Brivabex.Protocol.Battle.NoExposureEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.ExposureEvent>.InitializeInstance(Brivabex.Protocol.Battle.ExposureEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.PushStartedEvent>.InitializeInstance(Brivabex.Protocol.Battle.PushStartedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.DropCheeseStartedEvent>.InitializeInstance(Brivabex.Protocol.Battle.DropCheeseStartedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.SkillSettings>.InitializeInstance(Brivabex.Protocol.Battle.SkillSettings_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.SkillSnapshot>.InitializeInstance(Brivabex.Protocol.Battle.SkillSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.UseSkillCommand>.InitializeInstance(Brivabex.Protocol.Battle.UseSkillCommand_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.AbortSkillCommand>.InitializeInstance(Brivabex.Protocol.Battle.AbortSkillCommand_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.SkillPreparingStartedEvent>.InitializeInstance(Brivabex.Protocol.Battle.SkillPreparingStartedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.SkillReleasingStartedEvent>.InitializeInstance(Brivabex.Protocol.Battle.SkillReleasingStartedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.SkillCooldownStartedEvent>.InitializeInstance(Brivabex.Protocol.Battle.SkillCooldownStartedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.SkillCooldownCompletedEvent>.InitializeInstance(Brivabex.Protocol.Battle.SkillCooldownCompletedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.ShootEvent>.InitializeInstance(Brivabex.Protocol.Battle.ShootEvent_Serializer.Instance);
            // The ChangableBooleanProperty events come first here. The nested
            // ChangableBooleanProperty.Modifier is bound below, and the ChangableBooleanProperty
            // type itself is bound further down still. The Enum and Float families follow the same
            // order. Only the boolean family has a CancelAll event here; the other CancelAll type
            // in the list is IsHidingCancelAllChangedEvent.
            ProtoSerializer<Brivabex.Protocol.Battle.ChangableBooleanPropertyChangedEvent>.InitializeInstance(Brivabex.Protocol.Battle.ChangableBooleanPropertyChangedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.ChangableBooleanPropertyCancelChangedEvent>.InitializeInstance(Brivabex.Protocol.Battle.ChangableBooleanPropertyCancelChangedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.ChangableBooleanPropertyCancelAllChangedEvent>.InitializeInstance(Brivabex.Protocol.Battle.ChangableBooleanPropertyCancelAllChangedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.ChangableEnumPropertyChangedEvent>.InitializeInstance(Brivabex.Protocol.Battle.ChangableEnumPropertyChangedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.ChangableEnumPropertyCancelChangedEvent>.InitializeInstance(Brivabex.Protocol.Battle.ChangableEnumPropertyCancelChangedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.ChangableFloatPropertyChangedEvent>.InitializeInstance(Brivabex.Protocol.Battle.ChangableFloatPropertyChangedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.ChangableFloatPropertyCancelChangedEvent>.InitializeInstance(Brivabex.Protocol.Battle.ChangableFloatPropertyCancelChangedEvent_Serializer.Instance);
            // Brivabex.Protocol.Battle.Physics starts with ColliderTemplate and ColliderSettings.
            // The Box and Circle variants come later, and ColliderTemplateList comes later still.
            // So the four variant types and the list are all bound after the two general types
            // here.
            ProtoSerializer<Brivabex.Protocol.Battle.Physics.ColliderTemplate>.InitializeInstance(Brivabex.Protocol.Battle.Physics.ColliderTemplate_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.Physics.ColliderSettings>.InitializeInstance(Brivabex.Protocol.Battle.Physics.ColliderSettings_Serializer.Instance);
            // AIConfig is the only type from Brivabex.Protocol.Battle.AI in this list.
            // LobbyRoomTemplate opens Brivabex.Protocol.BattleLobbies, which is followed further
            // down by LobbyRoomTemplateList and LobbyConfig.
            ProtoSerializer<Brivabex.Protocol.Battle.AI.AIConfig>.InitializeInstance(Brivabex.Protocol.Battle.AI.AIConfig_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.BattleLobbies.LobbyRoomTemplate>.InitializeInstance(Brivabex.Protocol.BattleLobbies.LobbyRoomTemplate_Serializer.Instance);
            // This run, down to KeywordFilter.NodeData.Pair, consists only of nested types. Each
            // type that contains one of them is bound later: GameResult, CheeseSpawnerSnapshot,
            // SPPotionSpawnerSnapshot, the three Changable property types and
            // KeywordFilter.NodeData. GameResult.PlayerScore pairs with
            // GameResult_PlayerScore_Serializer in Brivabex.Protocol.Battle.
            ProtoSerializer<Brivabex.Protocol.Battle.GameResult.PlayerScore>.InitializeInstance(Brivabex.Protocol.Battle.GameResult_PlayerScore_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.CheeseSpawnerSnapshot.SpawnRequest>.InitializeInstance(Brivabex.Protocol.Battle.CheeseSpawnerSnapshot_SpawnRequest_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.SPPotionSpawnerSnapshot.SpawnRequest>.InitializeInstance(Brivabex.Protocol.Battle.SPPotionSpawnerSnapshot_SpawnRequest_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.ChangableBooleanProperty.Modifier>.InitializeInstance(Brivabex.Protocol.Battle.ChangableBooleanProperty_Modifier_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.ChangableEnumProperty.Modifier>.InitializeInstance(Brivabex.Protocol.Battle.ChangableEnumProperty_Modifier_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.ChangableFloatProperty.Modifier>.InitializeInstance(Brivabex.Protocol.Battle.ChangableFloatProperty_Modifier_Serializer.Instance);
            // Two levels of nesting are flattened the same way: KeywordFilter.NodeData.Pair pairs
            // with KeywordFilter_NodeData_Pair_Serializer in Brivabex.Protocol.Utils.
            // KeywordFilter itself is never bound. KeywordFilter.NodeData and KeywordFilter.Data
            // are bound further down, in that order.
            ProtoSerializer<Brivabex.Protocol.Utils.KeywordFilter.NodeData.Pair>.InitializeInstance(Brivabex.Protocol.Utils.KeywordFilter_NodeData_Pair_Serializer.Instance);
            // NavMeshData is bound here, well after its nested Bound and Polygon types near the
            // top. It is the last Brivabex.PathFinding type in this list.
            ProtoSerializer<Brivabex.PathFinding.NavMeshData>.InitializeInstance(Brivabex.PathFinding.NavMeshData_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.CurrencyList>.InitializeInstance(Brivabex.Protocol.CurrencyList_Serializer.Instance);
            // CurrencyIncreasedEvent and CurrencyDecreasedEvent in Brivabex.Protocol.Utils later
            // receive ids 207 and 208, inside the 200 run used by the Messages types. Because all
            // these types share one registry, the namespace is no guide to which ids are already
            // taken.
            ProtoSerializer<Brivabex.Protocol.Utils.CurrencyIncreasedEvent>.InitializeInstance(Brivabex.Protocol.Utils.CurrencyIncreasedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Utils.CurrencyDecreasedEvent>.InitializeInstance(Brivabex.Protocol.Utils.CurrencyDecreasedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Skills.PlayerSkillLearningCostList>.InitializeInstance(Brivabex.Protocol.Skills.PlayerSkillLearningCostList_Serializer.Instance);
            // ValidateUser later receives id 101, which completes the run 101 to 104.
            // RequestMessage and ResponseMessage, just below, receive 2 and 3. These types are
            // bound far from the ProtocolMessage and ValidateUserAck types whose ids sit next to
            // theirs.
            ProtoSerializer<Brivabex.Protocol.Messages.ValidateUser>.InitializeInstance(Brivabex.Protocol.Messages.ValidateUser_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Messages.RequestMessage>.InitializeInstance(Brivabex.Protocol.Messages.RequestMessage_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Messages.ResponseMessage>.InitializeInstance(Brivabex.Protocol.Messages.ResponseMessage_Serializer.Instance);
            // LoginUser later receives 51. LobbySnapshot receives 301, the first id of the 300
            // run. The QuickBattle event types that follow fill in 303, 304, 305, 307 and 309,
            // between the application commands' ids.
            ProtoSerializer<Brivabex.Protocol.Messages.LoginUser>.InitializeInstance(Brivabex.Protocol.Messages.LoginUser_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Messages.LobbySnapshot>.InitializeInstance(Brivabex.Protocol.Messages.LobbySnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Messages.QuickBattleApplicationCreatedEvent>.InitializeInstance(Brivabex.Protocol.Messages.QuickBattleApplicationCreatedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Messages.QuickBattleApplicationRemovedEvent>.InitializeInstance(Brivabex.Protocol.Messages.QuickBattleApplicationRemovedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Messages.QuickBattleRoomCreatedEvent>.InitializeInstance(Brivabex.Protocol.Messages.QuickBattleRoomCreatedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Messages.QuickBattleApplicationRenewaledEvent>.InitializeInstance(Brivabex.Protocol.Messages.QuickBattleApplicationRenewaledEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Messages.QuickBattleRoomStartedEvent>.InitializeInstance(Brivabex.Protocol.Messages.QuickBattleRoomStartedEvent_Serializer.Instance);
            // PlayerSnapshot is bound but given no message id, like LoginCredentials.
            // PlayerNameChangedEvent and the QuickBattle and BattleLayout events below it all
            // receive ids in the 200 run: 206, 210, 211, 213, 222 and 224.
            ProtoSerializer<Brivabex.Protocol.Messages.PlayerSnapshot>.InitializeInstance(Brivabex.Protocol.Messages.PlayerSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Messages.PlayerNameChangedEvent>.InitializeInstance(Brivabex.Protocol.Messages.PlayerNameChangedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Messages.QuickBattleAppliedEvent>.InitializeInstance(Brivabex.Protocol.Messages.QuickBattleAppliedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Messages.QuickBattleAbortedEvent>.InitializeInstance(Brivabex.Protocol.Messages.QuickBattleAbortedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Messages.QuickBattleStartedEvent>.InitializeInstance(Brivabex.Protocol.Messages.QuickBattleStartedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Messages.BattleLayoutSavedEvent>.InitializeInstance(Brivabex.Protocol.Messages.BattleLayoutSavedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Messages.WorldRankingUpdatedEvent>.InitializeInstance(Brivabex.Protocol.Messages.WorldRankingUpdatedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Characters.SkinTemplateList>.InitializeInstance(Brivabex.Protocol.Characters.SkinTemplateList_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.BuffTemplate>.InitializeInstance(Brivabex.Protocol.Battle.BuffTemplate_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.BuffSlot>.InitializeInstance(Brivabex.Protocol.Battle.BuffSlot_Serializer.Instance);
            // From CanAttackChangedEvent to CanDriveVehicleCancelChangedEvent, each Changed event
            // is followed by its Cancel counterpart. The exceptions are SPPotionDrunkEvent, which
            // stands alone, and IsHiding, which adds a CancelAll event. None of these types
            // receives a message id.
            ProtoSerializer<Brivabex.Protocol.Battle.CanAttackChangedEvent>.InitializeInstance(Brivabex.Protocol.Battle.CanAttackChangedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.CanAttackCancelChangedEvent>.InitializeInstance(Brivabex.Protocol.Battle.CanAttackCancelChangedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.MaxSpeedChangedEvent>.InitializeInstance(Brivabex.Protocol.Battle.MaxSpeedChangedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.MaxSpeedCancelChangedEvent>.InitializeInstance(Brivabex.Protocol.Battle.MaxSpeedCancelChangedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.MomentumAccelerationChangedEvent>.InitializeInstance(Brivabex.Protocol.Battle.MomentumAccelerationChangedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.MomentumAccelerationCancelChangedEvent>.InitializeInstance(Brivabex.Protocol.Battle.MomentumAccelerationCancelChangedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.MotionModeChangedEvent>.InitializeInstance(Brivabex.Protocol.Battle.MotionModeChangedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.MotionModeCancelChangedEvent>.InitializeInstance(Brivabex.Protocol.Battle.MotionModeCancelChangedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.CanMoveChangedEvent>.InitializeInstance(Brivabex.Protocol.Battle.CanMoveChangedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.CanMoveCancelChangedEvent>.InitializeInstance(Brivabex.Protocol.Battle.CanMoveCancelChangedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.CanRotateChangedEvent>.InitializeInstance(Brivabex.Protocol.Battle.CanRotateChangedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.CanRotateCancelChangedEvent>.InitializeInstance(Brivabex.Protocol.Battle.CanRotateCancelChangedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.CanTransportCheeseChangedEvent>.InitializeInstance(Brivabex.Protocol.Battle.CanTransportCheeseChangedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.CanTransportCheeseCancelChangedEvent>.InitializeInstance(Brivabex.Protocol.Battle.CanTransportCheeseCancelChangedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.CanBeAttackChangedEvent>.InitializeInstance(Brivabex.Protocol.Battle.CanBeAttackChangedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.CanBeAttackCancelChangedEvent>.InitializeInstance(Brivabex.Protocol.Battle.CanBeAttackCancelChangedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.SPPotionDrunkEvent>.InitializeInstance(Brivabex.Protocol.Battle.SPPotionDrunkEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.CanDrinkSPPotionChangedEvent>.InitializeInstance(Brivabex.Protocol.Battle.CanDrinkSPPotionChangedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.CanDrinkSPPotionCancelChangedEvent>.InitializeInstance(Brivabex.Protocol.Battle.CanDrinkSPPotionCancelChangedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.CanUseSkillChangedEvent>.InitializeInstance(Brivabex.Protocol.Battle.CanUseSkillChangedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.CanUseSkillCancelChangedEvent>.InitializeInstance(Brivabex.Protocol.Battle.CanUseSkillCancelChangedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.IsHidingChangedEvent>.InitializeInstance(Brivabex.Protocol.Battle.IsHidingChangedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.IsHidingCancelChangedEvent>.InitializeInstance(Brivabex.Protocol.Battle.IsHidingCancelChangedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.IsHidingCancelAllChangedEvent>.InitializeInstance(Brivabex.Protocol.Battle.IsHidingCancelAllChangedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.CanDriveVehicleChangedEvent>.InitializeInstance(Brivabex.Protocol.Battle.CanDriveVehicleChangedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.CanDriveVehicleCancelChangedEvent>.InitializeInstance(Brivabex.Protocol.Battle.CanDriveVehicleCancelChangedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.ClientAuthenticationSnapshot>.InitializeInstance(Brivabex.Protocol.Battle.ClientAuthenticationSnapshot_Serializer.Instance);
            // GameResult is bound after its nested GameResult.PlayerScore. CheeseSpawnerSnapshot
            // and SPPotionSpawnerSnapshot nearby also come after their nested SpawnRequest types.
            // In each case the nested type is bound first.
            ProtoSerializer<Brivabex.Protocol.Battle.GameResult>.InitializeInstance(Brivabex.Protocol.Battle.GameResult_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.PlayerScoreTemplateList>.InitializeInstance(Brivabex.Protocol.Battle.PlayerScoreTemplateList_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.CheeseSpawnerSnapshot>.InitializeInstance(Brivabex.Protocol.Battle.CheeseSpawnerSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.CheeseAutoSpawnRequestCreatedEvent>.InitializeInstance(Brivabex.Protocol.Battle.CheeseAutoSpawnRequestCreatedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.CheeseManualSpawnWorkerAddedEvent>.InitializeInstance(Brivabex.Protocol.Battle.CheeseManualSpawnWorkerAddedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.CheeseManualSpawnWorkerRemovedEvent>.InitializeInstance(Brivabex.Protocol.Battle.CheeseManualSpawnWorkerRemovedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.SceneElementTemplate>.InitializeInstance(Brivabex.Protocol.Battle.SceneElementTemplate_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.SPPotionSpawnerSnapshot>.InitializeInstance(Brivabex.Protocol.Battle.SPPotionSpawnerSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.SPPotionSpawnRequestCreatedEvent>.InitializeInstance(Brivabex.Protocol.Battle.SPPotionSpawnRequestCreatedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.VehicleMomentumMotionPredictiveSnapshot>.InitializeInstance(Brivabex.Protocol.Battle.VehicleMomentumMotionPredictiveSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.AddAoeBuffsTemplate>.InitializeInstance(Brivabex.Protocol.Battle.AddAoeBuffsTemplate_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.DashTemplate>.InitializeInstance(Brivabex.Protocol.Battle.DashTemplate_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.FlashTemplate>.InitializeInstance(Brivabex.Protocol.Battle.FlashTemplate_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.HideTemplate>.InitializeInstance(Brivabex.Protocol.Battle.HideTemplate_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.LoadItemTemplate>.InitializeInstance(Brivabex.Protocol.Battle.LoadItemTemplate_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.PerceiveEnemiesTemplate>.InitializeInstance(Brivabex.Protocol.Battle.PerceiveEnemiesTemplate_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.PushTemplate>.InitializeInstance(Brivabex.Protocol.Battle.PushTemplate_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.SkillIdleSnapshot>.InitializeInstance(Brivabex.Protocol.Battle.SkillIdleSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.SkillPreparingSnapshot>.InitializeInstance(Brivabex.Protocol.Battle.SkillPreparingSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.SkillReleasingSnapshot>.InitializeInstance(Brivabex.Protocol.Battle.SkillReleasingSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.SkillCoolingDownSnapshot>.InitializeInstance(Brivabex.Protocol.Battle.SkillCoolingDownSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.SlingshotTemplate>.InitializeInstance(Brivabex.Protocol.Battle.SlingshotTemplate_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.ShootSnapshot>.InitializeInstance(Brivabex.Protocol.Battle.ShootSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.ThrowItemTemplate>.InitializeInstance(Brivabex.Protocol.Battle.ThrowItemTemplate_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.TunnelTemplate>.InitializeInstance(Brivabex.Protocol.Battle.TunnelTemplate_Serializer.Instance);
            // The three Changable property types are bound after both their nested Modifier types
            // and their Changed events. So each family is spread over three separate places in
            // this list.
            ProtoSerializer<Brivabex.Protocol.Battle.ChangableBooleanProperty>.InitializeInstance(Brivabex.Protocol.Battle.ChangableBooleanProperty_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.ChangableEnumProperty>.InitializeInstance(Brivabex.Protocol.Battle.ChangableEnumProperty_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.ChangableFloatProperty>.InitializeInstance(Brivabex.Protocol.Battle.ChangableFloatProperty_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.Physics.BoxColliderTemplate>.InitializeInstance(Brivabex.Protocol.Battle.Physics.BoxColliderTemplate_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.Physics.BoxColliderSettings>.InitializeInstance(Brivabex.Protocol.Battle.Physics.BoxColliderSettings_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.Physics.CircleColliderTemplate>.InitializeInstance(Brivabex.Protocol.Battle.Physics.CircleColliderTemplate_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.Physics.CircleColliderSettings>.InitializeInstance(Brivabex.Protocol.Battle.Physics.CircleColliderSettings_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.BattleLobbies.LobbyRoomTemplateList>.InitializeInstance(Brivabex.Protocol.BattleLobbies.LobbyRoomTemplateList_Serializer.Instance);
            // KeywordFilter.NodeData is bound after its nested Pair.
            // CharacterProps.SkinCustomParameter and the two Replay Frame types just below are
            // also nested types. Their containing types, CharacterProps, ClientReplay and
            // ServerReplay, come further down.
            ProtoSerializer<Brivabex.Protocol.Utils.KeywordFilter.NodeData>.InitializeInstance(Brivabex.Protocol.Utils.KeywordFilter_NodeData_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Characters.CharacterProps.SkinCustomParameter>.InitializeInstance(Brivabex.Protocol.Characters.CharacterProps_SkinCustomParameter_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.ClientReplay.Frame>.InitializeInstance(Brivabex.Protocol.Battle.ClientReplay_Frame_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.ServerReplay.Frame>.InitializeInstance(Brivabex.Protocol.Battle.ServerReplay_Frame_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Users.UserConfig>.InitializeInstance(Brivabex.Protocol.Users.UserConfig_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Skills.SkillTemplateList>.InitializeInstance(Brivabex.Protocol.Skills.SkillTemplateList_Serializer.Instance);
            // CompleteQuickBattleRoom, QuickBattleRoomCompletedEvent and QueryQuickBattleResultAck
            // later receive 310, 311 and 315. QuickBattleCompletedEvent receives 220 instead, in
            // the 200 run. That sets it apart from the QuickBattle types above it, whose ids are
            // in the 300s.
            ProtoSerializer<Brivabex.Protocol.Messages.CompleteQuickBattleRoom>.InitializeInstance(Brivabex.Protocol.Messages.CompleteQuickBattleRoom_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Messages.QuickBattleRoomCompletedEvent>.InitializeInstance(Brivabex.Protocol.Messages.QuickBattleRoomCompletedEvent_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Messages.QueryQuickBattleResultAck>.InitializeInstance(Brivabex.Protocol.Messages.QueryQuickBattleResultAck_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Messages.QuickBattleCompletedEvent>.InitializeInstance(Brivabex.Protocol.Messages.QuickBattleCompletedEvent_Serializer.Instance);
            // CharacterTemplate is bound here, and CharacterTemplateList further down, next to
            // CharacterProps. The Brivabex.Protocol.Characters types are spread over several
            // places in this list, like the types of most other namespaces.
            ProtoSerializer<Brivabex.Protocol.Characters.CharacterTemplate>.InitializeInstance(Brivabex.Protocol.Characters.CharacterTemplate_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.BuffTemplateList>.InitializeInstance(Brivabex.Protocol.Battle.BuffTemplateList_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.BuffManagerSnapshot>.InitializeInstance(Brivabex.Protocol.Battle.BuffManagerSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.CatSnapshot>.InitializeInstance(Brivabex.Protocol.Battle.CatSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.CharacterMotionControllerSnapshot>.InitializeInstance(Brivabex.Protocol.Battle.CharacterMotionControllerSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.CheeseEaterSnapshot>.InitializeInstance(Brivabex.Protocol.Battle.CheeseEaterSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.CheeseTransporterSnapshot>.InitializeInstance(Brivabex.Protocol.Battle.CheeseTransporterSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.MouseSnapshot>.InitializeInstance(Brivabex.Protocol.Battle.MouseSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.SkillManagerSnapshot>.InitializeInstance(Brivabex.Protocol.Battle.SkillManagerSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.SmokeHiderSnapshot>.InitializeInstance(Brivabex.Protocol.Battle.SmokeHiderSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.TimeBombTransporterSnapshot>.InitializeInstance(Brivabex.Protocol.Battle.TimeBombTransporterSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.VehicleDriverSnapshot>.InitializeInstance(Brivabex.Protocol.Battle.VehicleDriverSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.ItemTemplate>.InitializeInstance(Brivabex.Protocol.Battle.ItemTemplate_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.BlockableElementTemplate>.InitializeInstance(Brivabex.Protocol.Battle.BlockableElementTemplate_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.CharacterSpawnerTemplate>.InitializeInstance(Brivabex.Protocol.Battle.CharacterSpawnerTemplate_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.CheeseSpawnableAreaTemplate>.InitializeInstance(Brivabex.Protocol.Battle.CheeseSpawnableAreaTemplate_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.CheeseSpawnerTemplate>.InitializeInstance(Brivabex.Protocol.Battle.CheeseSpawnerTemplate_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.CheeseStorageSpotTemplate>.InitializeInstance(Brivabex.Protocol.Battle.CheeseStorageSpotTemplate_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.DoorTemplate>.InitializeInstance(Brivabex.Protocol.Battle.DoorTemplate_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.HidableElementTemplate>.InitializeInstance(Brivabex.Protocol.Battle.HidableElementTemplate_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.NonBlockableElementTemplate>.InitializeInstance(Brivabex.Protocol.Battle.NonBlockableElementTemplate_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.OneWayPassageTemplate>.InitializeInstance(Brivabex.Protocol.Battle.OneWayPassageTemplate_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.SPPotionSpawnableAreaTemplate>.InitializeInstance(Brivabex.Protocol.Battle.SPPotionSpawnableAreaTemplate_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.SPPotionSpawnerTemplate>.InitializeInstance(Brivabex.Protocol.Battle.SPPotionSpawnerTemplate_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.TimerDoorTemplate>.InitializeInstance(Brivabex.Protocol.Battle.TimerDoorTemplate_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.VehicleTemplate>.InitializeInstance(Brivabex.Protocol.Battle.VehicleTemplate_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.NoExposureSnapshot>.InitializeInstance(Brivabex.Protocol.Battle.NoExposureSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.ExposureSnapshot>.InitializeInstance(Brivabex.Protocol.Battle.ExposureSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.PerceivingEnemiesSnapshot>.InitializeInstance(Brivabex.Protocol.Battle.PerceivingEnemiesSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.Physics.ColliderTemplateList>.InitializeInstance(Brivabex.Protocol.Battle.Physics.ColliderTemplateList_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.BattleLobbies.LobbyConfig>.InitializeInstance(Brivabex.Protocol.BattleLobbies.LobbyConfig_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Utils.KeywordFilter.Data>.InitializeInstance(Brivabex.Protocol.Utils.KeywordFilter_Data_Serializer.Instance);
            // BattleSnapshot.BattleInfo comes first, then BattleSnapshot a few entries below,
            // keeping the nested-first order. Neither receives a message id. CharacterProps
            // follows its two nested types, Skin and SkinCustomParameter.
            ProtoSerializer<Brivabex.Protocol.Messages.BattleSnapshot.BattleInfo>.InitializeInstance(Brivabex.Protocol.Messages.BattleSnapshot_BattleInfo_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Characters.CharacterProps.Skin>.InitializeInstance(Brivabex.Protocol.Characters.CharacterProps_Skin_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Skills.PlayerSkillTemplateList>.InitializeInstance(Brivabex.Protocol.Skills.PlayerSkillTemplateList_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Skills.CharacterSkillTemplateList>.InitializeInstance(Brivabex.Protocol.Skills.CharacterSkillTemplateList_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Messages.BattleSnapshot>.InitializeInstance(Brivabex.Protocol.Messages.BattleSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Characters.CharacterProps>.InitializeInstance(Brivabex.Protocol.Characters.CharacterProps_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Characters.CharacterTemplateList>.InitializeInstance(Brivabex.Protocol.Characters.CharacterTemplateList_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.CharacterSettings>.InitializeInstance(Brivabex.Protocol.Battle.CharacterSettings_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.NotEatingCheeseSnapshot>.InitializeInstance(Brivabex.Protocol.Battle.NotEatingCheeseSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.EatingCheeseSnapshot>.InitializeInstance(Brivabex.Protocol.Battle.EatingCheeseSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.NotTransportingCheeseSnapshot>.InitializeInstance(Brivabex.Protocol.Battle.NotTransportingCheeseSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.TransportingCheeseSnapshot>.InitializeInstance(Brivabex.Protocol.Battle.TransportingCheeseSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.NotTransportingTimeBombSnapshot>.InitializeInstance(Brivabex.Protocol.Battle.NotTransportingTimeBombSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.TransportingTimeBombSnapshot>.InitializeInstance(Brivabex.Protocol.Battle.TransportingTimeBombSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.NotDrivingVehicleSnapshot>.InitializeInstance(Brivabex.Protocol.Battle.NotDrivingVehicleSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.VehicleAttachedSnapshot>.InitializeInstance(Brivabex.Protocol.Battle.VehicleAttachedSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.BattleConfig>.InitializeInstance(Brivabex.Protocol.Battle.BattleConfig_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.BananaPeelTemplate>.InitializeInstance(Brivabex.Protocol.Battle.BananaPeelTemplate_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.CatcherTemplate>.InitializeInstance(Brivabex.Protocol.Battle.CatcherTemplate_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.CheeseTemplate>.InitializeInstance(Brivabex.Protocol.Battle.CheeseTemplate_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.GluePuddleTemplate>.InitializeInstance(Brivabex.Protocol.Battle.GluePuddleTemplate_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.SmokeScreenTemplate>.InitializeInstance(Brivabex.Protocol.Battle.SmokeScreenTemplate_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.SPPotionTemplate>.InitializeInstance(Brivabex.Protocol.Battle.SPPotionTemplate_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.TimeBombTemplate>.InitializeInstance(Brivabex.Protocol.Battle.TimeBombTemplate_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.TireTemplate>.InitializeInstance(Brivabex.Protocol.Battle.TireTemplate_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.CatSpawnerTemplate>.InitializeInstance(Brivabex.Protocol.Battle.CatSpawnerTemplate_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.MouseSpawnerTemplate>.InitializeInstance(Brivabex.Protocol.Battle.MouseSpawnerTemplate_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.SkateboardTemplate>.InitializeInstance(Brivabex.Protocol.Battle.SkateboardTemplate_Serializer.Instance);
            // PlayerSettings.Character is bound here, and PlayerSettings a few entries below,
            // again nested type first.
            ProtoSerializer<Brivabex.Protocol.Battle.PlayerSettings.Character>.InitializeInstance(Brivabex.Protocol.Battle.PlayerSettings_Character_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Messages.CharactersSnapshot>.InitializeInstance(Brivabex.Protocol.Messages.CharactersSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.GettingInVehicleSnapshot>.InitializeInstance(Brivabex.Protocol.Battle.GettingInVehicleSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.DrivingVehicleSnapshot>.InitializeInstance(Brivabex.Protocol.Battle.DrivingVehicleSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.GettingOffVehicleSnapshot>.InitializeInstance(Brivabex.Protocol.Battle.GettingOffVehicleSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.ItemTemplateList>.InitializeInstance(Brivabex.Protocol.Battle.ItemTemplateList_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.PlayerSettings>.InitializeInstance(Brivabex.Protocol.Battle.PlayerSettings_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.SceneElementTemplateList>.InitializeInstance(Brivabex.Protocol.Battle.SceneElementTemplateList_Serializer.Instance);
            // UserSnapshot and QueryPlayerSettingsAck later receive 201 and 216. LoginUserAck,
            // CreateBattleRoom and QueryUserSnapshotAck, just below, receive 52, 401 and 204. So
            // these closing Messages bindings fill gaps in three different id runs.
            ProtoSerializer<Brivabex.Protocol.Messages.UserSnapshot>.InitializeInstance(Brivabex.Protocol.Messages.UserSnapshot_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Messages.QueryPlayerSettingsAck>.InitializeInstance(Brivabex.Protocol.Messages.QueryPlayerSettingsAck_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.GameManagerSettings>.InitializeInstance(Brivabex.Protocol.Battle.GameManagerSettings_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.CreatePlayerCommand>.InitializeInstance(Brivabex.Protocol.Battle.CreatePlayerCommand_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.BattleSceneSettings>.InitializeInstance(Brivabex.Protocol.Battle.BattleSceneSettings_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.SceneTemplate>.InitializeInstance(Brivabex.Protocol.Battle.SceneTemplate_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Messages.LoginUserAck>.InitializeInstance(Brivabex.Protocol.Messages.LoginUserAck_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Messages.CreateBattleRoom>.InitializeInstance(Brivabex.Protocol.Messages.CreateBattleRoom_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Messages.QueryUserSnapshotAck>.InitializeInstance(Brivabex.Protocol.Messages.QueryUserSnapshotAck_Serializer.Instance);
            // LoginBattleUserAck and LoginDevBattleUserAck later receive 25 and 27, the last two
            // ids registered. ClientReplay and ServerReplay, bound just below, follow their nested
            // Frame types and receive no id.
            ProtoSerializer<Brivabex.Protocol.Battle.LoginBattleUserAck>.InitializeInstance(Brivabex.Protocol.Battle.LoginBattleUserAck_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.LoginDevBattleUserAck>.InitializeInstance(Brivabex.Protocol.Battle.LoginDevBattleUserAck_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.ClientReplay>.InitializeInstance(Brivabex.Protocol.Battle.ClientReplay_Serializer.Instance);
            ProtoSerializer<Brivabex.Protocol.Battle.ServerReplay>.InitializeInstance(Brivabex.Protocol.Battle.ServerReplay_Serializer.Instance);
            // EntityCreatedEvent is the last type bound. Once this call returns, every
            // ProtoSerializer binding in the method has been made, so a failure in the checks
            // below cannot undo them.
            ProtoSerializer<Brivabex.Protocol.Battle.EntityCreatedEvent>.InitializeInstance(Brivabex.Protocol.Battle.EntityCreatedEvent_Serializer.Instance);
            // The six checks read static Instance members of serializer classes that are never
            // passed to ProtoSerializer in this method. Their class names end in Serializer with
            // no underscore, unlike the bound ones. The checks run in a fixed order, and the first
            // null one ends Initialize with an exception.
            if (Pelretix.Protocol.FixedMath.Vector2DSerializer.Instance == null)
            {
                // The single-string ArgumentNullException constructor treats its argument as the
                // parameter name. The text given here is therefore what appears in the exception's
                // ParamName and message, whatever it says.
                throw new System.ArgumentNullException("Mu.Protocol.FixedMath.Vector2DSerializer.Instance");
            }
            // AcknowledgedCommandSeqSerializer is the first of four Brivabex.Protocol.Battle
            // serializers checked in a row. A null Instance here stops the method before
            // CommandSerializer, EntitySnapshotSerializer, EventSerializer or
            // BasicMessageSerializer are even looked at.
            if (Brivabex.Protocol.Battle.AcknowledgedCommandSeqSerializer.Instance == null)
            {
                throw new System.ArgumentNullException("Cm.Protocol.Battle.AcknowledgedCommandSeqSerializer.Instance");
            }
            // CommandSerializer is a different class from the CommandFrame_Serializer bound
            // earlier. Only its Instance being non-null is checked here; nothing else is done with
            // it.
            if (Brivabex.Protocol.Battle.CommandSerializer.Instance == null)
            {
                throw new System.ArgumentNullException("Cm.Protocol.Battle.CommandSerializer.Instance");
            }
            // EntitySnapshotSerializer is only checked for null, not registered. None of the many
            // Battle snapshot types bound above names it.
            if (Brivabex.Protocol.Battle.EntitySnapshotSerializer.Instance == null)
            {
                throw new System.ArgumentNullException("Cm.Protocol.Battle.EntitySnapshotSerializer.Instance");
            }
            // EventSerializer in Brivabex.Protocol.Battle is distinct from
            // EventSourcing.Event_Serializer, which is bound earlier and later registered with id
            // 11. A null here blocks that registration too, because all registrations come after
            // the checks.
            if (Brivabex.Protocol.Battle.EventSerializer.Instance == null)
            {
                throw new System.ArgumentNullException("Cm.Protocol.Battle.EventSerializer.Instance");
            }
            // Dvm.BasicMessageSerializer is the last check. Dvm is also the namespace of the
            // Message.MetaInfo objects built below, so this check sits directly before the first
            // of them.
            if (Dvm.BasicMessageSerializer.Instance == null)
            {
                throw new System.ArgumentNullException("Dvm.BasicMessageSerializer.Instance");
            }
            // Each of the 67 registrations below takes two statements. The first assigns the
            // type's static s_metaInfo a new MetaInfo with an Id and a Serializer. The second
            // passes the same id and serializer to
            // ProtocolMessages.Serializers.RegisterSerializer. Each pair uses matching values, so
            // a type's own metadata and the registry agree on its id.
            Brivabex.Protocol.Messages.ValidateUserAck.s_metaInfo = new Dvm.Message.MetaInfo() { Id = 102u, Serializer = Brivabex.Protocol.Messages.ValidateUserAck_Serializer.Instance };
            // No id is passed to RegisterSerializer twice in this method, so each key names one
            // serializer. The ids used are 1 to 3, 11 to 12, 21 to 29, 51 to 54, 101 to 104, 201
            // to 224, 301 to 315, 401 to 402 and 501 to 504, with every value inside those runs
            // taken.
            Brivabex.Protocol.Messages.ProtocolMessages.Serializers.RegisterSerializer(102u, Brivabex.Protocol.Messages.ValidateUserAck_Serializer.Instance);
            Brivabex.Protocol.Messages.ValidateUserSession.s_metaInfo = new Dvm.Message.MetaInfo() { Id = 103u, Serializer = Brivabex.Protocol.Messages.ValidateUserSession_Serializer.Instance };
            Brivabex.Protocol.Messages.ProtocolMessages.Serializers.RegisterSerializer(103u, Brivabex.Protocol.Messages.ValidateUserSession_Serializer.Instance);
            Brivabex.Protocol.Messages.ValidateUserSessionAck.s_metaInfo = new Dvm.Message.MetaInfo() { Id = 104u, Serializer = Brivabex.Protocol.Messages.ValidateUserSessionAck_Serializer.Instance };
            Brivabex.Protocol.Messages.ProtocolMessages.Serializers.RegisterSerializer(104u, Brivabex.Protocol.Messages.ValidateUserSessionAck_Serializer.Instance);
            // ProtocolMessage gets id 1 only as the fourth registration. The pairs are not sorted
            // by id: they start at 102, and 1 to 3 are spread through the block. To find an id,
            // search for its literal value.
            Brivabex.Protocol.Messages.ProtocolMessage.s_metaInfo = new Dvm.Message.MetaInfo() { Id = 1u, Serializer = Brivabex.Protocol.Messages.ProtocolMessage_Serializer.Instance };
            Brivabex.Protocol.Messages.ProtocolMessages.Serializers.RegisterSerializer(1u, Brivabex.Protocol.Messages.ProtocolMessage_Serializer.Instance);
            // ReloginUser (53) and ReloginUserAck (54) are registered here. LoginUser (51) and
            // LoginUserAck (52) are registered much lower. The login run 51 to 54 is complete only
            // when the whole block has run.
            Brivabex.Protocol.Messages.ReloginUser.s_metaInfo = new Dvm.Message.MetaInfo() { Id = 53u, Serializer = Brivabex.Protocol.Messages.ReloginUser_Serializer.Instance };
            Brivabex.Protocol.Messages.ProtocolMessages.Serializers.RegisterSerializer(53u, Brivabex.Protocol.Messages.ReloginUser_Serializer.Instance);
            Brivabex.Protocol.Messages.ReloginUserAck.s_metaInfo = new Dvm.Message.MetaInfo() { Id = 54u, Serializer = Brivabex.Protocol.Messages.ReloginUserAck_Serializer.Instance };
            Brivabex.Protocol.Messages.ProtocolMessages.Serializers.RegisterSerializer(54u, Brivabex.Protocol.Messages.ReloginUserAck_Serializer.Instance);
            // In the 300 run, 302, 306 and 308 are set here, and the ids between them come from
            // event types registered lower down. For example, 303 goes to
            // QuickBattleApplicationCreatedEvent and 307 to QuickBattleApplicationRenewaledEvent.
            Brivabex.Protocol.Messages.CreateQuickBattleApplication.s_metaInfo = new Dvm.Message.MetaInfo() { Id = 302u, Serializer = Brivabex.Protocol.Messages.CreateQuickBattleApplication_Serializer.Instance };
            Brivabex.Protocol.Messages.ProtocolMessages.Serializers.RegisterSerializer(302u, Brivabex.Protocol.Messages.CreateQuickBattleApplication_Serializer.Instance);
            Brivabex.Protocol.Messages.RenewalQuickBattleApplication.s_metaInfo = new Dvm.Message.MetaInfo() { Id = 306u, Serializer = Brivabex.Protocol.Messages.RenewalQuickBattleApplication_Serializer.Instance };
            Brivabex.Protocol.Messages.ProtocolMessages.Serializers.RegisterSerializer(306u, Brivabex.Protocol.Messages.RenewalQuickBattleApplication_Serializer.Instance);
            Brivabex.Protocol.Messages.RemoveQuickBattleApplication.s_metaInfo = new Dvm.Message.MetaInfo() { Id = 308u, Serializer = Brivabex.Protocol.Messages.RemoveQuickBattleApplication_Serializer.Instance };
            Brivabex.Protocol.Messages.ProtocolMessages.Serializers.RegisterSerializer(308u, Brivabex.Protocol.Messages.RemoveQuickBattleApplication_Serializer.Instance);
            Brivabex.Protocol.Messages.QueryLobbyStatus.s_metaInfo = new Dvm.Message.MetaInfo() { Id = 312u, Serializer = Brivabex.Protocol.Messages.QueryLobbyStatus_Serializer.Instance };
            Brivabex.Protocol.Messages.ProtocolMessages.Serializers.RegisterSerializer(312u, Brivabex.Protocol.Messages.QueryLobbyStatus_Serializer.Instance);
            Brivabex.Protocol.Messages.QueryLobbyStatusAck.s_metaInfo = new Dvm.Message.MetaInfo() { Id = 313u, Serializer = Brivabex.Protocol.Messages.QueryLobbyStatusAck_Serializer.Instance };
            Brivabex.Protocol.Messages.ProtocolMessages.Serializers.RegisterSerializer(313u, Brivabex.Protocol.Messages.QueryLobbyStatusAck_Serializer.Instance);
            Brivabex.Protocol.Messages.QueryQuickBattleResult.s_metaInfo = new Dvm.Message.MetaInfo() { Id = 314u, Serializer = Brivabex.Protocol.Messages.QueryQuickBattleResult_Serializer.Instance };
            Brivabex.Protocol.Messages.ProtocolMessages.Serializers.RegisterSerializer(314u, Brivabex.Protocol.Messages.QueryQuickBattleResult_Serializer.Instance);
            // UpdateWorldScore gets 503 before QueryWorldRanking gets 501. This is another case
            // where registration order differs from id order. All four world ranking and score
            // ids, 501 to 504, are set within these eight statements.
            Brivabex.Protocol.Messages.UpdateWorldScore.s_metaInfo = new Dvm.Message.MetaInfo() { Id = 503u, Serializer = Brivabex.Protocol.Messages.UpdateWorldScore_Serializer.Instance };
            Brivabex.Protocol.Messages.ProtocolMessages.Serializers.RegisterSerializer(503u, Brivabex.Protocol.Messages.UpdateWorldScore_Serializer.Instance);
            Brivabex.Protocol.Messages.UpdateWorldScoreAck.s_metaInfo = new Dvm.Message.MetaInfo() { Id = 504u, Serializer = Brivabex.Protocol.Messages.UpdateWorldScoreAck_Serializer.Instance };
            Brivabex.Protocol.Messages.ProtocolMessages.Serializers.RegisterSerializer(504u, Brivabex.Protocol.Messages.UpdateWorldScoreAck_Serializer.Instance);
            Brivabex.Protocol.Messages.QueryWorldRanking.s_metaInfo = new Dvm.Message.MetaInfo() { Id = 501u, Serializer = Brivabex.Protocol.Messages.QueryWorldRanking_Serializer.Instance };
            Brivabex.Protocol.Messages.ProtocolMessages.Serializers.RegisterSerializer(501u, Brivabex.Protocol.Messages.QueryWorldRanking_Serializer.Instance);
            Brivabex.Protocol.Messages.QueryWorldRankingAck.s_metaInfo = new Dvm.Message.MetaInfo() { Id = 502u, Serializer = Brivabex.Protocol.Messages.QueryWorldRankingAck_Serializer.Instance };
            Brivabex.Protocol.Messages.ProtocolMessages.Serializers.RegisterSerializer(502u, Brivabex.Protocol.Messages.QueryWorldRankingAck_Serializer.Instance);
            // CreateBattleRoomAck takes 402 here. CreateBattleRoom takes 401 near the end of the
            // block. No type outside these two uses an id in the 400s.
            Brivabex.Protocol.Messages.CreateBattleRoomAck.s_metaInfo = new Dvm.Message.MetaInfo() { Id = 402u, Serializer = Brivabex.Protocol.Messages.CreateBattleRoomAck_Serializer.Instance };
            Brivabex.Protocol.Messages.ProtocolMessages.Serializers.RegisterSerializer(402u, Brivabex.Protocol.Messages.CreateBattleRoomAck_Serializer.Instance);
            // UserServiceMessageEnvelop takes 202. The 200 run then continues with 205, 209, 214,
            // 212, 219, 221, 223, 203, 217, 218 and 215, and its other ids are set lower down.
            // UserSnapshot, which takes 201, is registered near the end.
            Brivabex.Protocol.Messages.UserServiceMessageEnvelop.s_metaInfo = new Dvm.Message.MetaInfo() { Id = 202u, Serializer = Brivabex.Protocol.Messages.UserServiceMessageEnvelop_Serializer.Instance };
            Brivabex.Protocol.Messages.ProtocolMessages.Serializers.RegisterSerializer(202u, Brivabex.Protocol.Messages.UserServiceMessageEnvelop_Serializer.Instance);
            Brivabex.Protocol.Messages.ChangePlayerName.s_metaInfo = new Dvm.Message.MetaInfo() { Id = 205u, Serializer = Brivabex.Protocol.Messages.ChangePlayerName_Serializer.Instance };
            Brivabex.Protocol.Messages.ProtocolMessages.Serializers.RegisterSerializer(205u, Brivabex.Protocol.Messages.ChangePlayerName_Serializer.Instance);
            Brivabex.Protocol.Messages.ApplyQuickBattle.s_metaInfo = new Dvm.Message.MetaInfo() { Id = 209u, Serializer = Brivabex.Protocol.Messages.ApplyQuickBattle_Serializer.Instance };
            Brivabex.Protocol.Messages.ProtocolMessages.Serializers.RegisterSerializer(209u, Brivabex.Protocol.Messages.ApplyQuickBattle_Serializer.Instance);
            Brivabex.Protocol.Messages.AbortQuickBattle.s_metaInfo = new Dvm.Message.MetaInfo() { Id = 214u, Serializer = Brivabex.Protocol.Messages.AbortQuickBattle_Serializer.Instance };
            Brivabex.Protocol.Messages.ProtocolMessages.Serializers.RegisterSerializer(214u, Brivabex.Protocol.Messages.AbortQuickBattle_Serializer.Instance);
            Brivabex.Protocol.Messages.StartQuickBattle.s_metaInfo = new Dvm.Message.MetaInfo() { Id = 212u, Serializer = Brivabex.Protocol.Messages.StartQuickBattle_Serializer.Instance };
            Brivabex.Protocol.Messages.ProtocolMessages.Serializers.RegisterSerializer(212u, Brivabex.Protocol.Messages.StartQuickBattle_Serializer.Instance);
            Brivabex.Protocol.Messages.CompleteQuickBattle.s_metaInfo = new Dvm.Message.MetaInfo() { Id = 219u, Serializer = Brivabex.Protocol.Messages.CompleteQuickBattle_Serializer.Instance };
            Brivabex.Protocol.Messages.ProtocolMessages.Serializers.RegisterSerializer(219u, Brivabex.Protocol.Messages.CompleteQuickBattle_Serializer.Instance);
            Brivabex.Protocol.Messages.SaveBattleLayout.s_metaInfo = new Dvm.Message.MetaInfo() { Id = 221u, Serializer = Brivabex.Protocol.Messages.SaveBattleLayout_Serializer.Instance };
            Brivabex.Protocol.Messages.ProtocolMessages.Serializers.RegisterSerializer(221u, Brivabex.Protocol.Messages.SaveBattleLayout_Serializer.Instance);
            Brivabex.Protocol.Messages.UpdateWorldRanking.s_metaInfo = new Dvm.Message.MetaInfo() { Id = 223u, Serializer = Brivabex.Protocol.Messages.UpdateWorldRanking_Serializer.Instance };
            Brivabex.Protocol.Messages.ProtocolMessages.Serializers.RegisterSerializer(223u, Brivabex.Protocol.Messages.UpdateWorldRanking_Serializer.Instance);
            Brivabex.Protocol.Messages.QueryUserSnapshot.s_metaInfo = new Dvm.Message.MetaInfo() { Id = 203u, Serializer = Brivabex.Protocol.Messages.QueryUserSnapshot_Serializer.Instance };
            Brivabex.Protocol.Messages.ProtocolMessages.Serializers.RegisterSerializer(203u, Brivabex.Protocol.Messages.QueryUserSnapshot_Serializer.Instance);
            Brivabex.Protocol.Messages.QueryUserSequence.s_metaInfo = new Dvm.Message.MetaInfo() { Id = 217u, Serializer = Brivabex.Protocol.Messages.QueryUserSequence_Serializer.Instance };
            Brivabex.Protocol.Messages.ProtocolMessages.Serializers.RegisterSerializer(217u, Brivabex.Protocol.Messages.QueryUserSequence_Serializer.Instance);
            Brivabex.Protocol.Messages.QueryUserSequenceAck.s_metaInfo = new Dvm.Message.MetaInfo() { Id = 218u, Serializer = Brivabex.Protocol.Messages.QueryUserSequenceAck_Serializer.Instance };
            Brivabex.Protocol.Messages.ProtocolMessages.Serializers.RegisterSerializer(218u, Brivabex.Protocol.Messages.QueryUserSequenceAck_Serializer.Instance);
            Brivabex.Protocol.Messages.QueryPlayerSettings.s_metaInfo = new Dvm.Message.MetaInfo() { Id = 215u, Serializer = Brivabex.Protocol.Messages.QueryPlayerSettings_Serializer.Instance };
            Brivabex.Protocol.Messages.ProtocolMessages.Serializers.RegisterSerializer(215u, Brivabex.Protocol.Messages.QueryPlayerSettings_Serializer.Instance);
            // The EventSourcing Event and Snapshot types take 11 and 12, the only ids between 3
            // and 21. They are the first types outside Brivabex.Protocol.Messages to be registered
            // in this block.
            Brivabex.Protocol.EventSourcing.Event.s_metaInfo = new Dvm.Message.MetaInfo() { Id = 11u, Serializer = Brivabex.Protocol.EventSourcing.Event_Serializer.Instance };
            Brivabex.Protocol.Messages.ProtocolMessages.Serializers.RegisterSerializer(11u, Brivabex.Protocol.EventSourcing.Event_Serializer.Instance);
            Brivabex.Protocol.EventSourcing.Snapshot.s_metaInfo = new Dvm.Message.MetaInfo() { Id = 12u, Serializer = Brivabex.Protocol.EventSourcing.Snapshot_Serializer.Instance };
            Brivabex.Protocol.Messages.ProtocolMessages.Serializers.RegisterSerializer(12u, Brivabex.Protocol.EventSourcing.Snapshot_Serializer.Instance);
            // CommandFrame, FullSyncFrame and DeltaSyncFrame take 21, 22 and 23 in order. These
            // are the first Battle ids. Each Battle type here reuses the same serializer instance
            // it was bound to above.
            Brivabex.Protocol.Battle.CommandFrame.s_metaInfo = new Dvm.Message.MetaInfo() { Id = 21u, Serializer = Brivabex.Protocol.Battle.CommandFrame_Serializer.Instance };
            Brivabex.Protocol.Messages.ProtocolMessages.Serializers.RegisterSerializer(21u, Brivabex.Protocol.Battle.CommandFrame_Serializer.Instance);
            Brivabex.Protocol.Battle.FullSyncFrame.s_metaInfo = new Dvm.Message.MetaInfo() { Id = 22u, Serializer = Brivabex.Protocol.Battle.FullSyncFrame_Serializer.Instance };
            Brivabex.Protocol.Messages.ProtocolMessages.Serializers.RegisterSerializer(22u, Brivabex.Protocol.Battle.FullSyncFrame_Serializer.Instance);
            Brivabex.Protocol.Battle.DeltaSyncFrame.s_metaInfo = new Dvm.Message.MetaInfo() { Id = 23u, Serializer = Brivabex.Protocol.Battle.DeltaSyncFrame_Serializer.Instance };
            Brivabex.Protocol.Messages.ProtocolMessages.Serializers.RegisterSerializer(23u, Brivabex.Protocol.Battle.DeltaSyncFrame_Serializer.Instance);
            // LoginBattleUser (24) and LoginDevBattleUser (26) take the even ids, leaving 25 and
            // 27 for their Ack types. Those two are the final pair of registrations in the method.
            Brivabex.Protocol.Battle.LoginBattleUser.s_metaInfo = new Dvm.Message.MetaInfo() { Id = 24u, Serializer = Brivabex.Protocol.Battle.LoginBattleUser_Serializer.Instance };
            Brivabex.Protocol.Messages.ProtocolMessages.Serializers.RegisterSerializer(24u, Brivabex.Protocol.Battle.LoginBattleUser_Serializer.Instance);
            Brivabex.Protocol.Battle.LoginDevBattleUser.s_metaInfo = new Dvm.Message.MetaInfo() { Id = 26u, Serializer = Brivabex.Protocol.Battle.LoginDevBattleUser_Serializer.Instance };
            Brivabex.Protocol.Messages.ProtocolMessages.Serializers.RegisterSerializer(26u, Brivabex.Protocol.Battle.LoginDevBattleUser_Serializer.Instance);
            // Heartbeat (28) and HeartbeatAck (29) close the Battle run, and nothing else lies
            // between 29 and 51.
            Brivabex.Protocol.Battle.Heartbeat.s_metaInfo = new Dvm.Message.MetaInfo() { Id = 28u, Serializer = Brivabex.Protocol.Battle.Heartbeat_Serializer.Instance };
            Brivabex.Protocol.Messages.ProtocolMessages.Serializers.RegisterSerializer(28u, Brivabex.Protocol.Battle.Heartbeat_Serializer.Instance);
            Brivabex.Protocol.Battle.HeartbeatAck.s_metaInfo = new Dvm.Message.MetaInfo() { Id = 29u, Serializer = Brivabex.Protocol.Battle.HeartbeatAck_Serializer.Instance };
            Brivabex.Protocol.Messages.ProtocolMessages.Serializers.RegisterSerializer(29u, Brivabex.Protocol.Battle.HeartbeatAck_Serializer.Instance);
            // CurrencyIncreasedEvent (207) and CurrencyDecreasedEvent (208) come from
            // Brivabex.Protocol.Utils but take ids in the middle of the Messages 200 run. They
            // fill the gap between PlayerNameChangedEvent's 206 and ApplyQuickBattle's 209.
            Brivabex.Protocol.Utils.CurrencyIncreasedEvent.s_metaInfo = new Dvm.Message.MetaInfo() { Id = 207u, Serializer = Brivabex.Protocol.Utils.CurrencyIncreasedEvent_Serializer.Instance };
            Brivabex.Protocol.Messages.ProtocolMessages.Serializers.RegisterSerializer(207u, Brivabex.Protocol.Utils.CurrencyIncreasedEvent_Serializer.Instance);
            Brivabex.Protocol.Utils.CurrencyDecreasedEvent.s_metaInfo = new Dvm.Message.MetaInfo() { Id = 208u, Serializer = Brivabex.Protocol.Utils.CurrencyDecreasedEvent_Serializer.Instance };
            Brivabex.Protocol.Messages.ProtocolMessages.Serializers.RegisterSerializer(208u, Brivabex.Protocol.Utils.CurrencyDecreasedEvent_Serializer.Instance);
            // ValidateUser takes 101 here, well after 102 to 104 were set at the top of the block.
            // It completes that run.
            Brivabex.Protocol.Messages.ValidateUser.s_metaInfo = new Dvm.Message.MetaInfo() { Id = 101u, Serializer = Brivabex.Protocol.Messages.ValidateUser_Serializer.Instance };
            Brivabex.Protocol.Messages.ProtocolMessages.Serializers.RegisterSerializer(101u, Brivabex.Protocol.Messages.ValidateUser_Serializer.Instance);
            // RequestMessage (2) and ResponseMessage (3) sit next to ProtocolMessage's 1 in value
            // but not in position. After this pair, the run 1 to 3 is complete.
            Brivabex.Protocol.Messages.RequestMessage.s_metaInfo = new Dvm.Message.MetaInfo() { Id = 2u, Serializer = Brivabex.Protocol.Messages.RequestMessage_Serializer.Instance };
            Brivabex.Protocol.Messages.ProtocolMessages.Serializers.RegisterSerializer(2u, Brivabex.Protocol.Messages.RequestMessage_Serializer.Instance);
            Brivabex.Protocol.Messages.ResponseMessage.s_metaInfo = new Dvm.Message.MetaInfo() { Id = 3u, Serializer = Brivabex.Protocol.Messages.ResponseMessage_Serializer.Instance };
            Brivabex.Protocol.Messages.ProtocolMessages.Serializers.RegisterSerializer(3u, Brivabex.Protocol.Messages.ResponseMessage_Serializer.Instance);
            Brivabex.Protocol.Messages.LoginUser.s_metaInfo = new Dvm.Message.MetaInfo() { Id = 51u, Serializer = Brivabex.Protocol.Messages.LoginUser_Serializer.Instance };
            Brivabex.Protocol.Messages.ProtocolMessages.Serializers.RegisterSerializer(51u, Brivabex.Protocol.Messages.LoginUser_Serializer.Instance);
            // LobbySnapshot takes 301, the lowest id in the 300s. The QuickBattle events that
            // follow take 303, 304, 305, 307 and 309, which leaves only 310, 311 and 315 in that
            // run still to be set.
            Brivabex.Protocol.Messages.LobbySnapshot.s_metaInfo = new Dvm.Message.MetaInfo() { Id = 301u, Serializer = Brivabex.Protocol.Messages.LobbySnapshot_Serializer.Instance };
            Brivabex.Protocol.Messages.ProtocolMessages.Serializers.RegisterSerializer(301u, Brivabex.Protocol.Messages.LobbySnapshot_Serializer.Instance);
            Brivabex.Protocol.Messages.QuickBattleApplicationCreatedEvent.s_metaInfo = new Dvm.Message.MetaInfo() { Id = 303u, Serializer = Brivabex.Protocol.Messages.QuickBattleApplicationCreatedEvent_Serializer.Instance };
            Brivabex.Protocol.Messages.ProtocolMessages.Serializers.RegisterSerializer(303u, Brivabex.Protocol.Messages.QuickBattleApplicationCreatedEvent_Serializer.Instance);
            Brivabex.Protocol.Messages.QuickBattleApplicationRemovedEvent.s_metaInfo = new Dvm.Message.MetaInfo() { Id = 304u, Serializer = Brivabex.Protocol.Messages.QuickBattleApplicationRemovedEvent_Serializer.Instance };
            Brivabex.Protocol.Messages.ProtocolMessages.Serializers.RegisterSerializer(304u, Brivabex.Protocol.Messages.QuickBattleApplicationRemovedEvent_Serializer.Instance);
            Brivabex.Protocol.Messages.QuickBattleRoomCreatedEvent.s_metaInfo = new Dvm.Message.MetaInfo() { Id = 305u, Serializer = Brivabex.Protocol.Messages.QuickBattleRoomCreatedEvent_Serializer.Instance };
            Brivabex.Protocol.Messages.ProtocolMessages.Serializers.RegisterSerializer(305u, Brivabex.Protocol.Messages.QuickBattleRoomCreatedEvent_Serializer.Instance);
            Brivabex.Protocol.Messages.QuickBattleApplicationRenewaledEvent.s_metaInfo = new Dvm.Message.MetaInfo() { Id = 307u, Serializer = Brivabex.Protocol.Messages.QuickBattleApplicationRenewaledEvent_Serializer.Instance };
            Brivabex.Protocol.Messages.ProtocolMessages.Serializers.RegisterSerializer(307u, Brivabex.Protocol.Messages.QuickBattleApplicationRenewaledEvent_Serializer.Instance);
            Brivabex.Protocol.Messages.QuickBattleRoomStartedEvent.s_metaInfo = new Dvm.Message.MetaInfo() { Id = 309u, Serializer = Brivabex.Protocol.Messages.QuickBattleRoomStartedEvent_Serializer.Instance };
            Brivabex.Protocol.Messages.ProtocolMessages.Serializers.RegisterSerializer(309u, Brivabex.Protocol.Messages.QuickBattleRoomStartedEvent_Serializer.Instance);
            // The events from PlayerNameChangedEvent (206) to WorldRankingUpdatedEvent (224) fill
            // 206, 210, 211, 213, 222 and 224. With these, the only 200-run ids still open are
            // 201, 204, 216 and 220.
            Brivabex.Protocol.Messages.PlayerNameChangedEvent.s_metaInfo = new Dvm.Message.MetaInfo() { Id = 206u, Serializer = Brivabex.Protocol.Messages.PlayerNameChangedEvent_Serializer.Instance };
            Brivabex.Protocol.Messages.ProtocolMessages.Serializers.RegisterSerializer(206u, Brivabex.Protocol.Messages.PlayerNameChangedEvent_Serializer.Instance);
            Brivabex.Protocol.Messages.QuickBattleAppliedEvent.s_metaInfo = new Dvm.Message.MetaInfo() { Id = 210u, Serializer = Brivabex.Protocol.Messages.QuickBattleAppliedEvent_Serializer.Instance };
            Brivabex.Protocol.Messages.ProtocolMessages.Serializers.RegisterSerializer(210u, Brivabex.Protocol.Messages.QuickBattleAppliedEvent_Serializer.Instance);
            Brivabex.Protocol.Messages.QuickBattleAbortedEvent.s_metaInfo = new Dvm.Message.MetaInfo() { Id = 211u, Serializer = Brivabex.Protocol.Messages.QuickBattleAbortedEvent_Serializer.Instance };
            Brivabex.Protocol.Messages.ProtocolMessages.Serializers.RegisterSerializer(211u, Brivabex.Protocol.Messages.QuickBattleAbortedEvent_Serializer.Instance);
            Brivabex.Protocol.Messages.QuickBattleStartedEvent.s_metaInfo = new Dvm.Message.MetaInfo() { Id = 213u, Serializer = Brivabex.Protocol.Messages.QuickBattleStartedEvent_Serializer.Instance };
            Brivabex.Protocol.Messages.ProtocolMessages.Serializers.RegisterSerializer(213u, Brivabex.Protocol.Messages.QuickBattleStartedEvent_Serializer.Instance);
            Brivabex.Protocol.Messages.BattleLayoutSavedEvent.s_metaInfo = new Dvm.Message.MetaInfo() { Id = 222u, Serializer = Brivabex.Protocol.Messages.BattleLayoutSavedEvent_Serializer.Instance };
            Brivabex.Protocol.Messages.ProtocolMessages.Serializers.RegisterSerializer(222u, Brivabex.Protocol.Messages.BattleLayoutSavedEvent_Serializer.Instance);
            Brivabex.Protocol.Messages.WorldRankingUpdatedEvent.s_metaInfo = new Dvm.Message.MetaInfo() { Id = 224u, Serializer = Brivabex.Protocol.Messages.WorldRankingUpdatedEvent_Serializer.Instance };
            Brivabex.Protocol.Messages.ProtocolMessages.Serializers.RegisterSerializer(224u, Brivabex.Protocol.Messages.WorldRankingUpdatedEvent_Serializer.Instance);
            // CompleteQuickBattleRoom (310), QuickBattleRoomCompletedEvent (311) and
            // QueryQuickBattleResultAck (315) complete the 300 run. QuickBattleCompletedEvent then
            // takes 220, one of the last open 200-run ids.
            Brivabex.Protocol.Messages.CompleteQuickBattleRoom.s_metaInfo = new Dvm.Message.MetaInfo() { Id = 310u, Serializer = Brivabex.Protocol.Messages.CompleteQuickBattleRoom_Serializer.Instance };
            Brivabex.Protocol.Messages.ProtocolMessages.Serializers.RegisterSerializer(310u, Brivabex.Protocol.Messages.CompleteQuickBattleRoom_Serializer.Instance);
            Brivabex.Protocol.Messages.QuickBattleRoomCompletedEvent.s_metaInfo = new Dvm.Message.MetaInfo() { Id = 311u, Serializer = Brivabex.Protocol.Messages.QuickBattleRoomCompletedEvent_Serializer.Instance };
            Brivabex.Protocol.Messages.ProtocolMessages.Serializers.RegisterSerializer(311u, Brivabex.Protocol.Messages.QuickBattleRoomCompletedEvent_Serializer.Instance);
            Brivabex.Protocol.Messages.QueryQuickBattleResultAck.s_metaInfo = new Dvm.Message.MetaInfo() { Id = 315u, Serializer = Brivabex.Protocol.Messages.QueryQuickBattleResultAck_Serializer.Instance };
            Brivabex.Protocol.Messages.ProtocolMessages.Serializers.RegisterSerializer(315u, Brivabex.Protocol.Messages.QueryQuickBattleResultAck_Serializer.Instance);
            Brivabex.Protocol.Messages.QuickBattleCompletedEvent.s_metaInfo = new Dvm.Message.MetaInfo() { Id = 220u, Serializer = Brivabex.Protocol.Messages.QuickBattleCompletedEvent_Serializer.Instance };
            Brivabex.Protocol.Messages.ProtocolMessages.Serializers.RegisterSerializer(220u, Brivabex.Protocol.Messages.QuickBattleCompletedEvent_Serializer.Instance);
            // UserSnapshot (201) and QueryPlayerSettingsAck (216) fill two more of the open
            // 200-run ids. After QueryUserSnapshotAck takes 204 below, every id from 201 to 224 is
            // in use.
            Brivabex.Protocol.Messages.UserSnapshot.s_metaInfo = new Dvm.Message.MetaInfo() { Id = 201u, Serializer = Brivabex.Protocol.Messages.UserSnapshot_Serializer.Instance };
            Brivabex.Protocol.Messages.ProtocolMessages.Serializers.RegisterSerializer(201u, Brivabex.Protocol.Messages.UserSnapshot_Serializer.Instance);
            Brivabex.Protocol.Messages.QueryPlayerSettingsAck.s_metaInfo = new Dvm.Message.MetaInfo() { Id = 216u, Serializer = Brivabex.Protocol.Messages.QueryPlayerSettingsAck_Serializer.Instance };
            Brivabex.Protocol.Messages.ProtocolMessages.Serializers.RegisterSerializer(216u, Brivabex.Protocol.Messages.QueryPlayerSettingsAck_Serializer.Instance);
            // LoginUserAck takes 52, completing 51 to 54. CreateBattleRoom then takes 401 and
            // QueryUserSnapshotAck takes 204. That leaves only the Battle ids 25 and 27
            // unassigned.
            Brivabex.Protocol.Messages.LoginUserAck.s_metaInfo = new Dvm.Message.MetaInfo() { Id = 52u, Serializer = Brivabex.Protocol.Messages.LoginUserAck_Serializer.Instance };
            Brivabex.Protocol.Messages.ProtocolMessages.Serializers.RegisterSerializer(52u, Brivabex.Protocol.Messages.LoginUserAck_Serializer.Instance);
            Brivabex.Protocol.Messages.CreateBattleRoom.s_metaInfo = new Dvm.Message.MetaInfo() { Id = 401u, Serializer = Brivabex.Protocol.Messages.CreateBattleRoom_Serializer.Instance };
            Brivabex.Protocol.Messages.ProtocolMessages.Serializers.RegisterSerializer(401u, Brivabex.Protocol.Messages.CreateBattleRoom_Serializer.Instance);
            Brivabex.Protocol.Messages.QueryUserSnapshotAck.s_metaInfo = new Dvm.Message.MetaInfo() { Id = 204u, Serializer = Brivabex.Protocol.Messages.QueryUserSnapshotAck_Serializer.Instance };
            Brivabex.Protocol.Messages.ProtocolMessages.Serializers.RegisterSerializer(204u, Brivabex.Protocol.Messages.QueryUserSnapshotAck_Serializer.Instance);
            // LoginBattleUserAck (25) is set here. LoginDevBattleUserAck (27) follows as the final
            // registration. After it, all 67 message types have both an s_metaInfo and a registry
            // entry, and every id run listed above is full.
            Brivabex.Protocol.Battle.LoginBattleUserAck.s_metaInfo = new Dvm.Message.MetaInfo() { Id = 25u, Serializer = Brivabex.Protocol.Battle.LoginBattleUserAck_Serializer.Instance };
            Brivabex.Protocol.Messages.ProtocolMessages.Serializers.RegisterSerializer(25u, Brivabex.Protocol.Battle.LoginBattleUserAck_Serializer.Instance);
            Brivabex.Protocol.Battle.LoginDevBattleUserAck.s_metaInfo = new Dvm.Message.MetaInfo() { Id = 27u, Serializer = Brivabex.Protocol.Battle.LoginDevBattleUserAck_Serializer.Instance };
            Brivabex.Protocol.Messages.ProtocolMessages.Serializers.RegisterSerializer(27u, Brivabex.Protocol.Battle.LoginDevBattleUserAck_Serializer.Instance);
        }
    }
}
