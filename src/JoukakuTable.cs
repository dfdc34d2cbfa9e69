/*
 * Builds an in-memory view of the game's castle table, with one Joukaku per record, and converts
 * between record addresses, IDs and names. The table location, record count and record size all
 * come from entry 33 of Reference.IndexAddressTbl, which must be filled before construction. Each
 * record's address is derived from its index, and DataArray stays in ID order. Every record can be
 * exported as text or as a binary block, and such a block can be applied back to the live records,
 * which write themselves to the game.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;


namespace N14PK
{
	/// <summary>
	/// 城郭テーブル
	/// </summary>
	public class JoukakuTable
	{
		#region プロパティ

		/// <summary>
		/// 城郭データ配列
		/// </summary>
		public Joukaku[] DataArray { get; set; }

		public static int IndexTableAddress { get { return Reference.IndexAddressTbl[(int)IndexAddressTable.Index.城郭].PtrBegin; } }

		public static int Count { get { return Reference.IndexAddressTbl[(int)IndexAddressTable.Index.城郭].Count; } }

		public static int Size { get { return Reference.IndexAddressTbl[(int)IndexAddressTable.Index.城郭].DataSize; } }

		/// <summary>
		/// Collects the non-empty names in DataArray order and then appends one empty string.
		/// GetAddressByName maps that empty entry back to address 0, so a list built from this
		/// array can also pick no castle.
		/// </summary>
		public string[] NameArray
		{
			get
			{
				List<string> names = new List<string>();
				foreach (Joukaku d in this.DataArray)
				{
					if (!string.IsNullOrEmpty(d.Name)) { names.Add(d.Name); }
				}
				names.Add(string.Empty);
				return names.ToArray();
			}
		}
		#endregion


		#region アクセス関数

		/// <summary>
		/// プロセスメモリアドレスから城郭データを返す
		/// </summary>
		public Joukaku this[int address]
		{
			get
			{
				// Linear search that returns null when no record has that address.
				return Array.Find(this.DataArray, d => d.Address == address);
			}
		}

		/// <summary>
		/// プロセスメモリアドレスから配列インデックスを返す
		/// </summary>
		public int GetIndexByAddress(int address)
		{
			// Returns -1 when the address is not in the table.
			return Array.FindIndex(this.DataArray, d => d.Address == address);
		}

		/// <summary>
		/// プロセスメモリアドレスからデータIDを返す
		/// </summary>
		public int GetIDByAddress(int address)
		{
			// Address 0 is answered with -1 without searching, which is the same result an unknown
			// address gets.
			if (address == 0) { return -1; }
			var data = Array.Find(this.DataArray, d => d.Address == address);
			if (data != null) { return data.ID; }
			return -1;
		}

		/// <summary>
		/// プロセスメモリアドレスから城郭名を返す
		/// </summary>
		public string GetNameByAddress(int address)
		{
			var name = string.Empty;
			var data = Array.Find(this.DataArray, d => d.Address == address);
			if (data != null)
			{
				name = data.Name;
			}
			else if (address != 0)
			{
				// An unknown nonzero address is shown as eight hex digits, so 0x1A2B becomes
				// "00001A2B". Address 0 yields the empty string.
				name = address.ToString("X8");
			}
			return name;
		}

		/// <summary>
		/// 城郭名からプロセスメモリアドレスを返す
		/// </summary>
		public int GetAddressByName(string name)
		{
			if (string.IsNullOrEmpty(name)) { return 0; }
			// Names are compared exactly, and when two records share a name the first in ID order
			// wins. An unknown name gives 0, just like an empty one.
			var data = Array.Find(this.DataArray, d => d.Name == name);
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
		public JoukakuTable()
		{
			// Always loads sequentially; the parallel path is reached only through SetData(true).
			this.SetData();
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
			List<Joukaku> list = new List<Joukaku>();
			if (isMultiThread)
			{
				// Worker threads add records in arbitrary order, so SetDataArray locks the shared
				// list and the list is sorted by ID afterwards to match the sequential order.
				Parallel.For(0, JoukakuTable.Count, i => { this.SetDataArray(ref list, i); });
				list.Sort((d1, d2) => d1.ID - d2.ID);
			}
			else
			{
				for (int i = 0; i < JoukakuTable.Count; i++) { this.SetDataArray(ref list, i); }
			}
			this.DataArray = list.ToArray();
		}


		/// <summary>
		/// データ配列を作成する
		/// </summary>
		/// <param name="list">出力先</param>
		/// <param name="i">データID</param>
		private void SetDataArray(ref List<Joukaku> list, int i)
		{
			// Records lie back to back, so record i sits Size*i bytes past the first; with a size
			// of 80, record 3 would be at PtrFirstData + 240. The index i also becomes the
			// record's ID.
			int address = Reference.IndexAddressTbl[(int)IndexAddressTable.Index.城郭].PtrFirstData + JoukakuTable.Size * i;
			Joukaku data = new Joukaku(address, i);
			data.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(Joukaku.OnPropertyChanged);
			lock (list) { list.Add(data); }
		}
		#endregion


		/// <summary>
		/// 城郭データを書き出す
		/// </summary>
		/// <param name="fileName">書き出すファイル名</param>
		public void WriteDataToText(string fileName)
		{
			this.WriteDataToText(fileName, 0);
		}

		/// <summary>
		/// 城郭データを書き出す
		/// </summary>
		/// <param name="fileName">書き出すファイル名</param>
		/// <param name="type">ファイル出力内容のタイプ</param>
		public void WriteDataToText(string fileName, int type)
		{
			// Overwrites the file using Shift_JIS. Type 0 writes a header row from GetTitle and
			// then one formatted row per record; any other type writes raw buffer rows through
			// BufToString(type) with no header.
			StreamWriter sw = new StreamWriter(fileName, false, System.Text.Encoding.GetEncoding("shift_jis"));
			if (type == 0) { sw.WriteLine(Joukaku.GetTitle()); }
			foreach (Joukaku d in this.DataArray)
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


		/// <summary>
		/// 城郭データをバイナリデータとして書き出す
		/// </summary>
		/// <param name="w">BinaryWriter</param>
		public void WriteBinaryData(BinaryWriter w)
		{
			// The layout is the record size, the record count, and then each record's 32-bit ID
			// followed by its raw buffer; ReadBinaryData reads records in this same layout.
			w.Write(JoukakuTable.Size);
			w.Write(this.DataArray.Length);
			foreach (Joukaku data in this.DataArray)
			{
				w.Write(data.ID);
				w.Write(data.Buf);
			}
		}

		/// <summary>
		/// バイナリファイルから読み込む
		/// </summary>
		/// <param name="fs">FileStream</param>
		/// <param name="size">データ1件のサイズ</param>
		/// <param name="datacount">データ件数</param>
		public void ReadBinaryData(FileStream fs, int size, int datacount)
		{
			// The stream must already be past the size and count header, and size must equal the
			// record length used by the export.
			byte[] id = new byte[4], buf = new byte[size];
			for (int i = 0; i < datacount; i++)
			{
				if (fs.Read(id, 0, 4) < 4) break;
				int dataID = BitConverter.ToInt32(id, 0);
				if (fs.Read(buf, 0, size) < size) break;
				// Records are matched by ID, not by position. An ID with no live record is still
				// read and skipped, which keeps the following records aligned.
				Joukaku data = Array.Find(this.DataArray, d => d.ID == dataID);
				if (data != null)
				{
					// The live record's first four bytes overwrite those of the imported buffer,
					// so only the rest of the record is imported before it is written to the game.
					BitConverter.GetBytes(data.MagicInt).CopyTo(buf, 0);
					buf.CopyTo(data.Buf, 0);
					data.WriteData();
				}
			}
		}
	}
}
