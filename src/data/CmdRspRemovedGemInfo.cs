/*
 * Response message mixing four nested messages, ArticleInfo, GemOrMaterialInfo, DBItemInfo and
 * HeroChangeInfo, with one integer cash at tag 4. Each nested member defaults to null and is
 * filled only when its tag is present, so any subset may arrive and each needs a null check. Tag
 * numbers bind the wire format, and articleInfo keeps its mixed-case wire name.
 */
namespace data
{

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="CmdRspRemovedGemInfo")]
	public class CmdRspRemovedGemInfo : global::ProtoBuf.IExtensible
	{
		
		private ArticleInfo _articleInfo = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="articleInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ArticleInfo articleInfo
		{
			get { return _articleInfo; }
			set { _articleInfo = value; }
		}
		
		private GemOrMaterialInfo _gem_info = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="gem_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public GemOrMaterialInfo gem_info
		{
			get { return _gem_info; }
			set { _gem_info = value; }
		}
		
		/// <summary>
		/// gem_saver_info is typed DBItemInfo, not GemOrMaterialInfo, so it is decoded with
		/// DBItemInfo's own contract.
		/// </summary>
		private DBItemInfo _gem_saver_info = null;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="gem_saver_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public DBItemInfo gem_saver_info
		{
			get { return _gem_saver_info; }
			set { _gem_saver_info = value; }
		}
		
		/// <summary>
		/// A cash of 0 is omitted and reads back as 0, so zero and a missing value cannot be told
		/// apart.
		/// </summary>
		private int _cash = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="cash", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int cash
		{
			get { return _cash; }
			set { _cash = value; }
		}
		
		private HeroChangeInfo _hero_change_info = null;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="hero_change_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public HeroChangeInfo hero_change_info
		{
			get { return _hero_change_info; }
			set { _hero_change_info = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
