/*
 * Defines the default grid columns for the parameter table. No columns are frozen. Every column
 * except Value is read-only, so the current value is the only field that can be edited. IsChange
 * is the only column here that sets ColType, to CHECK, and it defaults to descending.
 */
using System.Collections.Generic;

namespace N14PK.Browse
{
	/// <summary>
	/// パラメータのデータグリッドビューの設定
	/// </summary>
	public class ColumnSettingParam
	{
		// 固定列数
		private static int _FrozenColumnCount = 0;
		/// <summary> DataGridの固定列数配列</summary>
		public static int FrozenColumnCount { get { return _FrozenColumnCount; } }

		/// <summary> DataGridのデータ表示列の設定 <para>ここで初期値と並び順を定義する</para></summary>
		public List<ColumnSettingItem> ColumnSettingList = new List<ColumnSettingItem>()
		{
			new ColumnSettingItem()	{  Property = "ID"          , Header = "ID"              , IsAscending = true  , IsReadOnly = true    } ,
			new ColumnSettingItem()	{  Property = "Name"        , Header = "パラメータ名"     , IsAscending = true  , IsReadOnly = true    } ,
			new ColumnSettingItem()	{  Property = "HelpText"    , Header = "ヘルプテキスト"    , IsAscending = true  , IsReadOnly = true   } ,
			new ColumnSettingItem()	{  Property = "DefaultValue", Header = "デフォルト値"     , IsAscending = true  , IsReadOnly = true   } ,
			new ColumnSettingItem()	{  Property = "Value"       , Header = "現在の値"          , IsAscending = true  } ,
			new ColumnSettingItem() {  Property = "IsChange"     , Header = "≠デフォルト値"    , IsAscending = false , IsReadOnly = true  ,  ColType = ColumnSettingItem.ColumnType.CHECK  } ,

			new ColumnSettingItem()	{  Property = "AddressHex"  , Header = "アドレス"     , IsAscending = true  , IsReadOnly = true } ,
		};

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ColumnSettingParam()
		{
			// 初期IDとIndexをセット
			for (int i = 0; i < ColumnSettingList.Count; i++)
			{
				// IDs are list positions: Value is 4, IsChange is 5 and AddressHex is 6.
				ColumnSettingList[i].ID  = i;
				// Index starts equal to ID, giving the list order as the initial display order.
				ColumnSettingList[i].Index = i;
			}
		}

	}
}
