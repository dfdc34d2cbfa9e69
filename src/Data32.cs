/*
 * Holds one raw entry of slot 32 as a byte buffer read from game memory at construction, and
 * formats it for Data32Table's export. No field is decoded: bytes 0–3 are shown as a magic value
 * and the rest byte by byte. WriteData sends the whole buffer back to the same address.
 */
using System;
using System.ComponentModel;
using Tool;

namespace N14PK
{
	public class Data32 : INotifyPropertyChanged
	{
		public byte[] Buf { get; set; }

		public int ID { get; private set; }
		public int Address { get; private set; }

		/// <summary>
		/// Bytes 0–3 read as an Int32 in the machine's byte order.
		/// </summary>
		public int MagicInt { get { return BitConverter.ToInt32(Buf, 0); } }

		/// <summary>
		/// Bytes 0–3 as hyphen-separated hex pairs, for example "01-02-0A-FF".
		/// </summary>
		public string Magic { get { return BitConverter.ToString(Buf, 0, 4); } }

		public string AddressHex { get { return Address.ToString("X8"); } }

		public Data32(int address, int id)
		{
			ID = id;
			Address = address;
			this.SetData();
		}

		private void SetData()
		{
			Buf = Debug.ReadProcessMemory(Process.Handle, Address, Data32Table.Size);
		}

		public void WriteData()
		{
			// When Process.Open returns IntPtr.Zero nothing is written and the change exists only
			// in Buf.
			if (Process.Open() == IntPtr.Zero)
			{
				return;
			}
			Debug.WriteProcessMemory(Process.Handle, Address, Buf);
		}

		public static void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
		}

		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void OnPropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
			if (propertyChanged != null)
			{
				propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
        public static string GetTitle()
        {
            string text = string.Empty;
            char value = '\t';
            text = text + "ID" + value;
            text = text + "アドレス" + value;
            text = text + "MAGIC" + value;
            // Header cells are byte offsets in two-digit hex from 4 to Size-1, which matches the
            // columns of ToString when Buf holds Size bytes.
            for (int i = 4; i < Data32Table.Size; i++)
            {
                text = text + i.ToString("X2") + value;
            }
            text = text.Remove(text.Length - 1);
            return text;
        }

        public override string ToString()
        {
            string text = string.Empty;
            string text2 = "\t";
            text += ID.ToString() + text2;
            text += AddressHex + text2;
            text += Magic + text2;
            for (int i = 4; i < Buf.Length; i++)
            {
                // A zero byte becomes an empty cell; the Remove below strips the trailing tab.
                text += ((Buf[i] == 0) ? text2 : (Buf[i].ToString("X2") + text2));
            }
            text = text.Remove(text.Length - 1);
            return text;
        }

        /// <summary>
        /// Unlike ToString, bytes 0–3 are included and there is no magic column; type 1 prints hex,
        /// any other type prints decimal.
        /// </summary>
        public string BufToString(int type)
        {
            string text = string.Empty;
            string text2 = "\t";
            text += ID.ToString() + text2;
            text += AddressHex + text2;
            byte[] buf = Buf;
            for (int i = 0; i < buf.Length; i++)
            {
                byte b = buf[i];
                if (type == 1)
                {
                    text = text + b.ToString("X2") + text2;
                }
                else
                {
                    text = text + b.ToString() + text2;
                }
            }
            text = text.Remove(text.Length - 1);
            return text;
        }
	}
}
