namespace data
{
  /// <summary>
  /// The kind of a timed progress (ProgressInfo.type). (int)type is also the pushmessage_type
  /// key of the local-notification config (998 and 999 are taken there by reward and buff).
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"ProgressType")]
  public enum ProgressType
  {
    [global::ProtoBuf.ProtoEnum(Name=@"DayMissionProgress")]
    DayMissionProgress = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"BuildProgress")]
    BuildProgress = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"ReseacheProgress")]
    ReseacheProgress = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"TraningProgrss")]
    TraningProgrss = 4,
    [global::ProtoBuf.ProtoEnum(Name=@"RepairProgrss")]
    RepairProgrss = 5,
    [global::ProtoBuf.ProtoEnum(Name=@"DefenceRepairProgress")]
    DefenceRepairProgress = 6,
    [global::ProtoBuf.ProtoEnum(Name=@"UnionMissionProgress")]
    UnionMissionProgress = 7,
    [global::ProtoBuf.ProtoEnum(Name=@"VipMissionProgress")]
    VipMissionProgress = 8,
    [global::ProtoBuf.ProtoEnum(Name=@"ArmyProgress")]
    ArmyProgress = 9,
    [global::ProtoBuf.ProtoEnum(Name=@"ForgingProgress")]
    ForgingProgress = 10,
    [global::ProtoBuf.ProtoEnum(Name=@"DefenceProgrss")]
    DefenceProgrss = 11,
    [global::ProtoBuf.ProtoEnum(Name=@"BuildingSuperWeapon")]
    BuildingSuperWeapon = 12
  }
}
