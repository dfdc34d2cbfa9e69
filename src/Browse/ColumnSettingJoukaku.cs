/*
 * Defines the default grid columns for the castle-upgrade table: 70 columns in display order, with
 * two leading columns frozen. Only ID and the address are read-only, so every other value can be
 * edited in the grid. Several entries carry a Tip string alongside their header. Some headers
 * appear twice on neighbouring properties, such as B1_11C and B1_11D, so only the property name
 * tells them apart. HelpText4 starts Collapsed. B2_0C4 is the one numeric column that defaults to
 * ascending; the other numeric columns default to descending.
 */
using System.Collections.Generic;
using System.Windows;

namespace N14PK.Browse
{
	/// <summary>
	/// 城郭のデータグリッドビューの設定
	/// </summary>
	public class ColumnSettingJoukaku
	{
		// 固定列数
		private static int _FrozenColumnCount = 2;
		/// <summary> DataGridの固定列数配列</summary>
		public static int FrozenColumnCount { get { return _FrozenColumnCount; } }

		/// <summary> DataGridのデータ表示列の設定 <para>ここで初期値と並び順を定義する</para></summary>
		public List<ColumnSettingItem> ColumnSettingList = new List<ColumnSettingItem>()
		{
			new ColumnSettingItem()	{  Property = "ID"          , Header = "ID"           , IsAscending = true , IsReadOnly = true     } ,
			new ColumnSettingItem()	{  Property = "Name"        , Header = "名称"         , IsAscending = true  } ,
			new ColumnSettingItem() {  Property = "Yomi"         , Header = "読み"         , IsAscending = true  } ,
			new ColumnSettingItem()	{  Property = "HelpText1"   , Header = "ヘルプテキスト1", IsAscending = true  } ,
			new ColumnSettingItem()	{  Property = "HelpText2"   , Header = "ヘルプテキスト2", IsAscending = true  } ,
			new ColumnSettingItem()	{  Property = "HelpText3"   , Header = "ヘルプテキスト3", IsAscending = true  } ,
			new ColumnSettingItem()	{  Property = "HelpText4"   , Header = "ヘルプテキスト4", IsAscending = true   , Visibility = Visibility.Collapsed } ,
			new ColumnSettingItem() {  Property = "B2_0C4"        , Header = "C4.2B"        , IsAscending = true  } ,
			new ColumnSettingItem() {  Property = "Taikyuu"       , Header = "耐久"         , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_0C8"        , Header = "C8"           , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_0C9"        , Header = "C9"           , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_0CA"        , Header = "CA"           , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_0CB"        , Header = "CB"           , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_0CC"        , Header = "用地"         , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_0CD"        , Header = "CD"           , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_0CE"        , Header = "CE"           , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_0CF"        , Header = "CF"           , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B2_0D0"        , Header = "対包囲"       , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B2_0D2"        , Header = "対強行"       , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B2_0D4"        , Header = "D4.2B"        , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B2_0D6"        , Header = "焼討耐性"      , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B2_0D8"        , Header = "D8.2B"        , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B2_0DA"        , Header = "補給兵"  , Tip = "補給兵の強さ増加値" , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B2_0DC"        , Header = "領民兵"  , Tip = "領民兵の強さ増加値" , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B2_0DE"        , Header = "常備兵"  , Tip = "常備兵増加数"      , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B2_0E0"        , Header = "包囲部隊攻撃"  , Tip = "1で可 0で不可", IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B2_0E2"        , Header = "必要石高"      , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B2_0E4"        , Header = "必要商業"      , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B2_0E6"        , Header = "必要兵舎"      , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B4_0E8"        , Header = "E8.4B"        , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B4_0EC"        , Header = "EC.4B"        , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B4_0F0"        , Header = "F0.4B"        , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B4_0F4"        , Header = "F4.4B"        , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_0F8"        , Header = "F8"         , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_0F9"        , Header = "F9"         , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_0FA"        , Header = "FA"         , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_0FB"        , Header = "FB"         , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_0FC"        , Header = "人口増"       , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_0FD"        , Header = "FD"         , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_0FE"        , Header = "FE"         , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_0FF"        , Header = "FF"         , IsAscending = false } ,

			new ColumnSettingItem() {  Property = "B4_100"        , Header = "必要資源"       ,  Tip = "数字は施設ID" , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B4_104"        , Header = "104.4B"       , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B4_108"        , Header = "108.4B"       , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B4_10C"        , Header = "必要港？"       , Tip = "御用商館54(商業港) 造船所55(軍港)"   , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_110"        , Header = "収穫増"         , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_111"        , Header = "金銭収入増"     , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_112"        , Header = "112"           , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_113"        , Header = "113"           , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_114"        , Header = "兵糧消費"       , Tip = "腰兵糧消費減少"                     , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_115"        , Header = "傷兵回復"       , Tip = "傷兵回復速度上昇値"                  , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_116"        , Header = "116"           , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_117"        , Header = "117"           , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_118"        , Header = "118"           , Tip = "造船所のみ10 遠海移動速度上昇量 海戦能力上昇"  , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_119"        , Header = "119"           , Tip = "造船所のみ10 遠海移動速度上昇量 海戦能力上昇"  , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_11A"        , Header = "攻撃力"          , Tip = "所属部隊攻撃力増加値"               , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_11B"        , Header = "捕縛耐性"        , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_11C"        , Header = "部隊強化(創造)"  , Tip = "創造武将所属部隊強化"                , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_11D"        , Header = "部隊強化(創造)"  , Tip = "創造武将所属部隊強化"                , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_11E"        , Header = "部隊強化(中道)"  , Tip = "中道武将所属部隊強化"                , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_11F"        , Header = "部隊強化(中道)"  , Tip = "中道武将所属部隊強化"                , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_120"        , Header = "部隊強化(保守)"  , Tip = "保守武将所属部隊強化"                , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_121"        , Header = "部隊強化(保守)"  , Tip = "保守武将所属部隊強化"                , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_122"        , Header = "騎馬攻撃力"        , Tip = "騎馬隊配備の攻撃力上昇値"           , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_123"        , Header = "鉄砲攻撃力"        , Tip = "鉄砲隊配備の攻撃力上昇値"           , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_124"        , Header = "124"           , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_125"        , Header = "125"           , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_126"        , Header = "126"           , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_127"        , Header = "127"           , IsAscending = false } ,

			new ColumnSettingItem()	{  Property = "AddressHex"  , Header = "アドレス"     , IsAscending = true , IsReadOnly = true }  ,
		};

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ColumnSettingJoukaku()
		{
			// 初期IDとIndexをセット
			for (int i = 0; i < ColumnSettingList.Count; i++)
			{
				// IDs follow list order: ID is 0, the four help texts are 3 to 6, B2_0C4 is 7,
				// Taikyuu is 8, B4_100 is 41, B1_110 is 45 and AddressHex is 69. Adding a column
				// anywhere shifts the IDs of everything after it, and so shifts any ID-based
				// lookup.
				ColumnSettingList[i].ID  = i;
				// Index begins equal to ID, so the first layout shows columns in initializer
				// order.
				ColumnSettingList[i].Index = i;
			}
		}

	}
}
