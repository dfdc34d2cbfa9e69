/*
 * Loads the corps records from the game process into an array and answers lookups against it. The
 * constructor reads every slot of index table entry 3 and keeps only records whose PtrSeiryoku is
 * nonzero. The slots are read either one after another or with Parallel.For followed by a sort on
 * ID. All finders then scan DataArray linearly, by Address or by Name, and most treat address 0 as
 * "none", returning -1, an empty string, false or 0. WriteDataToText dumps whatever the
 * constructor loaded.
 */
namespace N14PK
{
	using System;
	using System.IO;
	using System.Text;
	using System.Collections.Generic;
	using System.Threading.Tasks;

	public class GundanTable
	{
		#region static

		/// <summary>
		/// These three values come from entry 3 of Reference.IndexAddressTbl and are re-read on
		/// every access rather than cached.
		/// </summary>
		public static int IndexTableAddress => Reference.IndexAddressTbl[(int)IndexAddressTable.Index.軍団].PtrBegin;
		public static int Count => Reference.IndexAddressTbl[(int)IndexAddressTable.Index.軍団].Count;
		public static int Size => Reference.IndexAddressTbl[(int)IndexAddressTable.Index.軍団].DataSize;

		#endregion

		#region プロパティ

		public Gundan[] DataArray { get; set; }

		/// <summary>
		/// 軍団一覧
		/// </summary>
		public string[] NameArray
		{
			get
			{
				// A new list is built on every get, skipping null or empty names and always
				// appending one empty string, so three named records yield four elements, the last
				// one empty.
				var array = new List<string>();
				foreach (var pdata in DataArray)
				{
					if (!string.IsNullOrEmpty(pdata.Name))
						array.Add(pdata.Name);
				}
				array.Add(string.Empty);
				return array.ToArray();
			}
		}

		#endregion

		#region Finder

		public Gundan this[int address]
		{
			get
			{
				// Returns the first record whose Address matches, or null when none does.
				return Array.Find(DataArray, d => d.Address == address);
			}
		}

		public int GetIndexByAddress(int address)
		{
			return Array.FindIndex(DataArray, d => d.Address == address);
		}

		/// <summary>
		/// 軍団アドレスからIDを取得
		/// </summary>
		public int GetIDByAddress(int address)
		{
			// Both address 0 and an address with no matching record give -1.
			if (address == 0)
				return -1;

			var data = Array.Find(DataArray, d => d.Address == address);
			if (data != null)
				return data.ID;
			return -1;
		}

		/// <summary>
		/// 軍団アドレスから軍団長名を取得
		/// </summary>
		public string GetGundanchouNameByAddress(int address)
		{
			if (address == 0)
				return string.Empty;

			// An unknown nonzero address comes back as eight uppercase hex digits, e.g. 0x1A2B3C
			// gives "001A2B3C", so a caller always has some text to show.
			var data = Array.Find(DataArray, d => d.Address == address);
			if (data != null)
				return data.GundanchouName;
			if (address != 0)
				return address.ToString("X8");
			return string.Empty;
		}

		public bool IsChokkatsu(int address)
		{
			if (address == 0)
				return false;

			// True only if the record exists, its PtrSeiryoku is nonzero, Reference.SeiryokuTbl is
			// loaded, and the entry it returns for PtrSeiryoku has PtrTousyu equal to this
			// record's PtrGundanchou; each failed step falls through to false.
			var data = Array.Find(DataArray, d => d.Address == address);
			if (data != null)
			{
				if (data.PtrSeiryoku != 0)
				{
					if (Reference.SeiryokuTbl != null)
					{
						var seiryoku = Reference.SeiryokuTbl[data.PtrSeiryoku];
						if (seiryoku != null && data.PtrGundanchou == seiryoku.PtrTousyu)
							return true;
					}
				}
			}
			return false;
		}

		public bool IsHensei(int address)
		{
			if (address == 0)
				return false;

			// Address 0 and unknown addresses both give false.
			var data = Array.Find(DataArray, d => d.Address == address);
			if (data != null)
			{
				// 本拠のアドレスが設定されているかどうか
				if (data.PtrHonkyo != 0)
					return true;
			}
			return false;
		}

		public bool IsGundanchou(int gundanaddress, int busyouaddress)
		{
			// A zero in either argument gives false before any search is made.
			if (gundanaddress == 0 || busyouaddress == 0)
				return false;

			var data = Array.Find(DataArray, d => d.Address == gundanaddress);
			if (data != null)
			{
				if (busyouaddress == data.PtrGundanchou)
					return true;
			}
			return false;
		}

		public string GetSeiryokuName(int address)
		{
			// There is no early check for 0 here; a miss gives hex text for a nonzero address and
			// an empty string for 0.
			var data = Array.Find(DataArray, d => d.Address == address);
			if (data != null)
				return data.SeiryokuName;
			if (address != 0)
				return address.ToString("X8");
			return string.Empty;
		}

		/// <summary>
		/// 勢力アドレスを取得
		/// </summary>
		public int GetSeiryokuAddress(int address)
		{
			var data = Array.Find(DataArray, d => d.Address == address);
			if (data != null)
				return data.PtrSeiryoku;
			// On a miss the input address is returned unchanged, so a value that is not a known
			// corps address passes straight through.
			if (address != 0)
				return address;
			return 0;
		}

		/// <summary>
		/// 軍団アドレスから軍団・武将名を取得
		/// </summary>
		public string GetNameByAddress(int address)
		{
			if (address == 0)
				return string.Empty;

			var data = Array.Find(DataArray, d => d.Address == address);
			if (data != null)
				return data.Name;
			// Any nonzero miss is returned as eight hex digits rather than empty.
			return address.ToString("X8");
		}

		/// <summary>
		/// 軍団アドレスから勢力IDを取得
		/// </summary>
		public int GetSeiryokuIDByAddress(int address)
		{
			if (address == 0)
				return -1;

			var data = Array.Find(DataArray, d => d.Address == address);
			if (data != null)
				return data.SeiryokuID;
			return -1;
		}

		/// <summary>
		/// 軍団名・武将名から軍団アドレスを取得
		/// </summary>
		public int GetAddressByName(string seiryokuAndGundanchouName)
		{
			if (string.IsNullOrEmpty(seiryokuAndGundanchouName))
				return 0;
			// The name must match exactly, and with duplicate names the first record in DataArray
			// wins; 0 means empty input or no match.
			var data = Array.Find(DataArray, d => d.Name == seiryokuAndGundanchouName);
			if (data != null)
				return data.Address;
			return 0;
		}

		/// <summary>
		/// 軍団名・武将名から軍団データを取得
		/// </summary>
		public Gundan GetDataByName(string seiryokuAndGundanchouName)
		{
			if (string.IsNullOrEmpty(seiryokuAndGundanchouName))
				return null;
			return Array.Find(DataArray, d => d.Name == seiryokuAndGundanchouName);
		}

		#endregion

		#region コンストラクタ

		public GundanTable()
		{
			// Game memory is read immediately, and Reference.IsMultiThread picks parallel or
			// sequential loading.
			SetData(Reference.IsMultiThread);
		}

		#endregion

		#region データ取得

		private void SetData()
		{
			SetData(false);
		}

		private void SetData(bool isMultiThread)
		{
			// 変数定義
			var list = new List<Gundan>();

			// データ配列取得
			if (isMultiThread)
			{
				// 並列処理
				Parallel.For(0, Count, delegate (int i)
				{
					// Iterations run in any order on pool threads, so the list order is arbitrary
					// until the sort below.
					SetDataArray(ref list, i);
				});

				// 並び替え
				list.Sort(delegate (Gundan d1, Gundan d2)
				{
					// Orders by ascending ID, e.g. IDs 5 and 2 give 3, so 2 is placed first.
					return d1.ID - d2.ID;
				});
			}
			else
			{
				// データ確認
				for (int i = 0; i < Count; i++)
				{
					SetDataArray(ref list, i);
				}
			}

			// Filtered slots are absent, so the array can be shorter than Count and an array index
			// is not a slot number; use GetIndexByAddress or ID instead.
			DataArray = list.ToArray();
		}

		private void SetDataArray(ref List<Gundan> list, int i)
		{
			// 変数定義
			var address = Reference.IndexAddressTbl[(int)IndexAddressTable.Index.軍団].PtrFirstData + (Size * i);
			// The slot address is PtrFirstData + Size * i, e.g. Size 0x40 and i = 3 gives
			// PtrFirstData + 0xC0; the slot number i is passed as the ID.
			var data = new Gundan(address, i);

			// データ確認
			if (data.PtrSeiryoku != 0)
			{
				// データ追加
				data.PropertyChanged += Gundan.OnPropertyChanged;
				// The lock is required because List.Add is not thread-safe and this runs
				// concurrently under Parallel.For.
				lock (list)
				{
					list.Add(data);
				}
			}
		}

		#endregion

		#region データ出力

		public void WriteDataToText(string fileName)
		{
			WriteDataToText(fileName, 0);
		}

		/// <summary>
		/// Type 0 writes a header row and ToString rows; any other type writes raw byte rows via
		/// BufToString(type). The file is overwritten and encoded as Shift_JIS.
		/// </summary>
		public void WriteDataToText(string fileName, int type)
		{
			// 通常データを変換する
			var sw = new StreamWriter(fileName, false, Encoding.GetEncoding("shift_jis"));
			if (type == 0)
				sw.WriteLine(Gundan.GetTitle());
			foreach (var data in DataArray)
			{
				if (type == 0)
					sw.WriteLine(data.ToString());
				else
					sw.WriteLine(data.BufToString(type));
			}
			sw.Close();
		}

		#endregion
	}
}
