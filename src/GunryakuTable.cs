/*
 * Loads every tactic slot from index table entry 25 into Gunryaku objects without filtering, and
 * offers lookups by address plus text and binary export. The binary form written by
 * WriteBinaryData is the input ReadBinaryData expects. ReadBinaryData copies each record's bytes
 * into the loaded record with the same ID and writes them into the game.
 */
namespace N14PK
{
	using System;
	using System.IO;
	using System.Text;
	using System.Collections.Generic;
	using System.Threading.Tasks;

	public class GunryakuTable
	{
		#region static
		public static int IndexTableAddress => Reference.IndexAddressTbl[(int)IndexAddressTable.Index.軍略].PtrBegin;

		public static int Count => Reference.IndexAddressTbl[(int)IndexAddressTable.Index.軍略].Count;

		public static int Size => Reference.IndexAddressTbl[(int)IndexAddressTable.Index.軍略].DataSize;

		#endregion

		#region プロパティ

		public Gunryaku[] DataArray { get; set; }

		#endregion

		#region Finder

		public Gunryaku this[int address]
		{
			get
			{
				return Array.Find(DataArray, d => d.Address == address);
			}
		}

		public int GetIndexByAddress(int address)
		{
			return Array.FindIndex(DataArray, d => d.Address == address);
		}

		/// <summary>
		/// 軍略アドレスからIDを取得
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

		public string GetNameByAddress(int address)
		{
			string name = string.Empty;

			// A miss on a nonzero address gives hex text; address 0 with no match gives an empty
			// string.
			var data = Array.Find(DataArray, d => d.Address == address);
			if (data != null)
				name = data.Name;
			else if (address != 0)
				name = address.ToString("X8");

			return name;
		}
		#endregion

		#region コンストラクタ

		public GunryakuTable()
		{
			// Loading is always sequential here, regardless of Reference.IsMultiThread.
			SetData();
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
			var list = new List<Gunryaku>();

			// データ配列取得
			if (isMultiThread)
			{
				// 並列処理
				Parallel.For(0, Count, delegate (int i)
				{
					SetDataArray(ref list, i);
				});

				// 並び替え
				list.Sort(delegate (Gunryaku d1, Gunryaku d2)
				{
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

			DataArray = list.ToArray();
		}

		private void SetDataArray(ref List<Gunryaku> list, int i)
		{
			// 変数定義
			var address = Reference.IndexAddressTbl[(int)IndexAddressTable.Index.軍略].PtrFirstData + (Size * i);
			// The slot address is PtrFirstData + Size * i. Every slot is kept, so with sequential
			// loading DataArray[i] has ID i.
			var data = new Gunryaku(address, i);

			// データ追加
			data.PropertyChanged += Gunryaku.OnPropertyChanged;
			lock (list)
			{
				list.Add(data);
			}
		}

		#endregion

		#region データ出力

		public void WriteDataToText(string fileName)
		{
			WriteDataToText(fileName, 0);
		}

		public void WriteDataToText(string fileName, int type)
		{
			// 通常データを変換する
			var sw = new StreamWriter(fileName, false, Encoding.GetEncoding("shift_jis"));
			if (type == 0)
				sw.WriteLine(Gunryaku.GetTitle());
			foreach (var data in DataArray)
			{
				if (type == 0)
					sw.WriteLine(data.ToString());
				else
					sw.WriteLine(data.BufToString(type));
			}
			sw.Close();
		}

		/// <summary>
		/// バイナリデータ用
		/// </summary>
		public void WriteBinaryData(BinaryWriter w)
		{
			// Layout is an Int32 size, an Int32 count, then for each record an Int32 ID followed
			// by Buf. Two 56-byte buffers take 8 + 2 * (4 + 56) = 128 bytes.
			w.Write(Size);
			w.Write(DataArray.Length);
			foreach (var d in DataArray)
			{
				w.Write(d.ID);
				w.Write(d.Buf);
			}
		}

		/// <summary>
		/// バイナリデータ用
		/// </summary>
		public void ReadBinaryData(System.IO.FileStream fs, int size, int datacount)
		{
			// The caller must already have read the size and count header, leaving fs positioned
			// at the first record's ID.
			var idBuf = new Byte[4];
			var buf = new Byte[size];
			for (int i = 0; i < datacount; i++)
			{
				// データＩＤ取得
				if (fs.Read(idBuf, 0, 4) < 4) break;
				var dataID = BitConverter.ToInt32(idBuf, 0);
				if (fs.Read(buf, 0, size) < size) break;
				// Records whose ID is not loaded are still read in full, so the stream stays
				// aligned on the next record.
				var data = Array.Find(DataArray, d => d.ID == dataID);
				if (data != null)
				{
					// The incoming first four bytes are replaced with the loaded record's own
					// magic, so an import never changes those bytes in the game.
					BitConverter.GetBytes(data.MagicInt).CopyTo(buf, 0);
					// buf is reused on every pass; its contents are copied into data.Buf before
					// the write-back.
					buf.CopyTo(data.Buf, 0);
					data.WriteData();
				}
			}
		}
		#endregion
	}
}
