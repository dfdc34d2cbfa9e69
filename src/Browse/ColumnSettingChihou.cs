/*
 * Defines the default grid columns for the regional table: ten columns in display order, and a
 * fixed count of two leading columns to freeze. ID, the two list columns and the address are
 * read-only, while Name, Yomi and the four B4_ columns can be edited. Every new instance builds
 * its own fresh list.
 */
using System.Collections.Generic;

namespace N14PK.Browse
{
	/// <summary>
	/// 地方(町)のデータグリッドビューの設定
	/// </summary>
	public class ColumnSettingChihou
	{
		// 固定列数
		private static int _FrozenColumnCount = 2;
		/// <summary> DataGridの固定列数配列</summary>
		public static int FrozenColumnCount { get { return _FrozenColumnCount; } }

		/// <summary> DataGridのデータ表示列の設定 <para>ここで初期値と並び順を定義する</para></summary>
		public List<ColumnSettingItem> ColumnSettingList = new List<ColumnSettingItem>()
		{
			new ColumnSettingItem()	{  Property = "ID"          , Header = "ID"           , IsAscending = true , IsReadOnly = true } ,
			new ColumnSettingItem()	{  Property = "Name"        , Header = "名称"         , IsAscending = true  } ,
			new ColumnSettingItem()	{  Property = "Yomi"        , Header = "読み"         , IsAscending = true  } ,
			new ColumnSettingItem()	{  Property = "StrChihouList" , Header = "地方リスト"  , IsAscending = true , IsReadOnly = true }  ,
			new ColumnSettingItem()	{  Property = "CntChihouList" , Header = "リスト数"    , IsAscending = false , IsReadOnly = true }  ,
			new ColumnSettingItem() {  Property = "B4_28"         , Header = "28.4B"        , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B4_2C"         , Header = "2C.4B"        , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B4_30"         , Header = "30.4B"        , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B4_34"         , Header = "34.4B"        , IsAscending = false } ,
			new ColumnSettingItem()	{  Property = "AddressHex"  , Header = "アドレス"     , IsAscending = true , IsReadOnly = true }  ,
		};

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ColumnSettingChihou()
		{
			// 初期IDとIndexをセット
			for (int i = 0; i < ColumnSettingList.Count; i++)
			{
				// Each ID is the entry's position in the initializer, so CntChihouList gets 4 and
				// AddressHex gets 9. Inserting an entry shifts every ID after it.
				ColumnSettingList[i].ID = i;
				// Index starts equal to ID, so the display order begins as the list order.
				ColumnSettingList[i].Index = i;
			}
		}

	}
}
