/*
 * Defines the default grid columns for the strategy (gunryaku) table: six columns, one for each
 * callback of ComparerGunryaku and in the same order, with two leading columns frozen. Only ID and
 * the address are read-only; the name, the help text, the effect type and the effect value can be
 * edited.
 */
using System.Collections.Generic;

namespace N14PK.Browse
{
	/// <summary>
	/// 軍略のデータグリッドビューの設定
	/// </summary>
	public class ColumnSettingGunryaku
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
			new ColumnSettingItem() {  Property = "Help"        , Header = "ヘルプ"       , IsAscending = true  } ,
			new ColumnSettingItem() {  Property = "KoukaTypeID" , Header = "効果タイプ"   , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "KoukaValue"  , Header = "効果値"       , IsAscending = false } ,
			new ColumnSettingItem() {  Property = "AddressHex"  , Header = "アドレス"     , IsAscending = true  , IsReadOnly = true } ,
		};

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ColumnSettingGunryaku()
		{
			// 初期IDとIndexをセット
			for (int i = 0; i < ColumnSettingList.Count; i++)
			{
				// The ID is the index of the matching callback in ComparerGunryaku, so the list
				// must keep that order: Help is 2, KoukaTypeID is 3 and AddressHex is 5.
				ColumnSettingList[i].ID = i;
				// Index starts the same as ID, so the default display order is the list order.
				ColumnSettingList[i].Index = i;
			}
		}

	}
}
