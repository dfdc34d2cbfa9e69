/*
 * Loads every faction record from entry 2 of the index address table, which supplies the count,
 * the first record's address and the record size. Records are read in parallel or in sequence and
 * kept in ID order. Lookups by address, ID or name scan the array linearly, and the name lists for
 * the grids' combo boxes and the window's faction combo box are built from it on every get.
 */
namespace N14PK
{
	using System;
	using System.Collections.Generic;
	using System.Threading.Tasks;

	public class SeiryokuTable
	{
		#region static

		public static int IndexTableAddress => Reference.IndexAddressTbl[(int)IndexAddressTable.Index.勢力].PtrBegin;
		public static int Count => Reference.IndexAddressTbl[(int)IndexAddressTable.Index.勢力].Count;
		public static int Size => Reference.IndexAddressTbl[(int)IndexAddressTable.Index.勢力].DataSize;

		/// <summary>
		/// The player's faction, which the window preselects in its faction combo box. No file
		/// tells where the game keeps it, so it stays -1: nothing is preselected.
		/// </summary>
		public static int PlayerSeiryokuID = -1;

		#endregion

		#region プロパティ

		public Seiryoku[] DataArray { get; set; }

		/// <summary>
		/// 勢力名一覧: the named factions in ID order and one empty entry last, the names that
		/// GetNameByAddress gives and GetAddressByName takes.
		/// </summary>
		public List<string> SeiryokuNameList
		{
			get
			{
				var list = new List<string>();
				foreach (var data in DataArray)
				{
					if (!string.IsNullOrEmpty(data.Name))
						list.Add(data.Name);
				}
				list.Add(string.Empty);
				return list;
			}
		}

		/// <summary>
		/// IDs of the named factions in ID order; SeiryokuAndTousyuNameList holds their labels at
		/// the same positions.
		/// </summary>
		public List<int> SeiryokuIDList
		{
			get
			{
				var list = new List<int>();
				foreach (var data in DataArray)
				{
					if (!string.IsNullOrEmpty(data.Name))
						list.Add(data.ID);
				}
				return list;
			}
		}

		/// <summary>
		/// 勢力名:当主名
		/// </summary>
		public List<string> SeiryokuAndTousyuNameList
		{
			get
			{
				var list = new List<string>();
				foreach (var data in DataArray)
				{
					if (!string.IsNullOrEmpty(data.Name))
						list.Add(data.Name + ":" + data.TousyuName);
				}
				return list;
			}
		}

		#endregion

		#region Finder

		/// <summary>
		/// Returns the record at that address, or null when none has it.
		/// </summary>
		public Seiryoku this[int address]
		{
			get { return Array.Find(DataArray, d => d.Address == address); }
		}

		/// <summary>
		/// 勢力アドレスから勢力名を取得: empty for 0, eight hex digits for an unknown address.
		/// </summary>
		public string GetNameByAddress(int address)
		{
			if (address == 0)
				return string.Empty;

			var data = Array.Find(DataArray, d => d.Address == address);
			if (data != null)
				return data.Name;
			return address.ToString("X8");
		}

		/// <summary>
		/// 勢力アドレスからIDを取得: -1 for 0 and for an unknown address.
		/// </summary>
		public int GetIDByAddress(int address)
		{
			if (address == 0)
				return -1;

			var data = Array.Find(DataArray, d => d.Address == address);
			if (data != null)
				return data.ID;
			return -1;
		}

		/// <summary>
		/// 勢力名から勢力アドレスを取得: 0 for an empty or unknown name.
		/// </summary>
		public int GetAddressByName(string name)
		{
			if (string.IsNullOrEmpty(name))
				return 0;

			var data = Array.Find(DataArray, d => d.Name == name);
			if (data != null)
				return data.Address;
			return 0;
		}

		/// <summary>
		/// 勢力IDから勢力アドレスを取得: 0 when no record has that ID, as for -1.
		/// </summary>
		public int GetAddressByID(int id)
		{
			var data = Array.Find(DataArray, d => d.ID == id);
			if (data != null)
				return data.Address;
			return 0;
		}

		#endregion

		#region コンストラクタ

		public SeiryokuTable()
		{
			SetData(Reference.IsMultiThread);
		}

		#endregion

		#region データ取得

		private void SetData(bool isMultiThread)
		{
			var list = new List<Seiryoku>();

			if (isMultiThread)
			{
				Parallel.For(0, Count, delegate (int i)
				{
					SetDataArray(ref list, i);
				});

				// 並び替え
				list.Sort(delegate (Seiryoku d1, Seiryoku d2)
				{
					return d1.ID - d2.ID;
				});
			}
			else
			{
				for (int i = 0; i < Count; i++)
				{
					SetDataArray(ref list, i);
				}
			}

			DataArray = list.ToArray();
		}

		private void SetDataArray(ref List<Seiryoku> list, int i)
		{
			var address = Reference.IndexAddressTbl[(int)IndexAddressTable.Index.勢力].PtrFirstData + (Size * i);
			var data = new Seiryoku(address, i);
			data.PropertyChanged += Seiryoku.OnPropertyChanged;
			lock (list)
			{
				list.Add(data);
			}
		}

		#endregion
	}
}
