/*
 * Mirrors one GundanTable record from game memory in a byte buffer and exposes its fields as
 * properties at fixed offsets. Editable setters change Buf, write the whole buffer back to the
 * process at once and raise PropertyChanged, including for the name property built from that
 * field, so bound views refresh. Name properties turn pointers into names through the shared
 * tables in Reference, and setting a name looks up the pointer by that name. Pointer-and-count
 * pairs become PointerListType2 lists, and GetTitle and ToString produce a matching header and row
 * for export.
 */
using System;
using System.ComponentModel;
using Tool;

namespace N14PK
{
	public class Gundan : INotifyPropertyChanged
	{
		/// <summary>
		/// The only state: every property reads or writes it at a fixed offset. Getters reach
		/// offset 115 and ToString reaches 292, so a shorter buffer throws.
		/// </summary>
		private byte[] Buf { get; set; }

		public int ID { get; private set; }
		public int Address { get; private set; }

		/// <summary>
		/// Hex of bytes 0–3, used only in the export row.
		/// </summary>
		private string Magic { get { return BitConverter.ToString(Buf, 0, 4); } }

		public int PtrHoushin { get
		{
			return BitConverter.ToInt32(Buf, 4);
		}
		set
		{
			// An equal value returns early, so no memory write and no notification take place.
			if (value == this.PtrHoushin)
			{
				return;
			}
			BitConverter.GetBytes(value).CopyTo(Buf, 4);
			// WriteData sends the entire Buf, so every field is written back with its value from
			// construction, plus this change.
			WriteData();
			OnPropertyChanged("PtrHoushin");
			// HoushinName is derived from this pointer, so its binding is notified as well.
			OnPropertyChanged("HoushinName");
		}
		}
		public int PtrKyotenList_08
		{
			get
			{
				return BitConverter.ToInt32(Buf, 8);
			}
		}
		/// <summary>
		/// The pairs at 8/12, 20/24, 92/96 and 104/108 are pointer then count; only the count has a
		/// setter.
		/// </summary>
		public int CntKyotenList_08
		{
			get
			{
				return BitConverter.ToInt32(Buf, 12);
			}
			set
			{
				if (value == this.CntKyotenList_08)
				{
					return;
				}
				BitConverter.GetBytes(value).CopyTo(Buf, 12);
				WriteData();
				OnPropertyChanged("CntKyotenList_08");
			}
		}
		/// <summary>
		/// Each B4_ property reads the 4 bytes at the hex offset in its name, for example 0x10 =
		/// 16.
		/// </summary>
		public int B4_10
		{
			get
			{
				return BitConverter.ToInt32(Buf, 16);
			}
		}
		public int PtrKyotenList_14
		{
			get
			{
				return BitConverter.ToInt32(Buf, 20);
			}
		}
		public int CntKyotenList_14
		{
			get
			{
				return BitConverter.ToInt32(Buf, 24);
			}
			set
			{
				if (value == this.CntKyotenList_14)
				{
					return;
				}
				BitConverter.GetBytes(value).CopyTo(Buf, 24);
				WriteData();
				OnPropertyChanged("CntKyotenList_14");
			}
		}
		public int B4_1C
		{
			get
			{
				return BitConverter.ToInt32(Buf, 28);
			}
		}
		public int PtrGundanchou
		{
			get
			{
				return BitConverter.ToInt32(Buf, 32);
			}
			set
			{
				if (value == this.PtrGundanchou)
				{
					return;
				}
				BitConverter.GetBytes(value).CopyTo(Buf, 32);
				WriteData();
				OnPropertyChanged("PtrGundanchou");
				OnPropertyChanged("GundanchouName");
			}
		}
		public int PtrHonkyo
		{
			get
			{
				return BitConverter.ToInt32(Buf, 36);
			}
			set
			{
				if (value == this.PtrHonkyo)
				{
					return;
				}
				BitConverter.GetBytes(value).CopyTo(Buf, 36);
				WriteData();
				OnPropertyChanged("PtrHonkyo");
				OnPropertyChanged("HonkyoName");
			}
		}
		public int PtrSeiryoku
		{
			get
			{
				return BitConverter.ToInt32(Buf, 40);
			}
		}
		public int B4_2C
		{
			get
			{
				return BitConverter.ToInt32(Buf, 44);
			}
		}
		/// <summary>
		/// Offsets 48–63 have no property; this field starts at 64 (0x40).
		/// </summary>
		public int PtrSeiryoku2
		{
			get
			{
				return BitConverter.ToInt32(Buf, 64);
			}
		}
		/// <summary>
		/// Kinsen, Hyourou, Teppou and Gunba are consecutive Int32 fields at 68–80, and each is
		/// written to memory as soon as it changes.
		/// </summary>
		public int Kinsen
		{
			get
			{
				return BitConverter.ToInt32(Buf, 68);
			}
			set
			{
				if (value == this.Kinsen)
				{
					return;
				}
				BitConverter.GetBytes(value).CopyTo(Buf, 68);
				WriteData();
				OnPropertyChanged("Kinsen");
			}
		}
		public int Hyourou
		{
			get
			{
				return BitConverter.ToInt32(Buf, 72);
			}
			set
			{
				if (value == this.Hyourou)
				{
					return;
				}
				BitConverter.GetBytes(value).CopyTo(Buf, 72);
				WriteData();
				OnPropertyChanged("Hyourou");
			}
		}
		public int Teppou
		{
			get
			{
				return BitConverter.ToInt32(Buf, 76);
			}
			set
			{
				if (value == this.Teppou)
				{
					return;
				}
				BitConverter.GetBytes(value).CopyTo(Buf, 76);
				WriteData();
				OnPropertyChanged("Teppou");
			}
		}
		public int Gunba
		{
			get
			{
				return BitConverter.ToInt32(Buf, 80);
			}
			set
			{
				if (value == this.Gunba)
				{
					return;
				}
				BitConverter.GetBytes(value).CopyTo(Buf, 80);
				WriteData();
				OnPropertyChanged("Gunba");
			}
		}
		public int B4_54
		{
			get
			{
				return BitConverter.ToInt32(Buf, 84);
			}
			set
			{
				if (value == this.B4_54)
				{
					return;
				}
				BitConverter.GetBytes(value).CopyTo(Buf, 84);
				WriteData();
				OnPropertyChanged("B4_54");
			}
		}
		public int B4_58
		{
			get
			{
				return BitConverter.ToInt32(Buf, 88);
			}
			set
			{
				if (value == this.B4_58)
				{
					return;
				}
				BitConverter.GetBytes(value).CopyTo(Buf, 88);
				WriteData();
				OnPropertyChanged("B4_58");
			}
		}
		public int PtrKyotenList_5C
		{
			get
			{
				return BitConverter.ToInt32(Buf, 92);
			}
		}
		public int CntKyotenList_5C
		{
			get
			{
				return BitConverter.ToInt32(Buf, 96);
			}
			set
			{
				if (value == this.CntKyotenList_5C)
				{
					return;
				}
				BitConverter.GetBytes(value).CopyTo(Buf, 96);
				WriteData();
				OnPropertyChanged("CntKyotenList_5C");
			}
		}
		public int B4_64
		{
			get
			{
				return BitConverter.ToInt32(Buf, 100);
			}
		}
		public int PtrBusyouList_68
		{
			get
			{
				return BitConverter.ToInt32(Buf, 104);
			}
		}
		public int CntBusyouList_68
		{
			get
			{
				return BitConverter.ToInt32(Buf, 108);
			}
			set
			{
				if (value == this.CntBusyouList_68)
				{
					return;
				}
				BitConverter.GetBytes(value).CopyTo(Buf, 108);
				WriteData();
				OnPropertyChanged("CntBusyouList_68");
			}
		}
		public int B4_70
		{
			get
			{
				return BitConverter.ToInt32(Buf, 112);
			}
		}
		public string AddressHex { get { return Address.ToString("X8"); } }

		public string HoushinName
		{
			get
			{
				// Hex is returned when the pointer is zero or the table is not loaded, so a zero
				// pointer shows "00000000", while the other name getters return empty for zero.
				if (PtrHoushin != 0 && Reference.HoushinTbl != null)
				{
					return Reference.HoushinTbl.GetNameByAddress(this.PtrHoushin);
				}
				return PtrHoushin.ToString("X8");
			}
			set
			{
				if (value == this.HoushinName)
				{
					return;
				}
				// An empty entry changes nothing but raises the notification again, so a bound
				// editor goes back to showing the current name.
				if (string.IsNullOrEmpty(value))
				{
					OnPropertyChanged("HoushinName");
					return;
				}
				// The assignment goes through PtrHoushin's setter, which writes memory and
				// notifies both properties.
				this.PtrHoushin = Reference.HoushinTbl.GetAddressByName(value);
			}
		}
		public string GundanchouName
		{
			get
			{
				// A missing leader pointer shows as an empty cell, not as hex.
				if (PtrGundanchou == 0)
				{
					return string.Empty;
				}
				if (PtrGundanchou != 0 && Reference.BusyouTbl != null)
				{
					return Reference.BusyouTbl.GetNameByAddress(this.PtrGundanchou);
				}
				return PtrGundanchou.ToString("X8");
			}
			set
			{
				if (value == this.GundanchouName)
				{
					return;
				}
				if (string.IsNullOrEmpty(value))
				{
					OnPropertyChanged("GundanchouName");
					return;
				}
				this.PtrGundanchou = Reference.BusyouTbl.GetAddressByName(value);
			}
		}
		public string HonkyoName
		{
			get
			{
				if (PtrHonkyo == 0)
				{
					return string.Empty;
				}
				if (PtrHonkyo != 0 && Reference.KyotenTbl != null)
				{
					return Reference.KyotenTbl.GetNameByAddress(this.PtrHonkyo);
				}
				return PtrHonkyo.ToString("X8");
			}
			set
			{
				if (value == this.HonkyoName)
				{
					return;
				}
				if (string.IsNullOrEmpty(value))
				{
					OnPropertyChanged("HonkyoName");
					return;
				}
				this.PtrHonkyo = Reference.KyotenTbl.GetAddressByName(value);
			}
		}
		public int SeiryokuID
		{
			get
			{
				if (PtrSeiryoku != 0 && Reference.GundanTbl != null)
				{
					return Reference.SeiryokuTbl.GetIDByAddress(this.PtrSeiryoku);
				}
				return -1;
			}
		}
		public string SeiryokuName
		{
			get
			{
				if (PtrSeiryoku == 0)
				{
					return string.Empty;
				}
				if (PtrSeiryoku != 0 && Reference.SeiryokuTbl != null)
				{
					return Reference.SeiryokuTbl.GetNameByAddress(this.PtrSeiryoku);
				}
				return PtrSeiryoku.ToString("X8");
			}
		}
		public string Name
		{
			get
			{
				// When SeiryokuName is empty, Name is empty too; otherwise the two names are
				// joined by a colon, so SeiryokuName A with PtrGundanchou 0 gives "A:".
				if (string.IsNullOrEmpty(SeiryokuName))
				{
					return string.Empty;
				}
				return SeiryokuName + ":" + GundanchouName;
			}
		}
		public string SeiryokuName2
		{
			get
			{
				if (PtrSeiryoku2 == 0)
				{
					return string.Empty;
				}
				return Reference.SeiryokuTbl.GetNameByAddress(this.PtrSeiryoku2);
			}
		}
		public N14Tool.PointerListType2 KyotenList_08
		{
			get
			{
				// A zero count gives null without reading memory; otherwise only the pointer goes
				// to Create, and each get builds a new list.
				if (CntKyotenList_08 == 0)
				{
					return null;
				}
				return N14Tool.PointerListType2.Create(PtrKyotenList_08);
			}
		}
		public N14Tool.PointerListType2 KyotenList_14
		{
			get
			{
				if (CntKyotenList_14 == 0)
				{
					return null;
				}
				return N14Tool.PointerListType2.Create(PtrKyotenList_14);
			}
		}
		public N14Tool.PointerListType2 KyotenList_5C
		{
			get
			{
				if (CntKyotenList_5C == 0)
				{
					return null;
				}
				return N14Tool.PointerListType2.Create(PtrKyotenList_5C);
			}
		}
		public N14Tool.PointerListType2 BusyouList_68
		{
			get
			{
				if (CntBusyouList_68 == 0)
				{
					return null;
				}
				return N14Tool.PointerListType2.Create(PtrBusyouList_68);
			}
		}
		public string StrKyotenList_08
		{
			get
			{
				if (this.KyotenList_08 == null)
				{
					return string.Empty;
				}
				// Names are resolved against the 拠点 table; the BusyouList_68 string below uses 武将.
				return this.KyotenList_08.GetNameListString(IndexAddressTable.Index.拠点);
			}
		}
		public string StrKyotenList_14
		{
			get
			{
				if (this.KyotenList_14 == null)
				{
					return string.Empty;
				}
				return this.KyotenList_14.GetNameListString(IndexAddressTable.Index.拠点);
			}
		}
		public string StrKyotenList_5C
		{
			get
			{
				if (this.KyotenList_5C == null)
				{
					return string.Empty;
				}
				return this.KyotenList_5C.GetNameListString(IndexAddressTable.Index.拠点);
			}
		}
		public string StrBusyouList_68
		{
			get
			{
				if (this.BusyouList_68 == null)
				{
					return string.Empty;
				}
				return this.BusyouList_68.GetNameListString(IndexAddressTable.Index.武将);
			}
		}

		/// <summary>
		/// Memory is read only here, so later changes in the game are not seen by this object.
		/// </summary>
		public Gundan(int address, int id)
		{
			ID = id;
			Address = address;
			this.SetData();
		}

		private void SetData()
		{
			Buf = Debug.ReadProcessMemory(Process.Handle, Address, GundanTable.Size);
		}

		public void WriteData()
		{
			// When Process.Open returns IntPtr.Zero the write is skipped without notice, but the
			// setter still updates Buf and raises its notifications.
			if (Process.Open() == IntPtr.Zero)
			{
				return;
			}
			Debug.WriteProcessMemory(Process.Handle, Address, Buf);
		}

		/// <summary>
		/// Static handler with an empty body; the table attaches it to each record's
		/// PropertyChanged.
		/// </summary>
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

        /// <summary>
        /// Column order must follow ToString: each list-name column is followed by its Cnt column.
        /// </summary>
        public static string GetTitle()
        {
            string text = string.Empty;
            char delimiter = '\t';
            text = text + "ID" + delimiter;
            text = text + "アドレス" + delimiter;
            text = text + "MAGIC" + delimiter;
            text += "方針" + delimiter;
            text = text + "KyotenList_08" + delimiter + "Cnt" + delimiter;
            text += "10_B4" + delimiter;
            text = text + "KyotenList_14" + delimiter + "Cnt" + delimiter;
            text += "1C_B4" + delimiter;
            text += "軍団長" + delimiter;
            text += "本拠" + delimiter;
            text += "勢力" + delimiter;
            text += "2C_B4" + delimiter;
            text += "勢力2" + delimiter;
            text += "金銭" + delimiter;
            text += "兵糧" + delimiter;
            text += "鉄砲" + delimiter;
            text += "軍馬" + delimiter;
            text += "54_B4" + delimiter;
            text += "58_B4" + delimiter;
            text = text + "KyotenList_5C" + delimiter + "Cnt" + delimiter;
            text += "64_B4" + delimiter;
            text = text + "BusyouList_68" + delimiter + "Cnt" + delimiter;
            text += "70_B4" + delimiter;
            // The remaining columns are labelled by hex offset every 4 bytes: 116 gives "74" and
            // the last, 292, gives "124", 45 columns in all.
            for (int i = 116; i <= 295; i += 4)
            {
                text = text + i.ToString("X2") + delimiter;
            }
            text = text.Remove(text.Length - 1);
            return text;
        }

        public override string ToString()
        {
            string text = string.Empty;
            string delimiter = "\t";
            text += ID.ToString() + delimiter;
            text += AddressHex + delimiter;
            text += Magic + delimiter;
            text += HoushinName + delimiter;
            text += StrKyotenList_08 + delimiter;
            // A zero count is written as an empty cell rather than "0".
            text += ((CntKyotenList_08 == 0) ? delimiter : (CntKyotenList_08.ToString() + delimiter));
            text += B4_10.ToString() + delimiter;
            text += StrKyotenList_14 + delimiter;
            text += ((CntKyotenList_14 == 0) ? delimiter : (CntKyotenList_14.ToString() + delimiter));
            text += B4_1C.ToString() + delimiter;
            text += GundanchouName + delimiter;
            text += HonkyoName + delimiter;
            text += SeiryokuName + delimiter;
            text += B4_2C.ToString() + delimiter;
            text += SeiryokuName2 + delimiter;
            text += Kinsen.ToString() + delimiter;
            text += Hyourou.ToString() + delimiter;
            text += Teppou.ToString() + delimiter;
            text += Gunba.ToString() + delimiter;
            text += B4_54.ToString() + delimiter;
            text += B4_58.ToString() + delimiter;
            text += StrKyotenList_5C + delimiter;
            text += ((CntKyotenList_5C == 0) ? delimiter : (CntKyotenList_5C.ToString() + delimiter));
            text += B4_64.ToString() + delimiter;
            text += StrBusyouList_68 + delimiter;
            text += ((CntBusyouList_68 == 0) ? delimiter : (CntBusyouList_68.ToString() + delimiter));
            text += B4_70.ToString() + delimiter;
            for (int i = 116; i <= 295; i += 4)
            {
                // Each column shows only the single byte at its offset as eight hex digits, or
                // nothing when it is zero; byte 0x1F prints "0000001F".
                text += ((Buf[i] == 0) ? delimiter : (Buf[i].ToString("X8") + delimiter));
            }
            // Removes the tab left after the last column.
            text = text.Remove(text.Length - 1);
            return text;
        }

        /// <summary>
        /// After ID and address, every byte is written; type 1 gives two-digit hex and any other
        /// type decimal, so 255 becomes "FF" or "255".
        /// </summary>
        public string BufToString(int type)
        {
            string text = string.Empty;
            string delimiter = "\t";
            text += ID.ToString() + delimiter;
            text = text + string.Format("{0:X8}", Address) + delimiter;
            byte[] buf = Buf;
            for (int i = 0; i < buf.Length; i++)
            {
                byte b = buf[i];
                if (type == 1)
                {
                    text = text + string.Format("{0:X2}", b) + delimiter;
                }
                else
                {
                    text = text + b.ToString() + delimiter;
                }
            }
            text = text.Remove(text.Length - 1);
            return text;
        }
	}
}
