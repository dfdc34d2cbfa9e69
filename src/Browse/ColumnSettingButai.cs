/*
 * Defines the default grid columns for the field unit table: 35 columns, one for each callback of
 * ComparerButai and in the same order. Four leading columns are frozen so that the unit's name,
 * the fourth column, stays in view. ID, the affiliation and target names, the unit name, the list
 * counts and list texts and the address are read-only. Troop numbers, provisions, position,
 * direction and the B4_ fields can be edited, and the two flags at 0xFC are check boxes.
 */
using System.Collections.Generic;

namespace N14PK.Browse
{
	/// <summary>
	/// 部隊のデータグリッドビューの設定
	/// </summary>
	public class ColumnSettingButai
	{
		// 固定列数 (ID・所属・所属拠点・名称)
		private static int _FrozenColumnCount = 4;
		/// <summary> DataGridの固定列数配列</summary>
		public static int FrozenColumnCount { get { return _FrozenColumnCount; } }

		/// <summary> DataGridのデータ表示列の設定 <para>ここで初期値と並び順を定義する</para></summary>
		public List<ColumnSettingItem> ColumnSettingList = new List<ColumnSettingItem>()
		{
			new ColumnSettingItem() {  Property = "ID"                    , Header = "ID"             , IsAscending = true  , IsReadOnly = true } ,
			new ColumnSettingItem() {  Property = "Syozoku"               , Header = "所属"           , IsAscending = true  , IsReadOnly = true } ,
			new ColumnSettingItem() {  Property = "SyozokuKyotenName"     , Header = "所属拠点"       , IsAscending = true  , IsReadOnly = true } ,
			new ColumnSettingItem() {  Property = "Name"                  , Header = "名称"           , IsAscending = true  , IsReadOnly = true } ,
			new ColumnSettingItem() {  Property = "MokuhyouName1"         , Header = "目標1"          , IsAscending = true  , IsReadOnly = true } ,
			new ColumnSettingItem() {  Property = "MokuhyouName2"         , Header = "目標2"          , IsAscending = true  , IsReadOnly = true } ,
			new ColumnSettingItem() {  Property = "CntHenseiList"         , Header = "編成数"         , IsAscending = false , IsReadOnly = true } ,
			new ColumnSettingItem() {  Property = "StrHenseiList"         , Header = "編成リスト"     , IsAscending = false , IsReadOnly = true } ,
			new ColumnSettingItem() {  Property = "Heisuu"                , Header = "兵数"           , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "HeisuuMax"             , Header = "最大兵数"       , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "HyourouNissuu"         , Header = "兵糧日数"       , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "Bt28_0FC"              , Header = "軍馬b28"        , IsAscending = false , ColType = ColumnSettingItem.ColumnType.CHECK } ,
			new ColumnSettingItem() {  Property = "Bt29_0FC"              , Header = "鉄砲b29"        , IsAscending = false , ColType = ColumnSettingItem.ColumnType.CHECK } ,
			new ColumnSettingItem() {  Property = "CntHoryoList"          , Header = "捕虜数"         , IsAscending = false , IsReadOnly = true } ,
			new ColumnSettingItem() {  Property = "StrHoryoList"          , Header = "捕虜リスト"     , IsAscending = false , IsReadOnly = true } ,
			new ColumnSettingItem() {  Property = "B4_02C"                , Header = "2C.4B"          , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "PosX"                  , Header = "X位置"          , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "PosY"                  , Header = "Y位置"          , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "Direction1"            , Header = "方向1"          , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "Direction2"            , Header = "方向2"          , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "CntButaiList1"         , Header = "交戦数"         , IsAscending = false , IsReadOnly = true } ,
			new ColumnSettingItem() {  Property = "StrKousenButaiList"    , Header = "交戦部隊リスト" , IsAscending = false , IsReadOnly = true } ,
			new ColumnSettingItem() {  Property = "CntButaiList2"         , Header = "会戦数"         , IsAscending = false , IsReadOnly = true } ,
			new ColumnSettingItem() {  Property = "StrKaisenButaiList"    , Header = "会戦部隊リスト" , IsAscending = false , IsReadOnly = true } ,
			new ColumnSettingItem() {  Property = "B4_074"                , Header = "74.4B"          , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "MokuhyouName_WP1"      , Header = "目標WP1"        , IsAscending = true  , IsReadOnly = true } ,
			new ColumnSettingItem() {  Property = "MokuhyouName_WP2"      , Header = "目標WP2"        , IsAscending = true  , IsReadOnly = true } ,
			new ColumnSettingItem() {  Property = "MokuhyouName_WP3"      , Header = "目標WP3"        , IsAscending = true  , IsReadOnly = true } ,
			new ColumnSettingItem() {  Property = "MokuhyouName_WP4"      , Header = "目標WP4"        , IsAscending = true  , IsReadOnly = true } ,
			new ColumnSettingItem() {  Property = "MokuhyouName_WP5"      , Header = "目標WP5"        , IsAscending = true  , IsReadOnly = true } ,
			new ColumnSettingItem() {  Property = "MokuhyouName_WP6"      , Header = "目標WP6"        , IsAscending = true  , IsReadOnly = true } ,
			new ColumnSettingItem() {  Property = "MokuhyouName_WP7"      , Header = "目標WP7"        , IsAscending = true  , IsReadOnly = true } ,
			new ColumnSettingItem() {  Property = "MokuhyouName_WP8"      , Header = "目標WP8"        , IsAscending = true  , IsReadOnly = true } ,
			new ColumnSettingItem() {  Property = "MokuhyouName134"       , Header = "目標134"        , IsAscending = true  , IsReadOnly = true } ,
			new ColumnSettingItem() {  Property = "AddressHex"            , Header = "アドレス"       , IsAscending = true  , IsReadOnly = true } ,
		};

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ColumnSettingButai()
		{
			// 初期IDとIndexをセット
			for (int i = 0; i < ColumnSettingList.Count; i++)
			{
				// The ID is the index of the matching callback in ComparerButai, so the list must
				// keep that order: Name is 3, Heisuu is 8, Bt28_0FC is 11 and AddressHex is 34.
				ColumnSettingList[i].ID = i;
				// Index starts the same as ID, so the default display order is the list order.
				ColumnSettingList[i].Index = i;
			}
		}

	}
}
