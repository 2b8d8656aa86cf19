namespace Brivabex.Protocol.Battle
{
  /// <summary>
  /// 存活状态
  /// </summary>
  [ProtoSharp.ProtoMessage]
  public class AliveSnapshot : ComponentSnapshot.IArgs
  {
  }

  /// <summary>
  /// 死亡状态
  /// </summary>
  [ProtoSharp.ProtoMessage]
  public class DeadSnapshot : ComponentSnapshot.IArgs
  {
    /// <summary>
    /// 重生剩余时间
    /// </summary>
    [ProtoSharp.ProtoField(1)]
    public uint RespawnTime;
  }

  /// <summary>
  /// 死亡事件
  /// </summary>
  [ProtoSharp.ProtoMessage]
  public class DiedEvent : Event.IArgs
  {
    /// <summary>
    /// 死亡原因
    /// </summary>
    public enum DeathReason
    {
      /// <summary>
      /// 遭遇攻击
      /// </summary>
      Attack,

      /// <summary>
      /// 时间炸弹
      /// </summary>
      TimeBomb,

      /// <summary>
      /// 隧道
      /// </summary>
      Tunnel
    }
    

    /// <summary>
    /// 重生剩余时间
    /// </summary>
    [ProtoSharp.ProtoField(1)]
    public uint RespawnTime;

    /// <summary>
    /// 杀手实体编号
    /// </summary>
    [ProtoSharp.ProtoField(2, Rule = ProtoSharp.ProtoFieldRule.Optional)]
    public uint? KillerEntityId;

    /// <summary>
    /// 死亡原因
    /// </summary>
    [ProtoSharp.ProtoField(3)]
    public DeathReason Reason;
  }

  /// <summary>
  /// 重生事件
  /// </summary>
  [ProtoSharp.ProtoMessage]
  public class RespawnedEvent : Event.IArgs
  {
    /// <summary>
    /// 复苏者实体编号
    /// </summary>
    [ProtoSharp.ProtoField(1)]
    public uint SpawnerEntityId;
  }
}
