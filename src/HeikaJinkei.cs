/*
 * Gives a read-only view of one formation record, copied from game memory into Buf at construction
 * and never written back. Properties decode fixed offsets: a four-byte magic, three text fields,
 * and Int32 fields from 0x48 to 0x80, each named by its offset. GetTitle and ToString emit
 * matching tab-separated columns, and BufToString emits the raw bytes.
 */
namespace N14PK
{
	using System;
	using System.Collections.Generic;
	using Tool;

	public class HeikaJinkei
	{
		#region プロパティ

		/// <summary>
		/// バイナリデータ
		/// </summary>
		public byte[] Buf { get; set; }

		public int ID { get; private set; }

		public int Address { get; private set; }

		public int MagicInt => BitConverter.ToInt32(Buf, 0x00);

		public string Magic => BitConverter.ToString(Buf, 0x00, 4);

		/// <summary>
		/// The three text spans sit back to back and end where Ptr_48 begins: 0x04 + 11 = 0x0F,
		/// 0x0F + 19 = 0x22, and 0x22 + 38 = 0x48.
		/// </summary>
		public string Name => Text.BytesToString(Buf, 0x04, 11);

		public string Yomi => Text.BytesToString(Buf, 0x0F, 19);

		public string Help => Text.BytesToString(Buf, 0x22, 38);

		public int Ptr_48 => BitConverter.ToInt32(Buf, 0x48);

		public int Int_4C => BitConverter.ToInt32(Buf, 0x4C);

		public int Int_50 => BitConverter.ToInt32(Buf, 0x50);

		public int Int_54 => BitConverter.ToInt32(Buf, 0x54);

		public int Int_58 => BitConverter.ToInt32(Buf, 0x58);

		public int Int_5C => BitConverter.ToInt32(Buf, 0x5C);

		public int Int_60 => BitConverter.ToInt32(Buf, 0x60);

		public int Int_64 => BitConverter.ToInt32(Buf, 0x64);

		public int Int_68 => BitConverter.ToInt32(Buf, 0x68);

		public int Int_6C => BitConverter.ToInt32(Buf, 0x6C);

		public int Int_70 => BitConverter.ToInt32(Buf, 0x70);

		public int Int_74 => BitConverter.ToInt32(Buf, 0x74);

		public int Int_78 => BitConverter.ToInt32(Buf, 0x78);

		public int Int_7C => BitConverter.ToInt32(Buf, 0x7C);

		/// <summary>
		/// This reads bytes 0x80 to 0x83, so Buf needs at least 0x84 bytes, or BitConverter throws.
		/// </summary>
		public int Int_80 => BitConverter.ToInt32(Buf, 0x80);

		#endregion

		#region コンストラクタ

		public HeikaJinkei(int address, int id)
		{
			ID = id;
			Address = address;
			SetData();
		}

		#endregion

		#region メモリ読み込み
		private void SetData()
		{
			// The read length comes from HeikaJinkeiTable.Size, the same for every record.
			Buf = Debug.ReadProcessMemory(Process.Handle, Address, HeikaJinkeiTable.Size);
		}
		#endregion

		#region データ出力

		public static string GetTitle()
		{
			var str = string.Empty;
			var tab = '\t';
			str += "ID" + tab;
			str += "アドレス" + tab;
			str += "MAGIC" + tab;
			str += "名称" + tab;
			str += "読み" + tab;
			str += "ヘルプテキスト" + tab;
			str += "Ptr_48" + tab;
			str += "Int_4C" + tab;
			str += "Int_50" + tab;
			str += "Int_54" + tab;
			str += "Int_58" + tab;
			str += "Int_5C" + tab;
			str += "Int_60" + tab;
			str += "Int_64" + tab;
			str += "Int_68" + tab;
			str += "Int_6C" + tab;
			str += "Int_70" + tab;
			str += "Int_74" + tab;
			str += "Int_78" + tab;
			str += "Int_7C" + tab;
			str += "Int_80" + tab;
			// Removing the last tab keeps the header's column count equal to ToString's.
			str = str.Remove(str.Length - 1);
			return str;
		}

		public override string ToString()
		{
			var str = string.Empty;
			var tab = "\t";
			str += ID + tab;
			str += string.Format("{0:X8}", Address) + tab;
			str += Magic + tab;
			str += Name + tab;
			str += Yomi + tab;
			str += Help + tab;
			// Ptr_48 prints as hex like the address, while the other integers print as decimal;
			// any zero value leaves an empty cell so the columns stay aligned.
			str += (Ptr_48 != 0) ? Ptr_48.ToString("X8") + tab : tab;
			str += (Int_4C != 0) ? Int_4C + tab : tab;
			str += (Int_50 != 0) ? Int_50 + tab : tab;
			str += (Int_54 != 0) ? Int_54 + tab : tab;
			str += (Int_58 != 0) ? Int_58 + tab : tab;
			str += (Int_5C != 0) ? Int_5C + tab : tab;
			str += (Int_60 != 0) ? Int_60 + tab : tab;
			str += (Int_64 != 0) ? Int_64 + tab : tab;
			str += (Int_68 != 0) ? Int_68 + tab : tab;
			str += (Int_6C != 0) ? Int_6C + tab : tab;
			str += (Int_70 != 0) ? Int_70 + tab : tab;
			str += (Int_74 != 0) ? Int_74 + tab : tab;
			str += (Int_78 != 0) ? Int_78 + tab : tab;
			str += (Int_7C != 0) ? Int_7C + tab : tab;
			str += (Int_80 != 0) ? Int_80 + tab : tab;
			str = str.Remove(str.Length - 1);
			return str;
		}

		/// <summary>
		/// 文字列出力
		/// </summary>
		/// <param name="type">0=10進数、1=16進数、2=数値だけ10進数、3=数値と文字列を16進数で</param>
		public string BufToString(int type)
		{
			// The row is the ID, the hex address, then one cell per byte; type 1 gives two hex
			// digits per byte, and every other type gives decimal.
			var str = string.Empty;
			var tab = '\t';
			str += (ID.ToString()) + tab;
			str += (string.Format("{0:X8}", Address)) + tab;
			foreach (var b in Buf)
			{
				if (type == 1)
					str += (string.Format("{0:X2}", b)) + tab;
				else
					str += (b.ToString() + tab);
			}
			str = str.Remove(str.Length - 1);
			return str;
		}
		#endregion
	}
}
