/*
 * Defines the default grid columns for the base-name table: four columns, one for each callback of
 * ComparerKyotenName and in the same order, with two leading columns frozen. ID and the address
 * are read-only; the name and its reading can be edited.
 */
using System.Collections.Generic;

namespace N14PK.Browse
{
	/// <summary>
	/// 拠点名のデータグリッドビューの設定
	/// </summary>
	public class ColumnSettingKyotenName
	{
		// 固定列数
		private static int _FrozenColumnCount = 2;
		/// <summary> DataGridの固定列数配列</summary>
		public static int FrozenColumnCount { get { return _FrozenColumnCount; } }

		/// <summary> DataGridのデータ表示列の設定 <para>ここで初期値と並び順を定義する</para></summary>
		public List<ColumnSettingItem> ColumnSettingList = new List<ColumnSettingItem>()
		{
			new ColumnSettingItem() {  Property = "ID"          , Header = "ID"           , IsAscending = true  , IsReadOnly = true } ,
			new ColumnSettingItem() {  Property = "Name"        , Header = "名称"         , IsAscending = true  } ,
			new ColumnSettingItem() {  Property = "Yomi"        , Header = "読み"         , IsAscending = true  } ,
			new ColumnSettingItem() {  Property = "AddressHex"  , Header = "アドレス"     , IsAscending = true  , IsReadOnly = true } ,
		};

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ColumnSettingKyotenName()
		{
			// 初期IDとIndexをセット
			for (int i = 0; i < ColumnSettingList.Count; i++)
			{
				// The ID is the index of the matching callback in ComparerKyotenName: Name is 1,
				// Yomi is 2 and AddressHex is 3.
				ColumnSettingList[i].ID = i;
				// Index starts the same as ID, so the default display order is the list order.
				ColumnSettingList[i].Index = i;
			}
		}

	}
}
