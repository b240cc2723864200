/*
 * Declares one empty protobuf-net contract per message name, each named exactly as its class. Each
 * keeps its only state in a private extensionObject field reached through an explicit
 * IExtensible.GetExtensionObject. Since no ProtoMember exists, the library treats every incoming
 * field as unknown. It calls GetExtensionObject(true) to get or create the buffer while decoding,
 * and GetExtensionObject(false) while encoding, writing back whatever the buffer holds. Each
 * instance owns its own buffer, so messages never share fields.
 */
namespace data
{
  // The envelope messages: each is the type of a slot of CsInfo, CsExtInfo or CsExtInfo1 whose
  // fields the client never reads or writes (it only names the slot), so they carry no fields.
  // A message received with fields keeps them in its extension object and re-encodes them
  // unchanged. Give a message its own file, with its fields, once code uses them.

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqMove")]
  public partial class CmdReqMove : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Starts null. It stays null for a CmdReqMove built with new and never filled, and encoding
    /// such an instance writes zero bytes.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface member, so it is reachable only through an IExtensible reference. The
    /// field is passed by ref so the library helper can store a newly created buffer in it.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspMove")]
  public partial class CmdRspMove : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Holds every field a decoded CmdRspMove carried, since no field number is mapped. The same
    /// bytes decoded as CmdReqMove would hold the same content.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqSpeed")]
  public partial class CmdReqSpeed : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The first field read while decoding a CmdReqSpeed makes the library call
    /// GetExtensionObject(true), which creates this store. Later fields reuse it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspSpeed")]
  public partial class CmdRspSpeed : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// When encoding, the library calls GetExtensionObject(false). A null here means CmdRspSpeed
    /// writes nothing, and no store is created just to encode.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspArmyInfo")]
  public partial class CmdRspArmyInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// No constructor is declared, so C# supplies a public parameterless one. protobuf-net uses it
    /// to create CmdRspArmyInfo instances while decoding.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqBack")]
  public partial class CmdReqBack : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Fields are kept as raw bytes in arrival order and written back in that order, so a
    /// CmdReqBack round trip reproduces its input fields.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspArmyReturn")]
  public partial class CmdRspArmyReturn : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Two fields with the same number are both kept as separate entries in this buffer. Nothing
    /// merges repeats for CmdRspArmyReturn.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqBigMap")]
  public partial class CmdReqBigMap : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Extensible.GetValue and Extensible.AppendValue can read or add a CmdReqBigMap field by
    /// number through this store, without declaring a member.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspBigMap")]
  public partial class CmdRspBigMap : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Pairs by name with CmdReqBigMap, but the wire carries no type name. The type the caller asks
    /// for decides which class receives the bytes.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspFight")]
  public partial class CmdRspFight : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Assigning a CmdRspFight to another variable shares this store. Serializer.DeepClone encodes
    /// and decodes, giving a copy with its own buffer.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspCityChange")]
  public partial class CmdRspCityChange : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Serializable marks CmdRspCityChange for .NET runtime serialization only. Protobuf encoding
    /// ignores that attribute and goes by ProtoContract.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqBuyItem")]
  public partial class CmdReqBuyItem : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The contract Name equals the class name. protobuf-net uses it when generating a .proto
    /// schema, never on the wire.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspBuyItem")]
  public partial class CmdRspBuyItem : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Per-instance state: each CmdRspBuyItem owns its buffer, so fields decoded into one response
    /// never show up in another.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqBuildCancel")]
  public partial class CmdReqBuildCancel : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// An empty CmdReqBuildCancel encodes to zero bytes, and zero bytes decode back to an instance
    /// whose store is still null.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// With createIfMissing true and a store already present, this returns that same store and
    /// creates nothing new.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspBuildCancel")]
  public partial class CmdRspBuildCancel : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Once created, this store is never set back to null by the class, so a CmdRspBuildCancel that
    /// has held fields keeps a non-null store.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqBuildMove")]
  public partial class CmdReqBuildMove : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Private, so other types cannot reach it directly. Everything goes through the IExtensible
    /// method below.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspBuildMove")]
  public partial class CmdRspBuildMove : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Nothing in CmdRspBuildMove reads this store. Its fields reach application code only through
    /// IExtensible or the Extensible helpers.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqGetBuildingList")]
  public partial class CmdReqGetBuildingList : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Since no member is declared, decoding a CmdReqGetBuildingList cannot fail on an unexpected
    /// field number. Every well-formed field lands in this buffer.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspGetBuildingList")]
  public partial class CmdRspGetBuildingList : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Not marked NonSerialized, so .NET runtime serialization of a CmdRspGetBuildingList includes
    /// this field along with the rest of the object.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqSoldierDismiss")]
  public partial class CmdReqSoldierDismiss : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Null until a field arrives. A CmdReqSoldierDismiss decoded from an empty payload therefore
    /// reports no extension data when asked without creation.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspSoldierDismiss")]
  public partial class CmdRspSoldierDismiss : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Shares its empty shape with CmdReqSoldierDismiss. Bytes from either decode into the other
    /// unchanged, because neither maps a field.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqArmy")]
  public partial class CmdReqArmy : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Filled lazily by the first unknown field during decoding. A CmdReqArmy built in code has no
    /// store until something asks with createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Delegates entirely to Extensible.GetExtensionObject. This class adds no checks and no
    /// locking around the lazy creation.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspArmy")]
  public partial class CmdRspArmy : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Re-encoding a decoded CmdRspArmy writes back the stored bytes as received, so the encoded
    /// size matches the fields that were read.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqHurtDismiss")]
  public partial class CmdReqHurtDismiss : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Extensible.AppendValue can add a numbered field to CmdReqHurtDismiss here. The next encode
    /// then writes it after any fields already stored.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspHurtDismiss")]
  public partial class CmdRspHurtDismiss : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Holds whatever CmdRspHurtDismiss carried. Nothing validates field numbers or wire types
    /// beyond what the decoder needs to skip them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqHipital")]
  public partial class CmdReqHipital : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Starts null. A CmdReqHipital created with new and encoded at once produces an empty payload.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqReseach")]
  public partial class CmdReqReseach : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The default parameterless constructor leaves this null, so creating a CmdReqReseach
    /// allocates no buffer.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspReseach")]
  public partial class CmdRspReseach : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// CmdRspReseach and CmdReqReseach have the same empty shape. Only the caller's choice of type
    /// tells their payloads apart.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqReseachInfo")]
  public partial class CmdReqReseachInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Each CmdReqReseachInfo instance owns this buffer alone. Decoding a second message into a new
    /// instance starts from null again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspReseachInfo")]
  public partial class CmdRspReseachInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Fields are kept in arrival order, so CmdRspReseachInfo re-encodes them in the order they
    /// were read.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqGetHeroHistory")]
  public partial class CmdReqGetHeroHistory : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// With no ProtoMember on CmdReqGetHeroHistory, every field number counts as unknown and is
    /// stored here.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspGetHeroHistory")]
  public partial class CmdRspGetHeroHistory : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Copying a CmdRspGetHeroHistory reference shares this buffer. Serializer.DeepClone gives an
    /// independent buffer.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqGetAward")]
  public partial class CmdReqGetAward : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Serializable affects only .NET runtime serialization of CmdReqGetAward. The protobuf wire
    /// form comes from the ProtoContract alone.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspGetAward")]
  public partial class CmdRspGetAward : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Extensible.GetValue can pull a numbered field out of a CmdRspGetAward through this store
    /// without a declared property.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqMission")]
  public partial class CmdReqMission : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// An empty CmdReqMission encodes to zero bytes. Encoding asks with createIfMissing false, so
    /// no buffer is created for that.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspMission")]
  public partial class CmdRspMission : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Stays null until decoding meets a field or code asks with createIfMissing true. Until then
    /// CmdRspMission holds no extension data.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqDefenceDismiss")]
  public partial class CmdReqDefenceDismiss : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Private and per instance. Two CmdReqDefenceDismiss objects never see each other's stored
    /// fields.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspDefenceDismiss")]
  public partial class CmdRspDefenceDismiss : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Mirrors CmdReqDefenceDismiss: the same payload bytes decode into either type with identical
    /// stored content.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqChangeCityName")]
  public partial class CmdReqChangeCityName : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// CmdReqChangeCityName has no counterpart with its name in this file. It still decodes any
    /// well-formed payload into this buffer.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqCreateUnion")]
  public partial class CmdReqCreateUnion : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The compiler-supplied parameterless constructor is what protobuf-net calls to build a
    /// CmdReqCreateUnion while decoding.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqRefuseInvite")]
  public partial class CmdReqRefuseInvite : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Repeated occurrences of one field number in a CmdReqRefuseInvite payload are each stored and
    /// each written back.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspNoticeRefuseInvite")]
  public partial class CmdRspNoticeRefuseInvite : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The contract Name CmdRspNoticeRefuseInvite appears only in generated schemas. Decoding picks
    /// the type from the caller, not from the bytes.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqRefuseJoin")]
  public partial class CmdReqRefuseJoin : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Null for a fresh CmdReqRefuseJoin. The first call with createIfMissing true creates the
    /// buffer and stores it here.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspNoticeRefuseJoin")]
  public partial class CmdRspNoticeRefuseJoin : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Nothing in CmdRspNoticeRefuseJoin reads this field. Its data is reachable only through the
    /// IExtensible interface or the Extensible helpers.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqCheckName")]
  public partial class CmdReqCheckName : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Encoding a CmdReqCheckName writes only what this buffer holds, so an instance with no stored
    /// fields sends an empty payload.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspCheckName")]
  public partial class CmdRspCheckName : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Same empty contract as CmdReqCheckName, so a payload decodes into either without error as
    /// long as it is well formed.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqQuitUnion")]
  public partial class CmdReqQuitUnion : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Starts null and is filled only by the library or by the Extensible helpers. CmdReqQuitUnion
    /// itself never writes to it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqCancelUnion")]
  public partial class CmdReqCancelUnion : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A CmdReqCancelUnion made with new and encoded immediately sends zero bytes.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqUnionArmyHelp")]
  public partial class CmdReqUnionArmyHelp : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Per-instance buffer. Reusing one CmdReqUnionArmyHelp for several decodes keeps adding to the
    /// same store rather than starting from null.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspUnionHelpArmyChange")]
  public partial class CmdRspUnionHelpArmyChange : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Stored raw, so CmdRspUnionHelpArmyChange re-encodes unknown nested messages byte for byte
    /// without interpreting them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqRefuseSpeak")]
  public partial class CmdReqRefuseSpeak : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Extensible.AppendValue on a CmdReqRefuseSpeak creates this buffer if needed and then adds
    /// the new field to it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspRefuseSpeak")]
  public partial class CmdRspRefuseSpeak : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The same bytes decode identically as CmdReqRefuseSpeak or CmdRspRefuseSpeak, since neither
    /// declares a field.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspNoticeUnionFight")]
  public partial class CmdRspNoticeUnionFight : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Lazily created. A CmdRspNoticeUnionFight that arrives with an empty payload keeps this null.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqUnionAttack")]
  public partial class CmdReqUnionAttack : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The only state of CmdReqUnionAttack. Equality and hashing are the object defaults, so two
    /// instances with equal bytes are still different objects.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqUnionFightCancel")]
  public partial class CmdReqUnionFightCancel : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Written back in arrival order when a CmdReqUnionFightCancel is encoded again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqUnionFightPosAdd")]
  public partial class CmdReqUnionFightPosAdd : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// No ProtoMember on CmdReqUnionFightPosAdd, so every field number, however large, goes into
    /// this store.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqUnionComplexInfo")]
  public partial class CmdReqUnionComplexInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Serializer.DeepClone on a CmdReqUnionComplexInfo copies this buffer by encoding and
    /// decoding. Plain assignment only copies the reference.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspUnionComplexInfo")]
  public partial class CmdRspUnionComplexInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Pairs with CmdReqUnionComplexInfo by name only. The payload does not identify which of the
    /// two it belongs to.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqMarkUnionItem")]
  public partial class CmdReqMarkUnionItem : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Null for a CmdReqMarkUnionItem until a field is decoded or a helper asks for the store with
    /// creation allowed.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqBuyUnionItem")]
  public partial class CmdReqBuyUnionItem : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A CmdReqBuyUnionItem with nothing stored encodes to an empty payload.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspUnionItemChange")]
  public partial class CmdRspUnionItemChange : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Each CmdRspUnionItemChange keeps its own fields. Nothing here is static or shared between
    /// instances.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqUpUnionItem")]
  public partial class CmdReqUpUnionItem : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Filled by the library during decoding through GetExtensionObject(true) on CmdReqUpUnionItem.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqGetUnionstoreHistory")]
  public partial class CmdReqGetUnionstoreHistory : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Extensible.GetValue reads a numbered field of CmdReqGetUnionstoreHistory from this buffer
    /// without declaring it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspGetUnionstoreHistory")]
  public partial class CmdRspGetUnionstoreHistory : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// CmdRspGetUnionstoreHistory and its request counterpart share one empty shape, so either
    /// accepts the other's bytes.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqGetUnionSpeak")]
  public partial class CmdReqGetUnionSpeak : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Not NonSerialized, so .NET runtime serialization of CmdReqGetUnionSpeak carries this field
    /// too.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspGetUnionSpeak")]
  public partial class CmdRspGetUnionSpeak : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Nested messages inside a CmdRspGetUnionSpeak payload stay as raw bytes here and are not
    /// decoded into objects.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqUnionSpeak")]
  public partial class CmdReqUnionSpeak : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Starts null. The encoder asks without creation, so encoding an unfilled CmdReqUnionSpeak
    /// allocates nothing.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspUnionSpeak")]
  public partial class CmdRspUnionSpeak : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The same payload decoded as CmdReqUnionSpeak would yield identical stored fields, since
    /// neither class maps a number.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqRankInfo")]
  public partial class CmdReqRankInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The compiler-supplied public parameterless constructor lets protobuf-net create
    /// CmdReqRankInfo during decoding.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspRankInfo")]
  public partial class CmdRspRankInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Raw fields of CmdRspRankInfo are written back in the order they were read.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqAgreeJoin")]
  public partial class CmdReqAgreeJoin : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Per instance and private. Another CmdReqAgreeJoin never shares this buffer.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspOutSourceArmyChange")]
  public partial class CmdRspOutSourceArmyChange : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Holds everything in a CmdRspOutSourceArmyChange payload. Reading any of it goes through the
    /// Extensible helpers.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspArmyInfoChange")]
  public partial class CmdRspArmyInfoChange : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Null until the first field of a CmdRspArmyInfoChange is decoded, then reused for every later
    /// field.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqSearchUser")]
  public partial class CmdReqSearchUser : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// With no stored fields, encoding a CmdReqSearchUser writes zero bytes.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspSearchUser")]
  public partial class CmdRspSearchUser : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Bytes meant for CmdReqSearchUser decode into CmdRspSearchUser just as well. The wire carries
    /// no type name to tell them apart.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqChangeUnionName")]
  public partial class CmdReqChangeUnionName : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Filled lazily, so a CmdReqChangeUnionName built in code carries nothing until a helper
    /// appends a field.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspChangeUnionName")]
  public partial class CmdRspChangeUnionName : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Repeated field numbers in a CmdRspChangeUnionName payload are all kept and all written back.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspNoticeChangeUnionName")]
  public partial class CmdRspNoticeChangeUnionName : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The contract Name CmdRspNoticeChangeUnionName matters for schema output only, not for the
    /// encoded bytes.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqChangeHeroName")]
  public partial class CmdReqChangeHeroName : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A fresh CmdReqChangeHeroName has a null store and encodes to an empty payload.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspNoticeHeroNameChange")]
  public partial class CmdRspNoticeHeroNameChange : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Not read anywhere in CmdRspNoticeHeroNameChange. Its contents pass through decode and encode
    /// untouched.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqEquit")]
  public partial class CmdReqEquit : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The library creates this buffer on the first unknown field of a CmdReqEquit and keeps adding
    /// to it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspEquit")]
  public partial class CmdRspEquit : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Shares its empty shape with CmdReqEquit, so a payload decodes into either type with the same
    /// stored fields.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspHeroCountChange")]
  public partial class CmdRspHeroCountChange : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Assignment shares this store between references to one CmdRspHeroCountChange. DeepClone
    /// gives an independent copy.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqHeroAttackBegin")]
  public partial class CmdReqHeroAttackBegin : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Per-instance buffer of CmdReqHeroAttackBegin, null until something is stored.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspHeroAttack")]
  public partial class CmdRspHeroAttack : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Raw fields are kept in arrival order and written back in that order when CmdRspHeroAttack is
    /// encoded.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqHeroSKillLearn")]
  public partial class CmdReqHeroSKillLearn : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Every field number in a CmdReqHeroSKillLearn payload is unknown to this class and so lands
    /// here.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspHeroSkillLearn")]
  public partial class CmdRspHeroSkillLearn : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Decodes the same payload content as CmdReqHeroSKillLearn would. Nothing checks which type
    /// the bytes were meant for.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqHeroReborn")]
  public partial class CmdReqHeroReborn : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Extensible.AppendValue can add a numbered field to a CmdReqHeroReborn, creating this store
    /// if it is still null.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspHeroReborn")]
  public partial class CmdRspHeroReborn : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Starts null. A CmdRspHeroReborn decoded from zero bytes keeps it null.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspSendMail")]
  public partial class CmdRspSendMail : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Holds any field a CmdRspSendMail payload carries. No field is mapped to a property.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspNoticeMailChange")]
  public partial class CmdRspNoticeMailChange : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Private to each CmdRspNoticeMailChange. Nothing static holds message data in this file.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspMarkMail")]
  public partial class CmdRspMarkMail : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// An unfilled CmdRspMarkMail encodes to an empty payload, because encoding asks without
    /// creation.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspGetCenterData")]
  public partial class CmdRspGetCenterData : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Nested messages in a CmdRspGetCenterData payload stay as raw bytes and are written back
    /// unchanged.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqGetBossUserData")]
  public partial class CmdReqGetBossUserData : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The compiler-supplied constructor leaves this null for every new CmdReqGetBossUserData.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspGetBossUserData")]
  public partial class CmdRspGetBossUserData : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Same empty shape as CmdReqGetBossUserData, so either type accepts the other's payload.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqAppointed")]
  public partial class CmdReqAppointed : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Extensible.GetValue can read a numbered field from a CmdReqAppointed through this store.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspNoticeAppointed")]
  public partial class CmdRspNoticeAppointed : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Filled lazily during decoding of a CmdRspNoticeAppointed and reused for every following
    /// field.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqSuperUse")]
  public partial class CmdReqSuperUse : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A CmdReqSuperUse built with new sends zero bytes when encoded.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspSuperUse")]
  public partial class CmdRspSuperUse : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Shares the empty contract shape of CmdReqSuperUse. The payload does not say which of the two
    /// it is.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspNoticeEneryCircleChange")]
  public partial class CmdRspNoticeEneryCircleChange : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Not read by CmdRspNoticeEneryCircleChange itself. It reaches code only through the
    /// IExtensible member below.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqSendUserComment")]
  public partial class CmdReqSendUserComment : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Per instance: decoding into a new CmdReqSendUserComment starts from a null store.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspSendUserComment")]
  public partial class CmdRspSendUserComment : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Kept in arrival order and written back the same way when CmdRspSendUserComment is
    /// re-encoded.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqGetUserComment")]
  public partial class CmdReqGetUserComment : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// All field numbers of a CmdReqGetUserComment payload are unknown here and go into this
    /// buffer.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspGetUserComment")]
  public partial class CmdRspGetUserComment : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Assigning a CmdRspGetUserComment shares this buffer. Serializer.DeepClone makes a separate
    /// one.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqDelUserComment")]
  public partial class CmdReqDelUserComment : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Null until the first decoded field or the first request with creation allowed on
    /// CmdReqDelUserComment.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspDelUserComment")]
  public partial class CmdRspDelUserComment : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Mirrors CmdReqDelUserComment: identical payloads yield identical stored content in either
    /// type.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqInsertGraveInfo")]
  public partial class CmdReqInsertGraveInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Repeated field numbers in a CmdReqInsertGraveInfo payload are each stored and each written
    /// back.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspInsertGraveInfo")]
  public partial class CmdRspInsertGraveInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Empty store means CmdRspInsertGraveInfo encodes to zero bytes.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqGetGraveInfo")]
  public partial class CmdReqGetGraveInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Extensible.AppendValue adds a numbered field to CmdReqGetGraveInfo here, creating the buffer
    /// on first use.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspGetGraveInfo")]
  public partial class CmdRspGetGraveInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Same empty shape as CmdReqGetGraveInfo. Only the caller's choice of type separates their
    /// payloads.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspRadarInfoChange")]
  public partial class CmdRspRadarInfoChange : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Holds the raw CmdRspRadarInfoChange payload fields. Nested messages are not decoded into
    /// objects.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqRadarDesc")]
  public partial class CmdReqRadarDesc : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A new CmdReqRadarDesc has no buffer. Encoding it without filling writes nothing.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspRadarDesc")]
  public partial class CmdRspRadarDesc : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Decodes exactly what CmdReqRadarDesc would from the same bytes, since neither maps any
    /// field.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspHeroEnergyChange")]
  public partial class CmdRspHeroEnergyChange : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Per-instance and private. Separate CmdRspHeroEnergyChange objects never share stored fields.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqHeroSkillClear")]
  public partial class CmdReqHeroSkillClear : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Filled by the library through GetExtensionObject(true) on the first field of a
    /// CmdReqHeroSkillClear payload.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspHeroSkillClear")]
  public partial class CmdRspHeroSkillClear : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Pairs by name with CmdReqHeroSkillClear. The wire holds no type name to tell them apart.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqGetReplyComment")]
  public partial class CmdReqGetReplyComment : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Extensible.GetValue can read a numbered field of CmdReqGetReplyComment from here without a
    /// declared property.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspGetReplyComment")]
  public partial class CmdRspGetReplyComment : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Re-encoding a decoded CmdRspGetReplyComment writes its stored fields back in arrival order.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqChangeAccoutInfo")]
  public partial class CmdReqChangeAccoutInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Starts null. CmdReqChangeAccoutInfo built in code carries nothing until a helper appends a
    /// field.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspChangeAccoutInfo")]
  public partial class CmdRspChangeAccoutInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Same empty shape as CmdReqChangeAccoutInfo, so either type decodes the other's bytes without
    /// error.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqCheckLogin")]
  public partial class CmdReqCheckLogin : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The compiler-supplied constructor lets protobuf-net create CmdReqCheckLogin when decoding.
    /// The store begins null.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspCheckLogin")]
  public partial class CmdRspCheckLogin : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Holds every field of a CmdRspCheckLogin payload as raw bytes. Nothing in the class
    /// interprets them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqCashStore")]
  public partial class CmdReqCashStore : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// An unfilled CmdReqCashStore encodes to zero bytes.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspCashStore")]
  public partial class CmdRspCashStore : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Assigning a CmdRspCashStore shares this store. DeepClone gives an independent buffer.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqGetBankInfo")]
  public partial class CmdReqGetBankInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Per instance: a second CmdReqGetBankInfo object starts with its own null store.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspGetBankInfo")]
  public partial class CmdRspGetBankInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Mirrors CmdReqGetBankInfo: the same payload decodes into either with the same stored
    /// content.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqForceQuitUnion")]
  public partial class CmdReqForceQuitUnion : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Every field number in a CmdReqForceQuitUnion payload counts as unknown and is kept here.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqBeSendUnionMail")]
  public partial class CmdReqBeSendUnionMail : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Filled lazily. A CmdReqBeSendUnionMail decoded from zero bytes keeps this null.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqUnionAddScore")]
  public partial class CmdReqUnionAddScore : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Extensible.AppendValue can add a numbered field to a CmdReqUnionAddScore, creating this
    /// buffer if it is still null.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspNoticeUnionScoreChange")]
  public partial class CmdRspNoticeUnionScoreChange : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Written back in arrival order when CmdRspNoticeUnionScoreChange is encoded again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqChangeUserName")]
  public partial class CmdReqChangeUserName : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A CmdReqChangeUserName made with new has no store and sends an empty payload.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspChangeUserName")]
  public partial class CmdRspChangeUserName : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Same empty contract as CmdReqChangeUserName, so either type accepts the other's bytes.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqChangeUserPic")]
  public partial class CmdReqChangeUserPic : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Private, per-instance buffer of CmdReqChangeUserPic, created only when a field is first
    /// stored.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspChangeUserPic")]
  public partial class CmdRspChangeUserPic : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Mirrors CmdReqChangeUserPic: identical bytes give identical stored content in either class.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspMonsterAwardInfo")]
  public partial class CmdRspMonsterAwardInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Holds every field of a CmdRspMonsterAwardInfo payload. Nothing in the class reads them, and
    /// they are written back unchanged on encode.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Like every GetExtensionObject in this file, this returns the existing store or, only when
    /// createIfMissing is true, a newly created one. Otherwise it returns null while nothing is
    /// stored.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
