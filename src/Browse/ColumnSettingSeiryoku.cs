/*
 * Defines the default grid columns for the faction table: 44 columns, one for each callback of
 * ComparerSeiryoku and in the same order, with two leading columns frozen. ID, the derived name
 * columns, every list count and list text and the address are read-only. Name, Yomi, the two trust
 * values, the B4_ fields, crest, flag, clan, creativity and attitude can be edited. The four lists
 * of unknown content start collapsed.
 */
using System.Collections.Generic;
using System.Windows;

namespace N14PK.Browse
{
	/// <summary>
	/// 勢力のデータグリッドビューの設定
	/// </summary>
	public class ColumnSettingSeiryoku
	{
		// 固定列数
		private static int _FrozenColumnCount = 2;
		/// <summary> DataGridの固定列数配列</summary>
		public static int FrozenColumnCount { get { return _FrozenColumnCount; } }

		/// <summary> DataGridのデータ表示列の設定 <para>ここで初期値と並び順を定義する</para></summary>
		public List<ColumnSettingItem> ColumnSettingList = new List<ColumnSettingItem>()
		{
			new ColumnSettingItem() {  Property = "ID"                   , Header = "ID"             , IsAscending = true  , IsReadOnly = true } ,
			new ColumnSettingItem() {  Property = "Name"                 , Header = "名称"           , IsAscending = true  } ,
			new ColumnSettingItem() {  Property = "Yomi"                 , Header = "読み"           , IsAscending = true  } ,
			new ColumnSettingItem() {  Property = "KoyuuSeisakuName"     , Header = "固有政策"       , IsAscending = true  , IsReadOnly = true } ,
			new ColumnSettingItem() {  Property = "TousyuName"           , Header = "当主"           , IsAscending = true  , IsReadOnly = true } ,
			new ColumnSettingItem() {  Property = "ShinyouPlayer"        , Header = "信用(プレイヤー)" , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "ShinyouChoutei"       , Header = "信用(朝廷)"     , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "CntGundanList"        , Header = "軍団数"         , IsAscending = false , IsReadOnly = true } ,
			new ColumnSettingItem() {  Property = "StrGundanList"        , Header = "軍団リスト"     , IsAscending = false , IsReadOnly = true } ,
			new ColumnSettingItem() {  Property = "CntSeijinmaeList"     , Header = "成人前数"       , IsAscending = false , IsReadOnly = true } ,
			new ColumnSettingItem() {  Property = "StrSeijinmaeList"     , Header = "成人前リスト"   , IsAscending = false , IsReadOnly = true } ,
			new ColumnSettingItem() {  Property = "CntList_00EC"         , Header = "CntListEC"      , IsAscending = false , IsReadOnly = true , Visibility = Visibility.Collapsed } ,
			new ColumnSettingItem() {  Property = "StrList_00EC"         , Header = "ListEC"         , IsAscending = false , IsReadOnly = true , Visibility = Visibility.Collapsed } ,
			new ColumnSettingItem() {  Property = "CntList_00F8"         , Header = "CntListF8"      , IsAscending = false , IsReadOnly = true , Visibility = Visibility.Collapsed } ,
			new ColumnSettingItem() {  Property = "StrList_00F8"         , Header = "ListF8"         , IsAscending = false , IsReadOnly = true , Visibility = Visibility.Collapsed } ,
			new ColumnSettingItem() {  Property = "CntHimeList"          , Header = "姫数"           , IsAscending = false , IsReadOnly = true } ,
			new ColumnSettingItem() {  Property = "StrHimeList"          , Header = "姫リスト"       , IsAscending = false , IsReadOnly = true } ,
			new ColumnSettingItem() {  Property = "CntDoumeiList"        , Header = "同盟数"         , IsAscending = false , IsReadOnly = true } ,
			new ColumnSettingItem() {  Property = "StrDoumeiList"        , Header = "同盟リスト"     , IsAscending = false , IsReadOnly = true } ,
			new ColumnSettingItem() {  Property = "CntTeisenList"        , Header = "停戦数"         , IsAscending = false , IsReadOnly = true } ,
			new ColumnSettingItem() {  Property = "StrTeisenList"        , Header = "停戦リスト"     , IsAscending = false , IsReadOnly = true } ,
			new ColumnSettingItem() {  Property = "CntKahouList"         , Header = "家宝数"         , IsAscending = false , IsReadOnly = true } ,
			new ColumnSettingItem() {  Property = "StrKahouList"         , Header = "家宝リスト"     , IsAscending = false , IsReadOnly = true } ,
			new ColumnSettingItem() {  Property = "B4_0140"              , Header = "140.4B"         , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "KamonID"              , Header = "家紋"           , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "HataID"               , Header = "旗"             , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B4_014C"              , Header = "14C.4B"         , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "KetsuzokuID"          , Header = "血族"           , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "JuuzokuSeiryokuName"  , Header = "従属先"         , IsAscending = true  , IsReadOnly = true } ,
			new ColumnSettingItem() {  Property = "CntSeiryokuList_0520" , Header = "勢力数520"      , IsAscending = false , IsReadOnly = true } ,
			new ColumnSettingItem() {  Property = "StrSeiryokuList_0520" , Header = "勢力リスト520"  , IsAscending = false , IsReadOnly = true } ,
			new ColumnSettingItem() {  Property = "CntList_0530"         , Header = "CntList530"     , IsAscending = false , IsReadOnly = true , Visibility = Visibility.Collapsed } ,
			new ColumnSettingItem() {  Property = "StrList_0530"         , Header = "List530"        , IsAscending = false , IsReadOnly = true , Visibility = Visibility.Collapsed } ,
			new ColumnSettingItem() {  Property = "KyotenName"           , Header = "本拠"           , IsAscending = true  , IsReadOnly = true } ,
			new ColumnSettingItem() {  Property = "BusyouName"           , Header = "武将"           , IsAscending = true  , IsReadOnly = true } ,
			new ColumnSettingItem() {  Property = "CntSeiryokuList_10AC" , Header = "勢力数10AC"     , IsAscending = false , IsReadOnly = true } ,
			new ColumnSettingItem() {  Property = "StrSeiryokuList_10AC" , Header = "勢力リスト10AC" , IsAscending = false , IsReadOnly = true } ,
			new ColumnSettingItem() {  Property = "CntSeiryokuList_10BC" , Header = "勢力数10BC"     , IsAscending = false , IsReadOnly = true } ,
			new ColumnSettingItem() {  Property = "StrSeiryokuList_10BC" , Header = "勢力リスト10BC" , IsAscending = false , IsReadOnly = true } ,
			new ColumnSettingItem() {  Property = "CntList_10CC"         , Header = "CntList10CC"    , IsAscending = false , IsReadOnly = true , Visibility = Visibility.Collapsed } ,
			new ColumnSettingItem() {  Property = "StrList_10CC"         , Header = "List10CC"       , IsAscending = false , IsReadOnly = true , Visibility = Visibility.Collapsed } ,
			new ColumnSettingItem() {  Property = "Souzousei"            , Header = "創造性"         , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "Taido"                , Header = "態度"           , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "AddressHex"           , Header = "アドレス"       , IsAscending = true  , IsReadOnly = true } ,
		};

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ColumnSettingSeiryoku()
		{
			// 初期IDとIndexをセット
			for (int i = 0; i < ColumnSettingList.Count; i++)
			{
				// The ID is the index of the matching callback in ComparerSeiryoku, so the list
				// must keep that order: TousyuName is 4, StrGundanList is 8, KyotenName is 33 and
				// AddressHex is 43.
				ColumnSettingList[i].ID = i;
				// Index starts the same as ID, so the default display order is the list order.
				ColumnSettingList[i].Index = i;
			}
		}

	}
}
