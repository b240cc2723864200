/*
 * Lists the seven award kinds, numbered 1 to 7 with no zero member, so an int left at its default
 * of 0 matches none of them; the ProtoEnum names give each value's schema name.
 */
namespace data
{
  /// <summary>
  /// The kind of an award (AwardInfo.type).
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"AwardType")]
  public enum AwardType
  {
    [global::ProtoBuf.ProtoEnum(Name=@"AWARD_ITEM")]
    AWARD_ITEM = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"AWARD_ARTICLE")]
    AWARD_ARTICLE = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"AWARD_COREPARTS")]
    AWARD_COREPARTS = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"AWARD_PARTS")]
    AWARD_PARTS = 4,
    [global::ProtoBuf.ProtoEnum(Name=@"AWARD_MATERIAL")]
    AWARD_MATERIAL = 5,
    [global::ProtoBuf.ProtoEnum(Name=@"AWARD_GEM")]
    AWARD_GEM = 6,
    [global::ProtoBuf.ProtoEnum(Name=@"AWARD_SOURCE_RECOVER")]
    AWARD_SOURCE_RECOVER = 7
  }
}
