/*
 * Defines the default grid columns for the facility table: 56 columns, one for each callback of
 * ComparerShisetsu and in the same order, with two leading columns frozen. ID, the three pointer
 * columns shown in hex and the address are read-only. The prerequisite facility and the required
 * resource are drop-downs of facility names, the eight flags at 0x11E are check boxes, and every
 * other value can be edited as text.
 */
using System.Collections.Generic;

namespace N14PK.Browse
{
	/// <summary>
	/// 施設のデータグリッドビューの設定
	/// </summary>
	public class ColumnSettingShisetsu
	{
		// 固定列数
		private static int _FrozenColumnCount = 2;
		/// <summary> DataGridの固定列数配列</summary>
		public static int FrozenColumnCount { get { return _FrozenColumnCount; } }

		/// <summary> DataGridのデータ表示列の設定 <para>ここで初期値と並び順を定義する</para></summary>
		public List<ColumnSettingItem> ColumnSettingList = new List<ColumnSettingItem>()
		{
			new ColumnSettingItem() {  Property = "ID"                     , Header = "ID"              , IsAscending = true  , IsReadOnly = true } ,
			new ColumnSettingItem() {  Property = "Name"                   , Header = "名称"            , IsAscending = true  } ,
			new ColumnSettingItem() {  Property = "Yomi"                   , Header = "読み"            , IsAscending = true  } ,
			new ColumnSettingItem() {  Property = "HelpText1"              , Header = "ヘルプテキスト1" , IsAscending = true  } ,
			new ColumnSettingItem() {  Property = "HelpText2"              , Header = "ヘルプテキスト2" , IsAscending = true  } ,
			new ColumnSettingItem() {  Property = "HelpText3"              , Header = "ヘルプテキスト3" , IsAscending = true  } ,
			new ColumnSettingItem() {  Property = "B1_0D2"                 , Header = "D2"              , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_0D3"                 , Header = "D3"              , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "Ptr_0D4Hex"             , Header = "Ptr0D4"          , IsAscending = true  , IsReadOnly = true } ,
			new ColumnSettingItem() {  Property = "Ptr_0D8Hex"             , Header = "Ptr0D8"          , IsAscending = true  , IsReadOnly = true } ,
			new ColumnSettingItem() {  Property = "Ptr_0DCHex"             , Header = "Ptr0DC"          , IsAscending = true  , IsReadOnly = true } ,
			new ColumnSettingItem() {  Property = "B1_0E0"                 , Header = "E0"              , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_0E1"                 , Header = "E1"              , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_0E2"                 , Header = "E2"              , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_0E3"                 , Header = "E3"              , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B4_0E4"                 , Header = "E4.4B"           , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B4_0E8"                 , Header = "E8.4B"           , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B4_0EC"                 , Header = "EC.4B"           , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B4_0F0"                 , Header = "F0.4B"           , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B4_0F4"                 , Header = "F4.4B"           , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B4_0F8"                 , Header = "F8.4B"           , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "ZenteiShisetsuName"     , Header = "前提施設"        , IsAscending = true  , ColType = ColumnSettingItem.ColumnType.COMBO, ComboSource = Reference.ShisetsuTbl.NameArray } ,
			new ColumnSettingItem() {  Property = "Taikyuu"                , Header = "耐久"            , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "Hiyou"                  , Header = "費用"            , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B2_104"                 , Header = "104.2B"          , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B2_106"                 , Header = "106.2B"          , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B2_108"                 , Header = "108.2B"          , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "HitsuyouShigenName"     , Header = "必要資源"        , IsAscending = true  , ColType = ColumnSettingItem.ColumnType.COMBO, ComboSource = Reference.ShisetsuTbl.ShigenNameArray } ,
			new ColumnSettingItem() {  Property = "B1_10B"                 , Header = "10B"             , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "UpRankNougyou"          , Header = "農業ランク"      , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "UpRankSyougyou"         , Header = "商業ランク"      , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "UpRankHeisya"           , Header = "兵舎ランク"      , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_10F"                 , Header = "人口関連1"       , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_110"                 , Header = "110"             , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_111"                 , Header = "111"             , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "UpRankNougyouRinsetsu"  , Header = "隣接農業ランク"  , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "UpRankSyougyouRinsetsu" , Header = "隣接商業ランク"  , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "UpRankHeisyaRinsetsu"   , Header = "隣接兵舎ランク"  , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "Souzousei"              , Header = "創造性"          , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_116"                 , Header = "116"             , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_117"                 , Header = "人口関連2"       , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_118"                 , Header = "118"             , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "ShisetsuLV"             , Header = "施設レベル"      , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_11A"                 , Header = "11A"             , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_11B"                 , Header = "11B"             , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_11C"                 , Header = "11C"             , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_11D"                 , Header = "11D"             , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "Bt00_11E"               , Header = "b0.11E"          , IsAscending = false , ColType = ColumnSettingItem.ColumnType.CHECK } ,
			new ColumnSettingItem() {  Property = "Bt01_11E"               , Header = "b1.11E"          , IsAscending = false , ColType = ColumnSettingItem.ColumnType.CHECK } ,
			new ColumnSettingItem() {  Property = "Bt02_11E"               , Header = "b2.11E"          , IsAscending = false , ColType = ColumnSettingItem.ColumnType.CHECK } ,
			new ColumnSettingItem() {  Property = "Bt03_11E"               , Header = "b3.11E"          , IsAscending = false , ColType = ColumnSettingItem.ColumnType.CHECK } ,
			new ColumnSettingItem() {  Property = "Bt04_11E"               , Header = "b4.11E"          , IsAscending = false , ColType = ColumnSettingItem.ColumnType.CHECK } ,
			new ColumnSettingItem() {  Property = "Bt05_11E"               , Header = "b5.11E"          , IsAscending = false , ColType = ColumnSettingItem.ColumnType.CHECK } ,
			new ColumnSettingItem() {  Property = "Bt06_11E"               , Header = "b6.11E"          , IsAscending = false , ColType = ColumnSettingItem.ColumnType.CHECK } ,
			new ColumnSettingItem() {  Property = "Bt07_11E"               , Header = "b7.11E"          , IsAscending = false , ColType = ColumnSettingItem.ColumnType.CHECK } ,
			new ColumnSettingItem() {  Property = "AddressHex"             , Header = "アドレス"        , IsAscending = true  , IsReadOnly = true } ,
		};

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ColumnSettingShisetsu()
		{
			// 初期IDとIndexをセット
			for (int i = 0; i < ColumnSettingList.Count; i++)
			{
				// The ID is the index of the matching callback in ComparerShisetsu, so the list
				// must keep that order: ZenteiShisetsuName is 21, HitsuyouShigenName is 27,
				// Bt00_11E is 47 and AddressHex is 55.
				ColumnSettingList[i].ID = i;
				// Index starts the same as ID, so the default display order is the list order.
				ColumnSettingList[i].Index = i;
			}
		}

	}
}
