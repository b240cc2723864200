namespace chat
{
  /// <summary>
  /// The command of a CSChatInfo. ReqChatBegin, the default, opens the chat session.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"ChatCmdID")]
  public enum ChatCmdID
  {
    [global::ProtoBuf.ProtoEnum(Name=@"ReqChatBegin")]
    ReqChatBegin = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"ReqChatHeart")]
    ReqChatHeart = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"ReqTranslator")]
    ReqTranslator = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"RspTranslator")]
    RspTranslator = 4
  }
}
