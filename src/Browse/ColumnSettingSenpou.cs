/*
 * Defines the default grid columns for the tactic (senpou) table: 76 columns, one for each callback
 * of ComparerSenpou and in the same order, with two leading columns frozen. Only ID and the address
 * are read-only. The category and the eight effect slots are drop-downs of the names their setters
 * accept, the 32 flags at 0x90 are check boxes, and every other value can be edited as text.
 */
using System.Collections.Generic;

namespace N14PK.Browse
{
	/// <summary>
	/// 戦法のデータグリッドビューの設定
	/// </summary>
	public class ColumnSettingSenpou
	{
		// 固定列数
		private static int _FrozenColumnCount = 2;
		/// <summary> DataGridの固定列数配列</summary>
		public static int FrozenColumnCount { get { return _FrozenColumnCount; } }

		/// <summary> DataGridのデータ表示列の設定 <para>ここで初期値と並び順を定義する</para></summary>
		public List<ColumnSettingItem> ColumnSettingList = new List<ColumnSettingItem>()
		{
			new ColumnSettingItem() {  Property = "ID"              , Header = "ID"            , IsAscending = true  , IsReadOnly = true } ,
			new ColumnSettingItem() {  Property = "Name"            , Header = "名称"            , IsAscending = true  } ,
			new ColumnSettingItem() {  Property = "HelpText"        , Header = "ヘルプテキスト"       , IsAscending = true  } ,
			new ColumnSettingItem() {  Property = "Yomi"            , Header = "読み"            , IsAscending = true  } ,
			new ColumnSettingItem() {  Property = "B1_47"           , Header = "47"            , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "KeitouName"      , Header = "系統"            , IsAscending = true  , ColType = ColumnSettingItem.ColumnType.COMBO, ComboSource = Reference.SENPOU_KEITOU_NAME } ,
			new ColumnSettingItem() {  Property = "B1_49"           , Header = "49"            , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_4A"           , Header = "4A"            , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_4B"           , Header = "4B"            , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B2_4C"           , Header = "4C.2B"         , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B2_4E"           , Header = "4E.2B"         , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "Kouka1Name"      , Header = "効果1"           , IsAscending = true  , ColType = ColumnSettingItem.ColumnType.COMBO, ComboSource = Reference.KoukaTbl.NameArray } ,
			new ColumnSettingItem() {  Property = "Kouka1Value1"    , Header = "効果1値1"         , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "Kouka1Value2"    , Header = "効果1対象"         , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "Kouka1Value3"    , Header = "効果1値3"         , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "Kouka2Name"      , Header = "効果2"           , IsAscending = true  , ColType = ColumnSettingItem.ColumnType.COMBO, ComboSource = Reference.KoukaTbl.NameArray } ,
			new ColumnSettingItem() {  Property = "Kouka2Value1"    , Header = "効果2値1"         , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "Kouka2Value2"    , Header = "効果2対象"         , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "Kouka2Value3"    , Header = "効果2値3"         , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "Kouka3Name"      , Header = "効果3"           , IsAscending = true  , ColType = ColumnSettingItem.ColumnType.COMBO, ComboSource = Reference.KoukaTbl.NameArray } ,
			new ColumnSettingItem() {  Property = "Kouka3Value1"    , Header = "効果3値1"         , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "Kouka3Value2"    , Header = "効果3対象"         , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "Kouka3Value3"    , Header = "効果3値3"         , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "Kouka4Name"      , Header = "効果4"           , IsAscending = true  , ColType = ColumnSettingItem.ColumnType.COMBO, ComboSource = Reference.KoukaTbl.NameArray } ,
			new ColumnSettingItem() {  Property = "Kouka4Value1"    , Header = "効果4値1"         , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "Kouka4Value2"    , Header = "効果4対象"         , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "Kouka4Value3"    , Header = "効果4値3"         , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "Kouka5Name"      , Header = "効果5"           , IsAscending = true  , ColType = ColumnSettingItem.ColumnType.COMBO, ComboSource = Reference.KoukaTbl.NameArray } ,
			new ColumnSettingItem() {  Property = "Kouka5Value1"    , Header = "効果5値1"         , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "Kouka5Value2"    , Header = "効果5対象"         , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "Kouka5Value3"    , Header = "効果5値3"         , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "Kouka6Name"      , Header = "効果6"           , IsAscending = true  , ColType = ColumnSettingItem.ColumnType.COMBO, ComboSource = Reference.KoukaTbl.NameArray } ,
			new ColumnSettingItem() {  Property = "Kouka6Value1"    , Header = "効果6値1"         , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "Kouka6Value2"    , Header = "効果6対象"         , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "Kouka6Value3"    , Header = "効果6値3"         , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "Kouka7Name"      , Header = "効果7"           , IsAscending = true  , ColType = ColumnSettingItem.ColumnType.COMBO, ComboSource = Reference.KoukaTbl.NameArray } ,
			new ColumnSettingItem() {  Property = "Kouka7Value1"    , Header = "効果7値1"         , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "Kouka7Value2"    , Header = "効果7対象"         , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "Kouka7Value3"    , Header = "効果7値3"         , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "Kouka8Name"      , Header = "効果8"           , IsAscending = true  , ColType = ColumnSettingItem.ColumnType.COMBO, ComboSource = Reference.KoukaTbl.NameArray } ,
			new ColumnSettingItem() {  Property = "Kouka8Value1"    , Header = "効果8値1"         , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "Kouka8Value2"    , Header = "効果8対象"         , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "Kouka8Value3"    , Header = "効果8値3"         , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "Kouka01"         , Header = "b0.90"         , IsAscending = false , ColType = ColumnSettingItem.ColumnType.CHECK } ,
			new ColumnSettingItem() {  Property = "Kouka02"         , Header = "b1.90"         , IsAscending = false , ColType = ColumnSettingItem.ColumnType.CHECK } ,
			new ColumnSettingItem() {  Property = "Kouka03"         , Header = "b2.90"         , IsAscending = false , ColType = ColumnSettingItem.ColumnType.CHECK } ,
			new ColumnSettingItem() {  Property = "Kouka04"         , Header = "b3.90"         , IsAscending = false , ColType = ColumnSettingItem.ColumnType.CHECK } ,
			new ColumnSettingItem() {  Property = "Kouka05"         , Header = "b4.90"         , IsAscending = false , ColType = ColumnSettingItem.ColumnType.CHECK } ,
			new ColumnSettingItem() {  Property = "Kouka06"         , Header = "b5.90"         , IsAscending = false , ColType = ColumnSettingItem.ColumnType.CHECK } ,
			new ColumnSettingItem() {  Property = "Kouka07"         , Header = "b6.90"         , IsAscending = false , ColType = ColumnSettingItem.ColumnType.CHECK } ,
			new ColumnSettingItem() {  Property = "Kouka08"         , Header = "b7.90"         , IsAscending = false , ColType = ColumnSettingItem.ColumnType.CHECK } ,
			new ColumnSettingItem() {  Property = "Kouka09"         , Header = "b8.90"         , IsAscending = false , ColType = ColumnSettingItem.ColumnType.CHECK } ,
			new ColumnSettingItem() {  Property = "Kouka10"         , Header = "b9.90"         , IsAscending = false , ColType = ColumnSettingItem.ColumnType.CHECK } ,
			new ColumnSettingItem() {  Property = "Kouka11"         , Header = "b10.90"        , IsAscending = false , ColType = ColumnSettingItem.ColumnType.CHECK } ,
			new ColumnSettingItem() {  Property = "Kouka12"         , Header = "b11.90"        , IsAscending = false , ColType = ColumnSettingItem.ColumnType.CHECK } ,
			new ColumnSettingItem() {  Property = "Kouka13"         , Header = "b12.90"        , IsAscending = false , ColType = ColumnSettingItem.ColumnType.CHECK } ,
			new ColumnSettingItem() {  Property = "Kouka14"         , Header = "b13.90"        , IsAscending = false , ColType = ColumnSettingItem.ColumnType.CHECK } ,
			new ColumnSettingItem() {  Property = "Kouka15"         , Header = "b14.90"        , IsAscending = false , ColType = ColumnSettingItem.ColumnType.CHECK } ,
			new ColumnSettingItem() {  Property = "Kouka16"         , Header = "b15.90"        , IsAscending = false , ColType = ColumnSettingItem.ColumnType.CHECK } ,
			new ColumnSettingItem() {  Property = "Kouka17"         , Header = "b16.90"        , IsAscending = false , ColType = ColumnSettingItem.ColumnType.CHECK } ,
			new ColumnSettingItem() {  Property = "Kouka18"         , Header = "b17.90"        , IsAscending = false , ColType = ColumnSettingItem.ColumnType.CHECK } ,
			new ColumnSettingItem() {  Property = "Kouka19"         , Header = "b18.90"        , IsAscending = false , ColType = ColumnSettingItem.ColumnType.CHECK } ,
			new ColumnSettingItem() {  Property = "Kouka20"         , Header = "b19.90"        , IsAscending = false , ColType = ColumnSettingItem.ColumnType.CHECK } ,
			new ColumnSettingItem() {  Property = "Kouka21"         , Header = "b20.90"        , IsAscending = false , ColType = ColumnSettingItem.ColumnType.CHECK } ,
			new ColumnSettingItem() {  Property = "Kouka22"         , Header = "b21.90"        , IsAscending = false , ColType = ColumnSettingItem.ColumnType.CHECK } ,
			new ColumnSettingItem() {  Property = "Kouka23"         , Header = "b22.90"        , IsAscending = false , ColType = ColumnSettingItem.ColumnType.CHECK } ,
			new ColumnSettingItem() {  Property = "Kouka24"         , Header = "b23.90"        , IsAscending = false , ColType = ColumnSettingItem.ColumnType.CHECK } ,
			new ColumnSettingItem() {  Property = "Kouka25"         , Header = "b24.90"        , IsAscending = false , ColType = ColumnSettingItem.ColumnType.CHECK } ,
			new ColumnSettingItem() {  Property = "Kouka26"         , Header = "b25.90"        , IsAscending = false , ColType = ColumnSettingItem.ColumnType.CHECK } ,
			new ColumnSettingItem() {  Property = "Kouka27"         , Header = "b26.90"        , IsAscending = false , ColType = ColumnSettingItem.ColumnType.CHECK } ,
			new ColumnSettingItem() {  Property = "Kouka28"         , Header = "b27.90"        , IsAscending = false , ColType = ColumnSettingItem.ColumnType.CHECK } ,
			new ColumnSettingItem() {  Property = "Kouka29"         , Header = "b28.90"        , IsAscending = false , ColType = ColumnSettingItem.ColumnType.CHECK } ,
			new ColumnSettingItem() {  Property = "Kouka30"         , Header = "b29.90"        , IsAscending = false , ColType = ColumnSettingItem.ColumnType.CHECK } ,
			new ColumnSettingItem() {  Property = "Kouka31"         , Header = "b30.90"        , IsAscending = false , ColType = ColumnSettingItem.ColumnType.CHECK } ,
			new ColumnSettingItem() {  Property = "Kouka32"         , Header = "b31.90"        , IsAscending = false , ColType = ColumnSettingItem.ColumnType.CHECK } ,
			new ColumnSettingItem() {  Property = "AddressHex"      , Header = "アドレス"          , IsAscending = true  , IsReadOnly = true } ,
		};

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ColumnSettingSenpou()
		{
			// 初期IDとIndexをセット
			for (int i = 0; i < ColumnSettingList.Count; i++)
			{
				// The ID is the index of the matching callback in ComparerSenpou, so the list must
				// keep that order: KeitouName is 5, slot 1 takes 11 to 14 and each later slot 4
				// more, the flags Kouka01 to Kouka32 take 43 to 74 and AddressHex is 75.
				ColumnSettingList[i].ID = i;
				// Index starts the same as ID, so the default display order is the list order.
				ColumnSettingList[i].Index = i;
			}
		}

	}
}
