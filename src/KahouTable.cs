/*
 * Loads the game's heirloom table into Kahou objects and answers lookups between record addresses,
 * IDs, names and list names. The location, count and record size come from entry 11 of
 * Reference.IndexAddressTbl, and loading runs in parallel when Reference.IsMultiThread is set.
 * Besides the ID-ordered DataArray, it builds NameArray, which holds every ListName sorted by type
 * and grade plus a trailing empty entry. GetAddressByListName turns those strings back into
 * addresses. Records can also be exported as text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;


namespace N14PK
{
	/// <summary>
	/// 家宝テーブル
	/// </summary>
	public class KahouTable
	{
		#region プロパティ

		/// <summary>
		/// 家宝データ配列
		/// </summary>
		public Kahou[] DataArray { get; set; }

		public static int IndexTableAddress { get { return Reference.IndexAddressTbl[(int)IndexAddressTable.Index.家宝].PtrBegin; } }

		public static int Count { get { return Reference.IndexAddressTbl[(int)IndexAddressTable.Index.家宝].Count; } }

		public static int Size { get { return Reference.IndexAddressTbl[(int)IndexAddressTable.Index.家宝].DataSize; } }

		/// <summary>
		/// Filled once when the table loads, so names edited later are not reflected here.
		/// </summary>
		public string[] NameArray { get; set; }
		#endregion


		#region アクセス関数

		/// <summary>
		/// プロセスメモリアドレスから家宝データを返す
		/// </summary>
		public Kahou this[int address]
		{
			get
			{
				return Array.Find(this.DataArray, d => d.Address == address);
			}
		}

		/// <summary>
		/// プロセスメモリアドレスから配列インデックスを返す
		/// </summary>
		public int GetIndexByAddress(int address)
		{
			return Array.FindIndex(this.DataArray, d => d.Address == address);
		}

		/// <summary>
		/// プロセスメモリアドレスからデータIDを返す
		/// </summary>
		public int GetIDByAddress(int address)
		{
			if (address == 0) { return -1; }
			var data = Array.Find(this.DataArray, d => d.Address == address);
			if (data != null) { return data.ID; }
			return -1;
		}

		/// <summary>
		/// プロセスメモリアドレスから家宝名を返す
		/// </summary>
		public string GetNameByAddress(int address)
		{
			// Address 0 yields an empty string, and an unknown nonzero address is shown as eight
			// hex digits.
			if (address == 0) { return string.Empty; }
			var data = Array.Find(this.DataArray, d => d.Address == address);
			if (data != null)
			{
				return data.Name;
			}
			return address.ToString("X8");
		}

		/// <summary>
		/// プロセスメモリアドレスからリスト家宝名を返す
		/// </summary>
		public string GetListNameByAddress(int address)
		{
			if (address == 0) { return string.Empty; }
			var data = Array.Find(this.DataArray, d => d.Address == address);
			if (data != null)
			{
				return data.ListName;
			}
			return address.ToString("X8");
		}

		/// <summary>
		/// プロセスメモリアドレスから家宝を返す
		/// </summary>
		public Kahou GetDataByAddress(int address)
		{
			// Returns null both for address 0 and for an address that is not in the table.
			if (address == 0) { return null; }
			var data = Array.Find(this.DataArray, d => d.Address == address);
			if (data != null)
			{
				return data;
			}
			return null;
		}

		/// <summary>
		/// 家宝リスト名からプロセスメモリアドレスを返す
		/// </summary>
		public int GetAddressByListName(string kahouName)
		{
			if (string.IsNullOrEmpty(kahouName)) { return 0; }
			// Matches on ListName, the same strings NameArray holds. Empty input and unknown names
			// both give 0, and duplicate list names resolve to the first record in ID order.
			var data = Array.Find(this.DataArray, d => d.ListName == kahouName);
			if (data != null)
			{
				return data.Address;
			}
			return 0;
		}
		#endregion


		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public KahouTable()
		{
			this.SetData(Reference.IsMultiThread);
		}


		private void SetData()
		{
			this.SetData(false);
		}


		/// <summary>
		/// データ配列を作成
		/// </summary>
		/// <param name="isMultiThread">マルチスレッドで実行するならtrue</param>
		private void SetData(bool isMultiThread)
		{
			List<Kahou> list = new List<Kahou>();
			if (isMultiThread)
			{
				// Parallel.For adds records in arbitrary order, so the lock in SetDataArray guards
				// the shared list and the sort restores ID order.
				Parallel.For(0, KahouTable.Count, i => { this.SetDataArray(ref list, i); });
				list.Sort((d1, d2) => d1.ID - d2.ID);
			}
			else
			{
				for (int i = 0; i < KahouTable.Count; i++) { this.SetDataArray(ref list, i); }
			}
			// ToArray copies the list, so DataArray keeps ID order while the list is sorted again
			// below only to order NameArray.
			this.DataArray = list.ToArray();
			// Sorts by SyuruiID ascending, then ToukyuuID descending, then SyuruiSyousaiID
			// ascending; for example, two items of the same type with ToukyuuID 3 and 1 list the 3
			// first.
			list.Sort((d1, d2) =>
			{
				int ret = d1.SyuruiID - d2.SyuruiID;
				if (ret == 0) { ret = d2.ToukyuuID - d1.ToukyuuID; }
				if (ret == 0) { ret = d1.SyuruiSyousaiID - d2.SyuruiSyousaiID; }
				return ret;
			});

			// One extra slot holds the trailing empty entry, which GetAddressByListName maps to 0
			// so a picker can choose no item.
			this.NameArray = new string[KahouTable.Count + 1];
			for (int i = 0; i < list.Count; i++)
				this.NameArray[i] = list[i].ListName;
			this.NameArray[this.NameArray.Length - 1] = string.Empty;
		}


		/// <summary>
		/// データ配列を作成する
		/// </summary>
		/// <param name="list">出力先</param>
		/// <param name="i">データID</param>
		private void SetDataArray(ref List<Kahou> list, int i)
		{
			// Record i lies Size*i bytes past the first record and takes i as its ID.
			int address = Reference.IndexAddressTbl[(int)IndexAddressTable.Index.家宝].PtrFirstData + KahouTable.Size * i;
			Kahou data = new Kahou(address, i);
			data.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(Kahou.OnPropertyChanged);
			lock (list) { list.Add(data); }
		}
		#endregion


		/// <summary>
		/// 家宝データを書き出す
		/// </summary>
		/// <param name="fileName">書き出すファイル名</param>
		public void WriteDataToText(string fileName)
		{
			this.WriteDataToText(fileName, 0);
		}

		/// <summary>
		/// 家宝データを書き出す
		/// </summary>
		/// <param name="fileName">書き出すファイル名</param>
		/// <param name="type">ファイル出力内容のタイプ</param>
		public void WriteDataToText(string fileName, int type)
		{
			// Overwrites the file in Shift_JIS. Type 0 writes the GetTitle header and then
			// formatted rows; any other type writes raw buffer rows through BufToString(type) with
			// no header.
			StreamWriter sw = new StreamWriter(fileName, false, System.Text.Encoding.GetEncoding("shift_jis"));
			if (type == 0) { sw.WriteLine(Kahou.GetTitle()); }
			foreach (Kahou d in this.DataArray)
			{
				if (type == 0)
				{
					sw.WriteLine(d.ToString());
				}
				else
				{
					sw.WriteLine(d.BufToString(type));
				}
			}
			sw.Close();
		}
	}
}
