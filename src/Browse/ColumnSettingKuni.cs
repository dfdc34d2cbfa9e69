/*
 * Defines the default grid columns for the province table: 25 columns, with ID and Name first and
 * the address last, and two leading columns to freeze. Each of the four list kinds has a string
 * column and a count column. The string columns start Collapsed, which in WPF hides them and takes
 * no layout space. Only their count columns are visible at first. All the list and count columns,
 * plus ChihouName, are read-only. The twelve B1_ columns can be edited and default to descending.
 */
using System.Collections.Generic;
using System.Windows;

namespace N14PK.Browse
{
	/// <summary>
	/// 国のデータグリッドビューの設定
	/// </summary>
	public class ColumnSettingKuni
	{
		// 固定列数
		private static int _FrozenColumnCount = 2;
		/// <summary> DataGridの固定列数配列</summary>
		public static int FrozenColumnCount { get { return _FrozenColumnCount; } }

		/// <summary> DataGridのデータ表示列の設定 <para>ここで初期値と並び順を定義する</para></summary>
		public List<ColumnSettingItem> ColumnSettingList = new List<ColumnSettingItem>()
		{
			new ColumnSettingItem() {  Property = "ID"          , Header = "ID"           , IsAscending = true , IsReadOnly = true } ,
			new ColumnSettingItem() {  Property = "Name"        , Header = "名称"         , IsAscending = true  } ,
			new ColumnSettingItem() {  Property = "Yomi"        , Header = "読み"         , IsAscending = true  } ,
			new ColumnSettingItem() {  Property = "ChihouName"  , Header = "地方"         , IsAscending = true , IsReadOnly = true     } ,
			new ColumnSettingItem() {  Property = "StrKyotenList" , Header = "城リスト"     , IsAscending = false , IsReadOnly = true       ,  Visibility = Visibility.Collapsed  } ,
			new ColumnSettingItem() {  Property = "CntKyotenList" , Header = "城数"        , IsAscending = false , IsReadOnly = true         } ,
			new ColumnSettingItem() {  Property = "StrKuniList"   , Header = "国リスト1"    , IsAscending = false , IsReadOnly = true        ,  Visibility = Visibility.Collapsed  } ,
			new ColumnSettingItem() {  Property = "CntKuniList"   , Header = "国1数"       , IsAscending = false , IsReadOnly = true          } ,
			new ColumnSettingItem() {  Property = "StrYousyoList" , Header = "要所リスト"    , IsAscending = false , IsReadOnly = true       ,  Visibility = Visibility.Collapsed  } ,
			new ColumnSettingItem() {  Property = "CntYousyoList" , Header = "要所数"       , IsAscending = false , IsReadOnly = true         } ,
			new ColumnSettingItem() {  Property = "B1_70"        , Header = "70"           , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_71"        , Header = "71"           , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_72"        , Header = "72"           , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_73"        , Header = "73"           , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_74"        , Header = "74"           , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_75"        , Header = "75"           , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_76"        , Header = "76"           , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_77"        , Header = "77"           , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_78"        , Header = "78"           , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_79"        , Header = "79"           , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_7A"        , Header = "7A"           , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_7B"        , Header = "7B"           , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "StrKuniList2"  , Header = "国リスト2"    , IsAscending = false , IsReadOnly = true      ,  Visibility = Visibility.Collapsed  } ,
			new ColumnSettingItem() {  Property = "CntKuniList2"  , Header = "国2数"       , IsAscending = false , IsReadOnly = true        } ,

			new ColumnSettingItem() {  Property = "AddressHex"   , Header = "アドレス"     , IsAscending = true , IsReadOnly = true }  ,
		};

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ColumnSettingKuni()
		{
			// 初期IDとIndexをセット
			for (int i = 0; i < ColumnSettingList.Count; i++)
			{
				// IDs are the positions in the initializer. StrKyotenList is 4, the B1_ block runs
				// from 10 to 21, CntKuniList2 is 23 and AddressHex is 24. Adding or moving an
				// entry renumbers everything after it.
				ColumnSettingList[i].ID  = i;
				// Index begins equal to ID, so the first layout follows the initializer order,
				// hidden columns included.
				ColumnSettingList[i].Index = i;
			}
		}

	}
}
