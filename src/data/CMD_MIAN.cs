/*
 * Declares protobuf-net message classes, one per operation named in the class. Each class only
 * holds fields and has no logic. Tag numbers in the ProtoMember attributes, not property names,
 * decide the wire layout. A scalar is written only when it differs from its DefaultValue, a nested
 * message only when it is non-null, and a list once per element. Each class keeps unknown tags in
 * a private extension object, so extra fields from a peer survive a read and rewrite. Classes
 * whose names share a suffix reuse tags only in part, so their payloads are interchangeable only
 * where both tag and type match.
 */
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
namespace data
{

    /// <summary>
    /// Seven tagged fields. The one list, item_info, sits at tag 3 between scalars, and tag order
    /// has no effect on its behaviour.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CmdReqForgeInfo")]
    public class CmdReqForgeInfo : IExtensible
    {

        private int _forge_id;

        /// <summary>
        /// TwosComplement encodes the int as a plain varint. forge_id = 5 becomes the two bytes
        /// 0x08 0x05 (key = tag 1 &lt;&lt; 3 | wire type 0). forge_id = 0 equals the DefaultValue
        /// and is not written at all. A negative value takes ten bytes, because the sign extends to
        /// 64 bits.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"forge_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int forge_id
        {
            get { return _forge_id; }
            set { _forge_id = value; }
        }

        private int _forge_type;

        /// <summary>
        /// forge_type follows the same rule at tag 2. A receiver cannot tell an explicit 0 from an
        /// absent field, since both read back as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"forge_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int forge_type
        {
            get { return _forge_type; }
            set { _forge_type = value; }
        }

        /// <summary>
        /// Readonly and getter-only, so the list object is never replaced. On deserialization
        /// protobuf-net appends each incoming item to this instance. Reusing one instance for a
        /// second read therefore accumulates items instead of replacing them.
        /// </summary>
        private readonly List<ForgeItemInfo> _item_info = new List<ForgeItemInfo>();

        /// <summary>
        /// No IsRequired or DefaultValue here, because a repeated field has no default. An empty
        /// list writes nothing, and each element is written as its own length-prefixed tag-3 entry.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = @"item_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ForgeItemInfo> item_info
        {
            get { return _item_info; }
        }

        private int _cash;

        /// <summary>
        /// cash at tag 4. The same name appears at other tags in other classes below, so code that
        /// matches fields across classes must go by tag, not by name.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"cash", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int cash
        {
            get { return _cash; }
            set { _cash = value; }
        }

        private int _sliver_coin;

        /// <summary>
        /// sliver_coin uses the name exactly as given. Renaming the C# property is harmless on the
        /// wire, but changing the tag number 5 breaks every peer that reads this message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"sliver_coin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int sliver_coin
        {
            get { return _sliver_coin; }
            set { _sliver_coin = value; }
        }

        private int _forged_item_type;

        /// <summary>
        /// forged_item_type at tag 6 is kept apart from forge_type at tag 2. The two are
        /// independent varints, and neither is checked against the other here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"forged_item_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int forged_item_type
        {
            get { return _forged_item_type; }
            set { _forged_item_type = value; }
        }

        private int _forge_time;

        /// <summary>
        /// forge_time is a signed 32-bit int with no unit or range enforced in this class, so any
        /// value the sender sets, including negatives, is sent as is.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"forge_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int forge_time
        {
            get { return _forge_time; }
            set { _forge_time = value; }
        }

        /// <summary>
        /// Holds tags this class does not declare, so they can be written back out unchanged. It
        /// stays null until protobuf-net asks for it with createIfMissing set.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Explicit interface implementation, so the method is reached only through IExtensible.
        /// Extensible.GetExtensionObject creates the backing store lazily when createIfMissing is
        /// true and returns the existing one, or null, otherwise.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Shares only forge_id (tag 1) with CmdReqForgeInfo. item_info moves to tag 2 and cash to tag
    /// 5, so a payload of one class parsed as the other puts data in the wrong fields or drops it
    /// as unknown.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CmdRspForgeInfo")]
    public class CmdRspForgeInfo : IExtensible
    {

        private int _forge_id;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"forge_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int forge_id
        {
            get { return _forge_id; }
            set { _forge_id = value; }
        }

        private readonly List<ForgeItemInfo> _item_info = new List<ForgeItemInfo>();

        /// <summary>
        /// Repeated ForgeItemInfo at tag 2. Elements keep their wire order when appended to the
        /// readonly list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"item_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ForgeItemInfo> item_info
        {
            get { return _item_info; }
        }

        private ProgressInfo _pro_info;

        /// <summary>
        /// A null nested message is omitted. If tag 3 is present on read, a ProgressInfo is created
        /// and filled, so callers must null-check before use.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"pro_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProgressInfo pro_info
        {
            get { return _pro_info; }
            set { _pro_info = value; }
        }

        private SourceChangeInfo _sc_info;

        /// <summary>
        /// sc_info follows the same null-means-absent rule as pro_info, at tag 4.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"sc_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SourceChangeInfo sc_info
        {
            get { return _sc_info; }
            set { _sc_info = value; }
        }

        private int _cash;

        /// <summary>
        /// Tag 5 here against tag 4 for cash in CmdReqForgeInfo. This is one of the offsets that
        /// keeps the two forge classes from being wire-compatible.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"cash", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int cash
        {
            get { return _cash; }
            set { _cash = value; }
        }

        private ArticleInfo _forging_art;

        /// <summary>
        /// forging_art is a single ArticleInfo, not a list. A second tag-6 entry in the input
        /// merges into the same object rather than adding another.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"forging_art", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ArticleInfo forging_art
        {
            get { return _forging_art; }
            set { _forging_art = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds one field. An instance with cash = 0 serializes to an empty payload, which
    /// protobuf-net still reads back as a valid instance with cash 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CmdReqInventoryUnlockInfo")]
    public class CmdReqInventoryUnlockInfo : IExtensible
    {

        private int _cash;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"cash", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int cash
        {
            get { return _cash; }
            set { _cash = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Same cash field as CmdReqInventoryUnlockInfo, but moved to tag 2, with tag 1 taken by a
    /// nested message.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CmdRspInventoryUnlockInfo")]
    public class CmdRspInventoryUnlockInfo : IExtensible
    {

        private ArticleTabsInfo _art_tabs_info;

        /// <summary>
        /// Left null when the sender omits tag 1, so readers get null rather than an empty
        /// ArticleTabsInfo.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"art_tabs_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ArticleTabsInfo art_tabs_info
        {
            get { return _art_tabs_info; }
            set { _art_tabs_info = value; }
        }

        private int _cash;

        /// <summary>
        /// A CmdReqInventoryUnlockInfo payload with cash = 7 (0x08 0x07) read as this class lands
        /// at tag 1. The wire types do not match, so cash here stays 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"cash", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int cash
        {
            get { return _cash; }
            set { _cash = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Two nested messages of different types. The second is a ForgeItemInfo, the same type as the
    /// item_info lists above.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CmdReqCombineInfo")]
    public class CmdReqCombineInfo : IExtensible
    {

        private DBItemInfo _src_item_info;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"src_item_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DBItemInfo src_item_info
        {
            get { return _src_item_info; }
            set { _src_item_info = value; }
        }

        private ForgeItemInfo _com_dst_info;

        /// <summary>
        /// com_dst_info, named as given, is null when absent and holds a single ForgeItemInfo
        /// rather than a list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"com_dst_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ForgeItemInfo com_dst_info
        {
            get { return _com_dst_info; }
            set { _com_dst_info = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Tags 1 and 2 carry the same types as in CmdReqCombineInfo, so the payloads are
    /// interchangeable. What was com_dst_info on one side reads as dst_item_info on the other.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CmdRspCombineInfo")]
    public class CmdRspCombineInfo : IExtensible
    {

        private DBItemInfo _src_item_info;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"src_item_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DBItemInfo src_item_info
        {
            get { return _src_item_info; }
            set { _src_item_info = value; }
        }

        private ForgeItemInfo _dst_item_info;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"dst_item_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ForgeItemInfo dst_item_info
        {
            get { return _dst_item_info; }
            set { _dst_item_info = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Three independent int tags. No field ties src_item_id and dst_item_id together, so equal or
    /// zero ids pass through unchanged.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CmdReqSwapInfo")]
    public class CmdReqSwapInfo : IExtensible
    {

        private int _item_type;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"item_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int item_type
        {
            get { return _item_type; }
            set { _item_type = value; }
        }

        private int _src_item_id;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"src_item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int src_item_id
        {
            get { return _src_item_id; }
            set { _src_item_id = value; }
        }

        private int _dst_item_id;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"dst_item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int dst_item_id
        {
            get { return _dst_item_id; }
            set { _dst_item_id = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Tags 1–3 match CmdReqSwapInfo in type and order. A CmdReqSwapInfo payload read as this class
    /// fills those three fields and leaves cash at 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CmdRspSwapInfo")]
    public class CmdRspSwapInfo : IExtensible
    {

        private int _item_type;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"item_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int item_type
        {
            get { return _item_type; }
            set { _item_type = value; }
        }

        private int _src_item_id;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"src_item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int src_item_id
        {
            get { return _src_item_id; }
            set { _src_item_id = value; }
        }

        private int _dst_item_id;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"dst_item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int dst_item_id
        {
            get { return _dst_item_id; }
            set { _dst_item_id = value; }
        }

        private int _cash;

        /// <summary>
        /// Tag 4 is the only field CmdRspSwapInfo adds over CmdReqSwapInfo. A reader of the smaller
        /// class keeps it in the extension object rather than losing it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"cash", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int cash
        {
            get { return _cash; }
            set { _cash = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// An int type at tag 1 plus a nested DBItemInfo at tag 2. Neither is required, so an empty
    /// payload is a valid message.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CmdReqDiscardInfo")]
    public class CmdReqDiscardInfo : IExtensible
    {

        private int _item_type;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"item_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int item_type
        {
            get { return _item_type; }
            set { _item_type = value; }
        }

        private DBItemInfo _item_info;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"item_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DBItemInfo item_info
        {
            get { return _item_info; }
            set { _item_info = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Field-for-field identical to CmdReqDiscardInfo, same tags and types, so either class can
    /// parse the other's bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CmdRspDiscardInfo")]
    public class CmdRspDiscardInfo : IExtensible
    {

        private int _item_type;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"item_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int item_type
        {
            get { return _item_type; }
            set { _item_type = value; }
        }

        private DBItemInfo _item_info;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"item_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DBItemInfo item_info
        {
            get { return _item_info; }
            set { _item_info = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CmdReqEmbedInfo")]
    public class CmdReqEmbedInfo : IExtensible
    {

        private int _embed_item_id;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"embed_item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int embed_item_id
        {
            get { return _embed_item_id; }
            set { _embed_item_id = value; }
        }

        /// <summary>
        /// Repeated EmbedGemInfo at tag 2, appended into the readonly list on read. With
        /// embed_item_id at 0 and an empty list, the whole message encodes to zero bytes.
        /// </summary>
        private readonly List<EmbedGemInfo> _embed_gem_info = new List<EmbedGemInfo>();

        [global::ProtoBuf.ProtoMember(2, Name = @"embed_gem_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<EmbedGemInfo> embed_gem_info
        {
            get { return _embed_gem_info; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Two nested messages and no scalars. Each is null unless its tag appears in the input.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CmdRspEmbedInfo")]
    public class CmdRspEmbedInfo : IExtensible
    {

        private ArticleInfo _articleInfo;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"articleInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ArticleInfo articleInfo
        {
            get { return _articleInfo; }
            set { _articleInfo = value; }
        }

        private HeroChangeInfo _hero_change_info;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"hero_change_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public HeroChangeInfo hero_change_info
        {
            get { return _hero_change_info; }
            set { _hero_change_info = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Removes by a single EmbedGemInfo, where CmdReqEmbedInfo carries a list of them.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CmdReqRemoveGemInfo")]
    public class CmdReqRemoveGemInfo : IExtensible
    {

        private int _remove_item_id;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"remove_item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int remove_item_id
        {
            get { return _remove_item_id; }
            set { _remove_item_id = value; }
        }

        private EmbedGemInfo _embed_gem_info;

        /// <summary>
        /// A single EmbedGemInfo at tag 2. Several tag-2 entries on the wire are merged into this
        /// one object rather than kept apart.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"embed_gem_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public EmbedGemInfo embed_gem_info
        {
            get { return _embed_gem_info; }
            set { _embed_gem_info = value; }
        }

        private int _gem_saver_id;

        /// <summary>
        /// gem_saver_id, named as given, is a plain int with 0 as default. A sender that sets 0 and
        /// one that leaves it unset produce identical bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"gem_saver_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int gem_saver_id
        {
            get { return _gem_saver_id; }
            set { _gem_saver_id = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
