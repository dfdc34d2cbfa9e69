/*
 * Defines the default grid columns for the policy table: ID and Name, fifteen editable B1_
 * columns, and a read-only address. Two leading columns are frozen. The B1_ columns default to
 * descending while ID, Name and the address default to ascending. A fresh list is built on every
 * construction, so edits to one instance's list do not reach another.
 */
using System.Collections.Generic;

namespace N14PK.Browse
{
	/// <summary>
	/// 方針のデータグリッドビューの設定
	/// </summary>
	public class ColumnSettingHoushin
	{
		// 固定列数
		private static int _FrozenColumnCount = 2;
		/// <summary> DataGridの固定列数配列</summary>
		public static int FrozenColumnCount { get { return _FrozenColumnCount; } }

		/// <summary> DataGridのデータ表示列の設定 <para>ここで初期値と並び順を定義する</para></summary>
		public List<ColumnSettingItem> ColumnSettingList = new List<ColumnSettingItem>()
		{
			new ColumnSettingItem()	{  Property = "ID"          , Header = "ID"           , IsAscending = true  , IsReadOnly = true    } ,
			new ColumnSettingItem()	{  Property = "Name"        , Header = "名称"         , IsAscending = true  } ,
			new ColumnSettingItem() {  Property = "B1_11"         , Header = "11"           , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_12"         , Header = "12"           , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_13"         , Header = "13"           , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_14"         , Header = "14"           , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_15"         , Header = "15"           , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_16"         , Header = "16"           , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_17"         , Header = "17"           , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_18"         , Header = "18"           , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_19"         , Header = "19"           , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_1A"         , Header = "1A"           , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_1B"         , Header = "1B"           , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_1C"         , Header = "1C"           , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_1D"         , Header = "1D"           , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_1E"         , Header = "1E"           , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_1F"         , Header = "1F"           , IsAscending = false } ,
			new ColumnSettingItem()	{  Property = "AddressHex"  , Header = "アドレス"     , IsAscending = true , IsReadOnly = true }  ,
		};

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ColumnSettingHoushin()
		{
			// 初期IDとIndexをセット
			for (int i = 0; i < ColumnSettingList.Count; i++)
			{
				// Each ID is the entry's list position, so B1_11 is 2, B1_1F is 16 and AddressHex
				// is 17. Any added column moves the address's ID up by one.
				ColumnSettingList[i].ID  = i;
				// Index copies the same position, so the first display order matches the list.
				ColumnSettingList[i].Index = i;
			}
		}

	}
}
