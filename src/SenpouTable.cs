/*
 * Builds an in-memory list of tactic entries, one per slot of the tactics section, whose start,
 * slot count and record size come from Reference.IndexAddressTbl. The constructor loads every
 * slot, either in parallel or in order, and then caches the non-empty names. All lookups scan
 * DataArray linearly and return the first match. The binary writer and reader share one layout, so
 * a stream written by WriteBinaryData can be fed back through ReadBinaryData once the caller has
 * read its header.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media.Animation;
using System.Windows.Controls;
using System;
using System.IO;
using System.Text;
using System.Threading.Tasks;

namespace N14PK
{
	public class SenpouTable
	{
		#region クラスフィールド＆プロパティ
		public static int IndexTableAddress
		{
			get { return Reference.IndexAddressTbl[(int)IndexAddressTable.Index.戦法].PtrBegin; }
		}
		public static int Count
		{
			get { return Reference.IndexAddressTbl[(int)IndexAddressTable.Index.戦法].Count; }
		}
		public static int Size
		{
			get { return Reference.IndexAddressTbl[(int)IndexAddressTable.Index.戦法].DataSize; }
		}
		public Senpou[] DataArray { get; set; }
		public string[] NameArray { get; set; }

		public Senpou this[int address]
		{
			get 
			{
				return Array.Find(DataArray, (d) => (d.Address == address));
			}
		}
		#endregion

		#region クラスメソッド
		public int GetIndexByAddress(int address)
		{
			return Array.FindIndex(DataArray, (d) => (d.Address == address));
		}
		public int GetIDByAddress(int address)
		{
			var obj = Array.Find(DataArray, (d) => (d.Address == address));
			return ((obj != null) ? obj.ID : -1);
		}
		public string GetNameByAddress(int address)
		{
			var obj = Array.Find(DataArray, (d) => (d.Address == address));
			// An unknown non-zero address falls back to its hex text, e.g. 0x1A2B gives
			// "00001A2B"; address 0 gives an empty string.
			return ((obj != null) ? obj.Name : ((address != 0) ? address.ToString("X8") : string.Empty));
		}
		public Senpou GetDataByName(string name)
		{
			if (string.IsNullOrEmpty(name)) return null;

			var obj = Array.Find(DataArray, d => (d.Name == name));
			return obj;
		}
		public int GetAddressByName(string name)
		{
			if (string.IsNullOrEmpty(name)) return 0;

			var obj = Array.Find(DataArray, d => (d.Name == name));
			return ((obj != null) ? obj.Address : 0);
		}
		#endregion
		public SenpouTable()
		{
			//ポインタと全データの取得
			SetData(Reference.IsMultiThread);
		}

		#region データセットロード
		private void SetData()
		{
			SetData(false);
		}
		private void SetData(bool isMultiThread)
		{
			List<Senpou> list = new List<Senpou>();

			if (isMultiThread)
			{
				Parallel.For(0, Count, i =>
					{
						SetDataArray(ref list, i);
					});
				// Parallel.For adds entries in any order, so sorting by ID gives a fixed order.
				list.Sort((d1, d2) => (d1.ID - d2.ID));
			}
			else
			{
				for (int i = 0; i < Count; i++)
				{
					SetDataArray(ref list, i);
				}
			}

			this.DataArray = list.ToArray();

			List<string> nameList = new List<string>();
			for (int i = 0; i < list.Count; i++)
			{
				if (!string.IsNullOrEmpty(list[i].Name))
					nameList.Add(list[i].Name);
			}
			// Unnamed entries are skipped, so NameArray can be shorter than DataArray and cannot
			// be indexed alongside it; one empty string always ends it.
			nameList.Add(string.Empty);
			this.NameArray = nameList.ToArray();
		}
		
		//データセット
		private void SetDataArray(ref List<Senpou> list, int i)
		{
			// Slots are packed back to back, e.g. with Size 0x20 slot 3 starts at PtrFirstData +
			// 0x60.
			int ptr = Reference.IndexAddressTbl[(int)IndexAddressTable.Index.戦法].PtrFirstData + Size * i;
			Senpou senpou = new Senpou(ptr, i);
			senpou.PropertyChanged += Senpou.OnPropertyChanged;

			// List is not thread-safe, and this runs concurrently under Parallel.For.
			lock (list)
			{
				list.Add(senpou);
			}
			
		}
		#endregion

		#region テキスト
		public void WriteDataToText(string fileName)
		{
			WriteDataToText(fileName, 0);
		}
		public void WriteDataToText(string fileName, int type)
		{
			StreamWriter sw = new StreamWriter(fileName, false, Encoding.GetEncoding("shift_jis"));
			// Type 0 adds a title line and uses ToString; any other type is passed to BufToString.
			if (type == 0)
			{
				sw.WriteLine(Senpou.GetTitle());
			}

			foreach (Senpou senpou in DataArray)
			{
				if (type == 0)
				{
					sw.WriteLine(senpou.ToString());
				}
				else
				{
					sw.WriteLine(senpou.BufToString(type));
				}
			}

			sw.Close();
		}
		#endregion

		#region バイナリ
		public void WriteBinaryData(BinaryWriter w)
		{
			// Layout: Int32 size, Int32 count, then per entry an Int32 ID followed by Buf.
			w.Write(Size);
			w.Write(DataArray.Length);
			foreach (Senpou senpou in DataArray)
			{
				w.Write(senpou.ID);
				w.Write(senpou.Buf);
			}
		}
		public void ReadBinaryData(FileStream fs, int size, int datacount)
		{
			byte[] idBuf = new byte[4];
			byte[] dataR = new byte[size];

			for (int i = 0; i < datacount; i++)
			{
				if (fs.Read(idBuf, 0, 4) < 4) break;
				int dataID = BitConverter.ToInt32(idBuf, 0);
				if (fs.Read(dataR, 0, size) < size) break;
				// The record is read even when no entry has this ID, which keeps the stream
				// aligned for the next record.
				Senpou data = Array.Find(DataArray, (d) => (d.ID == dataID));
				if (data != null)
				{
					System.BitConverter.GetBytes(data.MagicInt).CopyTo(dataR, 0);//先頭部分をデフォルトマジックで統一
					dataR.CopyTo(data.Buf, 0);
					data.WriteData();
				}
			}
		}
		#endregion
	}
}
