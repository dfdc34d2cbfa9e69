/*
 * The snapshot slots of one grid's table. Each slot is a file in the current directory, beside
 * N14PK_Browse_Config.xml. Save writes a header with this program's version, then the table's own
 * WriteBinaryData (record size, record count and the records); Load reads the header into
 * Reference.SaveDataMyVersionInt, then the size and count, and hands the rest to the table's
 * ReadBinaryData, which writes the records back into the game. Only the tables with those two
 * methods can be saved; the constructor only sets up the slots, before any table is loaded.
 */
using System;
using System.IO;

namespace N14PK.Browse
{
	public class SaveDataTable
	{
		/// <summary> スロット数 </summary>
		public static int Count = 5;

		/// <summary> スロットごとの保存ファイル </summary>
		public SaveFile[] SaveFileArray { get; private set; }

		public SaveDataTable(Reference.DataName dataName)
		{
			SaveFileArray = new SaveFile[Count];
			for (int i = 0; i < Count; i++)
			{
				SaveFileArray[i] = new SaveFile(dataName, i);
			}
		}

		/// <summary>
		/// 全データ保存
		/// </summary>
		public void Save(Reference.DataName dataName, int slot)
		{
			using (var w = new BinaryWriter(new FileStream(SaveFileArray[slot].FileName, FileMode.Create)))
			{
				w.Write(Reference.MyVersionInt);
				switch (dataName)
				{
					case Reference.DataName.施設: Reference.ShisetsuTbl.WriteBinaryData(w); break;
					case Reference.DataName.政策: Reference.SeisakuTbl.WriteBinaryData(w); break;
					case Reference.DataName.戦法: Reference.SenpouTbl.WriteBinaryData(w); break;
					case Reference.DataName.特性: Reference.TokuseiTbl.WriteBinaryData(w); break;
					case Reference.DataName.成長型: Reference.SeichouTypeTbl.WriteBinaryData(w); break;
					case Reference.DataName.効果: Reference.KoukaTbl.WriteBinaryData(w); break;
					case Reference.DataName.方針: Reference.HoushinTbl.WriteBinaryData(w); break;
					case Reference.DataName.軍略: Reference.GunryakuTbl.WriteBinaryData(w); break;
					case Reference.DataName.城郭: Reference.JoukakuTbl.WriteBinaryData(w); break;
					case Reference.DataName.拠点名: Reference.KyotenNameTbl.WriteBinaryData(w); break;
					case Reference.DataName.Param: Reference.ParamTbl.WriteBinaryData(w); break;
				}
			}
		}

		/// <summary>
		/// 全データ読込
		/// </summary>
		public void Load(Reference.DataName dataName, int slot)
		{
			using (var fs = new FileStream(SaveFileArray[slot].FileName, FileMode.Open, FileAccess.Read))
			{
				var buf = new byte[12];
				fs.Read(buf, 0, 12);
				Reference.SaveDataMyVersionInt = BitConverter.ToInt32(buf, 0);
				int size = BitConverter.ToInt32(buf, 4);
				int count = BitConverter.ToInt32(buf, 8);
				switch (dataName)
				{
					case Reference.DataName.施設: Reference.ShisetsuTbl.ReadBinaryData(fs, size, count); break;
					case Reference.DataName.政策: Reference.SeisakuTbl.ReadBinaryData(fs, size, count); break;
					case Reference.DataName.戦法: Reference.SenpouTbl.ReadBinaryData(fs, size, count); break;
					case Reference.DataName.特性: Reference.TokuseiTbl.ReadBinaryData(fs, size, count); break;
					case Reference.DataName.成長型: Reference.SeichouTypeTbl.ReadBinaryData(fs, size, count); break;
					case Reference.DataName.効果: Reference.KoukaTbl.ReadBinaryData(fs, size, count); break;
					case Reference.DataName.方針: Reference.HoushinTbl.ReadBinaryData(fs, size, count); break;
					case Reference.DataName.軍略: Reference.GunryakuTbl.ReadBinaryData(fs, size, count); break;
					case Reference.DataName.城郭: Reference.JoukakuTbl.ReadBinaryData(fs, size, count); break;
					case Reference.DataName.拠点名: Reference.KyotenNameTbl.ReadBinaryData(fs, size, count); break;
					case Reference.DataName.Param: Reference.ParamTbl.ReadBinaryData(fs, size, count); break;
				}
			}
		}

		/// <summary>
		/// 保存ファイル: N14PK_Browse_(データ名)_(スロット番号).dat
		/// </summary>
		public class SaveFile
		{
			public string FileName { get; private set; }
			private int Slot { get; set; }

			public SaveFile(Reference.DataName dataName, int slot)
			{
				Slot = slot;
				FileName = Path.Combine(Directory.GetCurrentDirectory(), "N14PK_Browse_" + dataName + "_" + (slot + 1) + ".dat");
			}

			/// <summary> ファイルの有無(読込メニューの有効・無効) </summary>
			public bool IsFound { get { return File.Exists(FileName); } }

			/// <summary> メニュー表示: スロット番号と保存日時 </summary>
			public string Headertext
			{
				get
				{
					return "スロット" + (Slot + 1) + (IsFound ? " (" + File.GetLastWriteTime(FileName).ToString("yyyy/MM/dd HH:mm") + ")" : " (空き)");
				}
			}
		}
	}
}
