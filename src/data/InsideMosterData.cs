/*
 * Wraps a list of InsideMonster entries and a list of int positions, clear_pos, into the
 * protobuf-net message referenced by DBBuilding.inside_monster_info. Both lists are readonly and
 * filled in place.
 */
namespace data
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"InsideMosterData")]
  public class InsideMosterData : global::ProtoBuf.IExtensible
  {
    public InsideMosterData()
    {
    }

    private readonly global::System.Collections.Generic.List<InsideMonster> _inside_monster_list = new global::System.Collections.Generic.List<InsideMonster>();
    [global::ProtoBuf.ProtoMember(1, Name = @"inside_monster_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<InsideMonster> inside_monster_list
    {
      get
      {
        return this._inside_monster_list;
      }
    }

    /// <summary>
    /// A repeated int without IsPacked, so each position is written with its own tag: three
    /// positions give three tagged varints. Order and duplicates are kept as given.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _clear_pos = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(2, Name = @"clear_pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> clear_pos
    {
      get
      {
        return this._clear_pos;
      }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

}
