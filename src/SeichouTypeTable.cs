/*
 * Builds an in-memory list of growth-type records from addresses given by entry 20 of
 * Reference.IndexAddressTbl, and answers lookups by address, ID or name with linear searches. The
 * constructor loads the records either in parallel or in sequence, depending on
 * Reference.IsMultiThread. It then fills NameArray for display from the loaded records. The
 * records can also be exported as Shift_JIS text, or saved as a sized binary block and loaded back
 * by matching record IDs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace N14PK
{
	public class SeichouTypeTable
	{
		/// <summary>
		/// All three static values are read from entry 20 of Reference.IndexAddressTbl on every
		/// access.
		/// </summary>
		public static int IndexTableAddress { get { return Reference.IndexAddressTbl[(int)IndexAddressTable.Index.成長型].PtrBegin; } }
		public static int Count { get { return Reference.IndexAddressTbl[(int)IndexAddressTable.Index.成長型].Count; } }
		public static int Size { get { return Reference.IndexAddressTbl[(int)IndexAddressTable.Index.成長型].DataSize; } }

		public SeichouType[] DataArray { get; set; }
		public string[] NameArray { get; set; }

		public SeichouType this[int address]
		{
			get
			{
				// This is a linear search that returns null when no record has that address.
				return Array.Find(DataArray, d => d.Address == address);
			}
		}

		public int GetIndexByAddress(int address)
		{
			return Array.FindIndex(DataArray, d => d.Address == address);
		}

		public int GetIDByAddress(int address)
		{
			// An address of 0 returns -1 without searching.
			if (address == 0) return -1;

			SeichouType data = Array.Find(DataArray, d => d.Address == address);

			if (data != null) return data.ID;

			return -1;
		}

		public string GetNameByID(int id)
		{
			if (id == 0) return String.Empty;

			SeichouType data = Array.Find(DataArray, d => d.ID == id);

			if (data != null) return data.Name;

			// An unknown nonzero ID comes back as its number in text, so 7 becomes "7"; ID 0 gives
			// an empty string.
			return id.ToString();
		}

		public int GetSortIDByID(int id)
		{
			SeichouType data = Array.Find(DataArray, d => d.ID == id);

			if (data != null) return data.SortID;

			return -1;
		}

		public int GetIDByName(string name)
		{
			if (String.IsNullOrEmpty(name)) return -1;

			SeichouType data = Array.Find(DataArray, d => d.Name == name);

			if (data != null) return data.ID;

			return -1;
		}

		public SeichouTypeTable()
		{
			SetData(Reference.IsMultiThread);
		}

		private void SetData()
		{
			SetData(false);
		}

		// マルチスレッド
		private void SetData(bool isMultiThread)
		{
			List<SeichouType> list = new List<SeichouType>();

			if (isMultiThread)
			{
				// The parallel workers add records in any order, so the list is sorted by SortID
				// afterwards, while the sequential loop keeps index order.
				Parallel.For(0, Count, (i) => { SetDataArray(ref list, i); });
				list.Sort((d1, d2) => d1.SortID - d2.SortID);
			}
			else
			{
				for (int i = 0; i < Count; i++)
					SetDataArray(ref list, i);
			}

			DataArray = list.ToArray();

			List<string> nameList = new List<string>();

			// 表示・コンボボックス用
			for (int i = 0; i < list.Count; i++)
			{
				// Records with empty names are skipped, so positions in NameArray may not match
				// positions in DataArray.
				if (!String.IsNullOrEmpty(list[i].Name))
				{
					nameList.Add(list[i].Name);
				}
			}

			NameArray = nameList.ToArray();
		}

		private void SetDataArray(ref List<SeichouType> list, int i)
		{
			// Record i starts Size times i bytes after PtrFirstData, so with a Size of 16, record
			// 3 starts 48 bytes in.
			int addr = Reference.IndexAddressTbl[(int)IndexAddressTable.Index.成長型].PtrFirstData + Size * i;
			SeichouType data = new SeichouType(addr, i);
			data.PropertyChanged += SeichouType.OnPropertyChanged;
			// The lock is needed because Parallel.For calls this method on one shared List from
			// several threads.
			lock (list)
				list.Add(data);
		}

		public void WriteDataToText(string fileName)
		{
			WriteDataToText(fileName, 0);
		}

		public void WriteDataToText(string fileName, int type)
		{
			StreamWriter sw = new StreamWriter(fileName, false, Encoding.GetEncoding("shift_jis"));

			// Type 0 writes a header row and then the formatted records; any other type writes
			// BufToString(type) for each record with no header.
			if (type == 0)
			{
				sw.WriteLine(SeichouType.GetTitle());
			}

			foreach (SeichouType data in DataArray)
			{
				if (type == 0)
				{
					sw.WriteLine(data.ToString());
				}
				else
				{
					sw.WriteLine(data.BufToString(type));
				}

			}

			sw.Close();
		}

		public void WriteBinaryData(BinaryWriter w)
		{
			int pkzSize = Size;
			int pkzDataCount = DataArray.Length;

			// The layout is the record size, then the record count, then for each record its ID
			// followed by its Buf.
			w.Write(pkzSize);
			w.Write(pkzDataCount);

			foreach (SeichouType data in DataArray)
			{
				w.Write(data.ID);
				w.Write(data.Buf);
			}
		}

		public void ReadBinaryData(FileStream fs, int size, int datacount)
		{
			byte[] dataID = new byte[4];
			byte[] input = new byte[size];

			// A record is read from the stream even when no loaded record has its ID, which keeps
			// later records in step.
			for (int j = 0; j < datacount; j++)
			{
				if (fs.Read(dataID, 0, 4) < 4) break;
				int did = BitConverter.ToInt32(dataID, 0);
				if (fs.Read(input, 0, size) < size) break;

				// IDで検索
				SeichouType data = Array.Find(DataArray, d => d.ID == did);
				if (data != null)
				{
					// The first four bytes are overwritten with the record's current MagicInt, so
					// that value is never taken from the file.
					BitConverter.GetBytes(data.MagicInt).CopyTo(input, 0);
					input.CopyTo(data.Buf, 0);
					data.WriteData();
				}
			}
		}
	}
}
