/*
 * Defines the default grid columns for the effect table: eight columns, two of them frozen. Only
 * ID and the address are read-only. The name, the help text and the four B1_ columns can be
 * edited.
 */
using System.Collections.Generic;

namespace N14PK.Browse
{
	/// <summary>
	/// 効果(戦法効果)のデータグリッドビューの設定
	/// </summary>
	public class ColumnSettingKouka
	{
		// 固定列数
		private static int _FrozenColumnCount = 2;
		/// <summary> DataGridの固定列数配列</summary>
		public static int FrozenColumnCount { get { return _FrozenColumnCount; } }

		/// <summary> DataGridのデータ表示列の設定 <para>ここで初期値と並び順を定義する</para></summary>
		public List<ColumnSettingItem> ColumnSettingList = new List<ColumnSettingItem>()
		{
			new ColumnSettingItem()	{  Property = "ID"          , Header = "ID"           , IsAscending = true  ,  IsReadOnly = true     } ,
			new ColumnSettingItem()	{  Property = "Name"        , Header = "名称"         , IsAscending = true  } ,
			new ColumnSettingItem()	{  Property = "HelpText"    , Header = "ヘルプテキスト" , IsAscending = true  } ,
			new ColumnSettingItem() {  Property = "B1_3C"         , Header = "3C"           , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_3D"         , Header = "3D"           , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_3E"         , Header = "3E"           , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "B1_3F"         , Header = "3F"           , IsAscending = false } ,
			new ColumnSettingItem()	{  Property = "AddressHex"  , Header = "アドレス"     , IsAscending = true , IsReadOnly = true }  ,
		};

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ColumnSettingKouka()
		{
			// 初期IDとIndexをセット
			for (int i = 0; i < ColumnSettingList.Count; i++)
			{
				// IDs follow list order. ID is 0, HelpText is 2, B1_3C to B1_3F take 3 to 6, and
				// AddressHex takes 7.
				ColumnSettingList[i].ID  = i;
				// Index starts the same as ID, so the default display order is the list order.
				ColumnSettingList[i].Index = i;
			}
		}

	}
}
