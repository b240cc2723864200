/*
 * Holds constant folder prefixes for loading icons and sprites, grouped by game feature, plus two
 * integer counts. Each path is relative and ends with a slash, so a caller appends a file name
 * directly, for example ITEM_ICON_PATH plus a name gives "icon/item/" followed by that name.
 * Nothing here loads anything; the class only supplies strings and numbers to other code.
 */
using UnityEngine;

public class SourceConfig  {
	public const string BATTLE_UNIT_ICON_PATH="icon/battle/unit/";
	public const string BATTLE_UNIT_SMALL_ICON_PATH="icon/battle/smallunit/";
	public const string BUILDING_SPRITES_PATH="building/buildings/";
	public const string BUILDING_ICON_PATH="icon/building/";
	public const string RESOURCE_ICON_PATH="icon/resource/";
	public const string TECH_ICON_PATH="icon/tech/";
	public const string SKILL_ICON_PATH="icon/skill/";
	public const string ITEM_ICON_PATH="icon/item/";
	public const string OTHER_ICON_PATH="icon/other/";
	/// <summary>
	/// Alliance slogan icons live in a subfolder of icon/alliance, next to the gift and level
	/// folders below.
	/// </summary>
	public const string ALLIANCE_ICON_PATH="icon/alliance/slogan/";
	public const string ALLIANCE_GIFT_ICON_PATH="icon/alliance/gift/";//礼物
	public const string ALLIANCE_RANK_PATH = "icon/alliance/allianceLevel/";
	public const string VIP_LEVEL_ICON_PATH="icon/vip/";
	public const string VIP_TINY_LEVEL_ICON_PATH="icon/vipTiny/";
	public const string EQUIPMENT_ICON_PATH="icon/equipment/";
	public const string HERO_ICON_PATH="icon/hero/head/";
	public const string HERO_SPRITE_PATH="icon/hero/sprite/";
	public const string KINGDOM_ICON_PATH="icon/miracle/";
	/// <summary>
	/// Has the same value as KINGDOM_ICON_PATH, so both constants resolve to one folder.
	/// </summary>
	public const string MIRACLE_ICON_PATH="icon/miracle/";
	public const string KNIGHTED_PATH="icon/knighted/";//爵位
	public const string MONSTER_ICON_PATH="icon/monster/";
	public const string FORGE_LEVEL_ICON_PATH="icon/forge/level/";
	public const string FORGE_CORE_ICON_PATH="icon/forge/core/";
	public const string FORGE_PART_ICON_PATH="icon/forge/part/";
	public const string FORGE_JEWEL_ICON_PATH="icon/forge/jewel/";
	public const string FORGE_MATERIAL_ICON_PATH="icon/forge/material/";
	/// <summary>
	/// Battle, world and shop paths below have no icon/ prefix and sit in separate top-level
	/// folders.
	/// </summary>
	public const string BATTLE_SOURCE_SPRITE_PATH="battle/source/";
	public const string BATTLE_MONSTER_SPRITE_PATH="battle/monster/";
	public const string WROLD_MIRACLE_SPRITE_PATH="world/miracle/";
	public const string BATTLE_MIRACLE_SPRITE_PATH="battle/miracle/";
	public const string UNIT_TYPE_PATH="icon/unittype/";
	public const string QUEST_ICON_PATH="icon/questicon/";
	public const string BASE_QUEST_PATH="icon/basequest/";
	public const string BUFF_PATH="icon/buff/";
	public const string SHOP_PATH="icon/shop/";
	/// <summary>
	/// The shop theme, main theme, background and banner folders all nest under SHOP_PATH.
	/// </summary>
	public const string SHOP_THEME_PATH="icon/shop/theme/";
	public const string SHOP_MAIN_THEME_ICON_PATH="icon/shop/maintheme/";
	public const string SHOP_BG_ICON_PATH="icon/shop/bg/";
	public const string SHOP_BANNERRE_ICON_PATH="icon/shop/bannerre/";
	public const string SHOP_ANI_PATH="shop/";
	public const string PLAYER_ICON_PATH="icon/head/";
	public const string TEC_KIND_ICON_PATH="icon/teckind/";

	public const string ONLINE_NOTICE_PATH="icon/onlinenotice/";

	//地图图标
	public const string MAP_MARK_PATH="icon/mapmark/";

	// 战报item，评分背景，黄色banner
	public const string REPORT_BANNER="icon/report/";

	/// <summary>
	/// These two are plain counts, not paths.
	/// </summary>
	public const int ALLIANCE_ICON_NUM=12;
	public const int USER_ICON_NUM=10;
}
