/*
 * Loads the formation records through a table of pointers rather than a contiguous block.
 * IndexTableAddress holds Count four-byte addresses, and each one is read as a HeikaJinkei whose
 * ID is its slot number. DataArray has no access modifier and so is private, leaving callers only
 * the address finders and text export.
 */
namespace N14PK
{
	using System;
	using System.IO;
	using System.Text;
	using Tool;

	public class HeikaJinkeiTable
	{
		#region プロパティ

		public static int IndexTableAddress => Reference.IndexAddressTbl[(int)IndexAddressTable.Index.兵科陣形].PtrBegin;

		public static int Count => Reference.IndexAddressTbl[(int)IndexAddressTable.Index.兵科陣形].Count;

		public static int Size => Reference.IndexAddressTbl[(int)IndexAddressTable.Index.兵科陣形].DataSize;

		HeikaJinkei[] DataArray { get; set; }

		#endregion

		#region Finder

		public HeikaJinkei this[int address]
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
		/// 陣形アドレスからIDを取得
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
		#endregion

		#region コンストラクタ

		public HeikaJinkeiTable()
		{
			SetData();
		}

		#endregion

		#region データ取得

		private void SetData()
		{
			// 配列作成
			DataArray = new HeikaJinkei[Count];

			// 引用アドレスを取得
			byte[] jinkeiAddressBuf = Debug.ReadProcessMemory(Process.Handle, IndexTableAddress, Count * 4);

			// Entry i is the Int32 at byte i * 4 of the pointer buffer read above, e.g. entry 3
			// sits at offset 12.
			for (int i = 0; i < Count; i++)
			{
				// 各コンテンツの開始アドレスを抜き出す
				int jinkeiAddress = BitConverter.ToInt32(jinkeiAddressBuf, (i * 4));
				// No slot is filtered, so the array index always equals the ID.
				DataArray[i] = new HeikaJinkei(jinkeiAddress, i);
			}
		}

		#endregion

		#region データ出力

		public void WriteDataToText(string fileName)
		{
			WriteDataToText(fileName, 0);
		}

		/// <summary>
		/// Type 0 writes a header and labelled rows, and any other type writes raw byte rows; the
		/// file is overwritten in Shift_JIS.
		/// </summary>
		public void WriteDataToText(string fileName, int type)
		{
			// 通常データを変換する
			var sw = new StreamWriter(fileName, false, Encoding.GetEncoding("shift_jis"));
			if (type == 0)
				sw.WriteLine(HeikaJinkei.GetTitle());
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
