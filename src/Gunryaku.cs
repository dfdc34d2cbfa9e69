/*
 * Holds one tactic record as a raw byte buffer copied from game memory and exposes its fields as
 * views over fixed offsets. Each setter edits Buf in place, pushes the whole buffer back with
 * WriteData, and then raises PropertyChanged, skipping all of this when the value is unchanged.
 * Text output comes in a labelled form, where GetTitle and ToString share column order, and in a
 * raw per-byte form.
 */
namespace N14PK
{
	using System.Collections.Generic;

	public class Gunryaku : System.ComponentModel.INotifyPropertyChanged
	{
		#region プロパティ

		/// <summary>
		/// バイナリデータ
		/// </summary>
		public byte[] Buf { get; set; }

		public int ID { get; private set; }

		public int Address { get; private set; }

		/// <summary>
		/// Both views use the first four bytes: MagicInt reads them as an Int32 in machine byte
		/// order, and Magic formats them as dash-separated hex pairs such as "01-00-00-00".
		/// </summary>
		public int MagicInt => System.BitConverter.ToInt32(Buf, 0);

		public string Magic => System.BitConverter.ToString(Buf, 0, 4);

		/// <summary>
		/// ID：0年齢
		/// ID：1流血
		/// ID：2情報察知
		/// ID：3風邪
		/// ID：4地獄耳
		/// ID：5武神
		/// ID：6挑発
		/// ID：7詐病
		/// </summary>
		public byte KoukaTypeID
		{
			get { return Buf[4]; }
			set
			{
				if (value == KoukaTypeID)
					return;
				Buf[4] = value;
				WriteData();
				OnPropertyChanged(nameof(KoukaTypeID));
			}
		}
		public sbyte KoukaValue
		{
			// Byte 5 is reinterpreted as signed, so 0xFF reads as -1, and setting -1 stores 0xFF.
			get { return (sbyte)Buf[5]; }
			set
			{
				if (value == KoukaValue)
					return;
				Buf[5] = (byte)value;
				WriteData();
				OnPropertyChanged(nameof(KoukaValue));
			}
		}

		public string Name
		{
			// Reads the 9 bytes at offsets 6 through 14, the same span the setter writes.
			get { return Tool.Text.BytesToString(Buf, 6, 9); }
			set
			{
				if (value == Name)
					return;
				// An empty value leaves the buffer and the game untouched, but still raises
				// PropertyChanged so listeners re-read the stored name.
				if (string.IsNullOrEmpty(value))
				{
					OnPropertyChanged(nameof(Name));
					return;
				}
				var buf = Tool.Text.StringToBytes(value, 9);
				buf.CopyTo(Buf, 6);
				WriteData();
				OnPropertyChanged(nameof(Name));
			}
		}

		public string Help
		{
			get { return Tool.Text.BytesToString(Buf, 15, 41); }
			set
			{
				if (value == Help)
					return;
				if (string.IsNullOrEmpty(value))
				{
					OnPropertyChanged(nameof(Help));
					return;
				}
				var buf = Tool.Text.StringToBytes(value, 37);
				buf.CopyTo(Buf, 15);
				WriteData();
				OnPropertyChanged(nameof(Help));
			}
		}

		public string AddressHex => Address.ToString("X8");

		#endregion

		#region コンストラクタ

		/// <summary>
		/// Game memory is read at construction, with the length taken from GunryakuTable.Size.
		/// </summary>
		public Gunryaku(int address, int id)
		{
			ID = id;
			Address = address;
			SetData();
		}

		#endregion

		#region メモリ読み書き

		private void SetData()
		{
			Buf = Tool.Debug.ReadProcessMemory(Process.Handle, Address, GunryakuTable.Size);
		}

		/// <summary>
		/// Always writes the full buffer, not just the changed field. If Process.Open returns
		/// IntPtr.Zero, nothing is written, leaving Buf edited while the game is unchanged.
		/// </summary>
		public void WriteData()
		{
			// プロセス確認
			if (Process.Open() == System.IntPtr.Zero)
				return;

			Tool.Debug.WriteProcessMemory(Process.Handle, Address, Buf);
		}
		#endregion

		#region データ更新

		public static void OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
		}
		#endregion

		#region プロパティ変化通知

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// プロパティ値変更
		/// </summary>
		protected virtual void OnPropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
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
			str += "効果タイプ" + tab;
			str += "効果値" + tab;
			str += "名称" + tab;
			str += "ヘルプ" + tab;
			// Removing the last tab keeps the row from ending in an empty column.
			str = str.Remove(str.Length - 1);
			return str;
		}

		public override string ToString()
		{
			var str = string.Empty;
			var tab = "\t";
			str += ID + tab;
			str += AddressHex + tab;
			str += Magic + tab;
			// A zero effect type or value prints as an empty cell, which keeps the columns aligned
			// with GetTitle.
			str += (KoukaTypeID != 0) ? KoukaTypeID + tab : tab;
			str += (KoukaValue != 0) ? KoukaValue + tab : tab;
			str += Name + tab;
			str += Help + tab;

			str = str.Remove(str.Length - 1);
			return str;
		}

		/// <summary>
		/// 文字列出力
		/// </summary>
		/// <param name="type">0=10進数、1=16進数、2=数値だけ10進数、3=数値と文字列を16進数で</param>
		public string BufToString(int type)
		{
			// The row is the ID, the hex address, then one cell per byte of Buf. Type 1 prints
			// each byte as two hex digits and every other type prints decimal, e.g. 255 becomes
			// "FF" or "255".
			var str = string.Empty;
			var tab = "\t";
			str += ID + tab;
			str += AddressHex + tab;
			foreach (var b in Buf)
			{
				if (type == 1)
					str += b.ToString("X2") + tab;
				else
					str += b + tab;
			}

			str = str.Remove(str.Length - 1);
			return str;
		}
		#endregion
	}
}
