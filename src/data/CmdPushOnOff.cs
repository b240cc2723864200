/*
 * Protobuf-net contracts for a push on/off command: the request carries an integer flag in field 1
 * and a string parameter in field 2, and the response carries only the flag in field 1. Each class
 * keeps an extension object so that fields unknown to the contract survive a round trip.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace data
{
  [Serializable, ProtoContract(Name = @"CmdReqPushOnOff")]
  public class CmdReqPushOnOff : IExtensible
  {
    private int _push_flag;
    /// <summary>
    /// The field is not required and defaults to 0, so a zero flag is not written and reads back
    /// the same as an absent one.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name = @"push_flag", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int push_flag
    {
      get { return this._push_flag; }
      set { this._push_flag = value; }
    }
    
    /// <summary>
    /// Starts empty rather than null, matching its DefaultValue, so an unset param is left out when
    /// serialized.
    /// </summary>
    private string _param = @"";
    [DefaultValue(@"")]
    [ProtoMember(2, IsRequired = false, Name = @"param", DataFormat = DataFormat.Default)]
    public string param
    {
      get { return this._param; }
      set { this._param = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }

  [Serializable, ProtoContract(Name = @"CmdRspPushOnOff")]
  public class CmdRspPushOnOff : IExtensible
  {
    private int _push_flag;
    [ProtoMember(1, IsRequired = false, Name = @"push_flag", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int push_flag
    {
      get { return this._push_flag; }
      set { this._push_flag = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
