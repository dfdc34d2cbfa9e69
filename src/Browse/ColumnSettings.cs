/*
 * Holds the column layout and frozen-column count for every data grid, each at a fixed slot
 * number. The constructor fills both arrays from the per-table setting classes. The indexer hands
 * out the stored list for a slot. Reset swaps one slot back to a freshly built default list and
 * returns it. Slot numbers and Reference.DataName values must name the same table, because Reset
 * casts the slot number to that enum.
 */
using System.Collections.Generic;

namespace N14PK.Browse
{
	/// <summary>
	/// データグリッドビューの列設定
	/// </summary>
	public class ColumnSettings
	{

		/// <summary> 完全な列設定リスト配列 </summary>
		public List<ColumnSettingItem>[] DataArray { get; private set; }

		/// <summary> 各データグリッドビューの固定列数配列 </summary>
		public int[] FrozenColumnCountArray { get; private set; }


		/// <summary>
		/// 列設定 インデクサー
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public List<ColumnSettingItem> this[int index]
		{
			// Returns the stored list itself, not a copy, so changes a caller makes to its items
			// stay in DataArray.
			get
			{
				// An index outside the array's bounds throws IndexOutOfRangeException. A slot that
				// SetData never filled returns null.
				return DataArray[index];
			}
		}


		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ColumnSettings()
		{
			// Both arrays are built here, so the indexer and Reset can rely on DataArray existing
			// after construction.
			SetData();
		}


		/// <summary>
		/// データ列設定の生成
		/// </summary>
		private void SetData()
		{
			// The array length comes from Main.DataGridCount. Slots 0 to 23 are each filled below,
			// and any slot past those stays null. The statements do not run in slot order, but
			// each one writes a different slot, so their order has no effect.
			DataArray = new List<ColumnSettingItem>[Main.DataGridCount];
			DataArray[ 0] = new ColumnSettingBusyou().ColumnSettingList ;
			DataArray[ 1] = new ColumnSettingKyoten().ColumnSettingList;
			DataArray[ 2] = new ColumnSettingKukaku().ColumnSettingList;
			DataArray[ 3] = new ColumnSettingSeiryoku().ColumnSettingList;
			DataArray[ 4] = new ColumnSettingGundan().ColumnSettingList;
			DataArray[ 5] = new ColumnSettingButai().ColumnSettingList;
			DataArray[ 6] = new ColumnSettingTatemono().ColumnSettingList;
			DataArray[ 7] = new ColumnSettingKahou().ColumnSettingList;
			DataArray[ 8] = new ColumnSettingKokujin().ColumnSettingList;
			DataArray[11] = new ColumnSettingShisetsu().ColumnSettingList;
			DataArray[12] = new ColumnSettingSeisaku().ColumnSettingList;
			DataArray[13] = new ColumnSettingSenpou().ColumnSettingList;
			DataArray[14] = new ColumnSettingTokusei().ColumnSettingList;
			DataArray[15] = new ColumnSettingSeichouType().ColumnSettingList;
			DataArray[16] = new ColumnSettingChihou().ColumnSettingList;
			DataArray[17] = new ColumnSettingKuni().ColumnSettingList;
			// Slots 9 and 10 are filled after 11 to 17. Only the slot number decides where each
			// table's list lands.
			DataArray[ 9] = new ColumnSettingYousyo().ColumnSettingList;
			DataArray[10] = new ColumnSettingKaidou().ColumnSettingList;
			DataArray[18] = new ColumnSettingKouka().ColumnSettingList;
			DataArray[19] = new ColumnSettingHoushin().ColumnSettingList;
			DataArray[20] = new ColumnSettingGunryaku().ColumnSettingList;
			DataArray[21] = new ColumnSettingJoukaku().ColumnSettingList;
			DataArray[22] = new ColumnSettingKyotenName().ColumnSettingList;
			DataArray[23] = new ColumnSettingParam().ColumnSettingList;

			// Frozen counts are read from static getters, so no settings instance is needed. Each
			// slot uses the same numbering as DataArray above.
			FrozenColumnCountArray = new int[Main.DataGridCount];
			FrozenColumnCountArray[0] = ColumnSettingBusyou.FrozenColumnCount;
			FrozenColumnCountArray[1] = ColumnSettingKyoten.FrozenColumnCount;
			FrozenColumnCountArray[2] = ColumnSettingKukaku.FrozenColumnCount;
			FrozenColumnCountArray[3] = ColumnSettingSeiryoku.FrozenColumnCount;
			FrozenColumnCountArray[4] = ColumnSettingGundan.FrozenColumnCount;
			FrozenColumnCountArray[5] = ColumnSettingButai.FrozenColumnCount;
			FrozenColumnCountArray[6] = ColumnSettingTatemono.FrozenColumnCount;
			FrozenColumnCountArray[7] = ColumnSettingKahou.FrozenColumnCount;
			FrozenColumnCountArray[8] = ColumnSettingKokujin.FrozenColumnCount;
			FrozenColumnCountArray[11] = ColumnSettingShisetsu.FrozenColumnCount;
			FrozenColumnCountArray[12] = ColumnSettingSeisaku.FrozenColumnCount;
			FrozenColumnCountArray[13] = ColumnSettingSenpou.FrozenColumnCount;
			FrozenColumnCountArray[16] = ColumnSettingChihou.FrozenColumnCount;
			FrozenColumnCountArray[14] = ColumnSettingTokusei.FrozenColumnCount;
			FrozenColumnCountArray[15] = ColumnSettingSeichouType.FrozenColumnCount;
			FrozenColumnCountArray[17] = ColumnSettingKuni.FrozenColumnCount;
			FrozenColumnCountArray[ 9] = ColumnSettingYousyo.FrozenColumnCount;
			FrozenColumnCountArray[10] = ColumnSettingKaidou.FrozenColumnCount;
			FrozenColumnCountArray[18] = ColumnSettingKouka.FrozenColumnCount;
			FrozenColumnCountArray[19] = ColumnSettingHoushin.FrozenColumnCount;
			FrozenColumnCountArray[20] = ColumnSettingGunryaku.FrozenColumnCount;
			FrozenColumnCountArray[21] = ColumnSettingJoukaku.FrozenColumnCount;
			FrozenColumnCountArray[22] = ColumnSettingKyotenName.FrozenColumnCount;
			FrozenColumnCountArray[23] = ColumnSettingParam.FrozenColumnCount;
		}

		/// <summary>
		/// 列設定をデフォルトに戻す
		/// </summary>
		/// <param name="dataGridIndex"></param>
		/// <returns></returns>
		public List<ColumnSettingItem> Reset(int dataGridIndex)
		{
			// Casts the slot number to Reference.DataName. Each case builds a new settings object,
			// so IDs and Index restart from their list positions, and any change made to the old
			// list's items is dropped. Callers still holding the old list keep that old instance.
			switch ((Reference.DataName)dataGridIndex)
			{
				case Reference.DataName.武将:
					DataArray[dataGridIndex] = new ColumnSettingBusyou().ColumnSettingList;
					break;
				case Reference.DataName.拠点:
					DataArray[dataGridIndex] = new ColumnSettingKyoten().ColumnSettingList;
					break;
				case Reference.DataName.区画:
					DataArray[dataGridIndex] = new ColumnSettingKukaku().ColumnSettingList;
					break;
				case Reference.DataName.勢力:
					DataArray[dataGridIndex] = new ColumnSettingSeiryoku().ColumnSettingList;
					break;
				case Reference.DataName.軍団:
					DataArray[dataGridIndex] = new ColumnSettingGundan().ColumnSettingList;
					break;
				case Reference.DataName.部隊:
					DataArray[dataGridIndex] = new ColumnSettingButai().ColumnSettingList;
					break;
				case Reference.DataName.建物:
					DataArray[dataGridIndex] = new ColumnSettingTatemono().ColumnSettingList;
					break;
				case Reference.DataName.家宝:
					DataArray[dataGridIndex] = new ColumnSettingKahou().ColumnSettingList;
					break;
				case Reference.DataName.国人衆:
					DataArray[dataGridIndex] = new ColumnSettingKokujin().ColumnSettingList;
					break;
				case Reference.DataName.施設:
					DataArray[dataGridIndex] = new ColumnSettingShisetsu().ColumnSettingList;
					break;
				case Reference.DataName.政策:
					DataArray[dataGridIndex] = new ColumnSettingSeisaku().ColumnSettingList;
					break;
				case Reference.DataName.戦法:
					DataArray[dataGridIndex] = new ColumnSettingSenpou().ColumnSettingList;
					break;
				case Reference.DataName.特性:
					DataArray[dataGridIndex] = new ColumnSettingTokusei().ColumnSettingList;
					break;
				case Reference.DataName.成長型:
					DataArray[dataGridIndex] = new ColumnSettingSeichouType().ColumnSettingList;
					break;
				case Reference.DataName.国:
					DataArray[dataGridIndex] = new ColumnSettingKuni().ColumnSettingList;
					break;
				case Reference.DataName.地方:
					DataArray[dataGridIndex] = new ColumnSettingChihou().ColumnSettingList;
					break;
				case Reference.DataName.要所:
					DataArray[dataGridIndex] = new ColumnSettingYousyo().ColumnSettingList;
					break;
				case Reference.DataName.街道:
					DataArray[dataGridIndex] = new ColumnSettingKaidou().ColumnSettingList;
					break;
				case Reference.DataName.効果:
					DataArray[dataGridIndex] = new ColumnSettingKouka().ColumnSettingList;
					break;
				case Reference.DataName.方針:
					DataArray[dataGridIndex] = new ColumnSettingHoushin().ColumnSettingList;
					break;
				case Reference.DataName.軍略:
					DataArray[dataGridIndex] = new ColumnSettingGunryaku().ColumnSettingList;
					break;
				case Reference.DataName.城郭:
					DataArray[dataGridIndex] = new ColumnSettingJoukaku().ColumnSettingList;
					break;
				case Reference.DataName.拠点名:
					DataArray[dataGridIndex] = new ColumnSettingKyotenName().ColumnSettingList;
					break;
				case Reference.DataName.Param:
					DataArray[dataGridIndex] = new ColumnSettingParam().ColumnSettingList;
					break;
				// A number matching no listed enum value leaves the slot as it was.
				default:
					break;
			}
			// Returns whatever the slot now holds: the new default list, or the unchanged entry
			// when no case matched.
			return DataArray[dataGridIndex];
		}
	}
}
