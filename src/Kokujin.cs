/*
 * Mirrors one fixed-size record from the game process. The constructor reads the record's bytes
 * into Buf, and every property decodes a field at a fixed offset inside that buffer. Each setter
 * patches the buffer, copies the whole buffer back to the same address through WriteData, and then
 * raises PropertyChanged so bound views refresh. The name properties turn stored pointers into
 * readable text through the lookup tables on Reference, and fall back to hex when a table is not
 * loaded. GetTitle, ToString and BufToString build tab-separated header, listing and raw-dump
 * rows, and GetTitle and ToString must keep their columns in the same order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;

using static N14PK.N14Tool;

namespace N14PK
{
	/// <summary>
	/// Implements INotifyPropertyChanged so data-bound views update after edits. All state lives in
	/// Buf plus the ID and Address fixed at construction, so two instances built for the same
	/// address each read and hold their own buffer.
	/// </summary>
	public class Kokujin : INotifyPropertyChanged
	{
		/// <summary>
		/// Snapshot of the whole record, KokujinTable.Size bytes as read by SetData. Every getter
		/// decodes from this array, not from live memory, so a value shows the last read plus any
		/// local edits. Assigning a new array through the public setter writes nothing to the game
		/// until some setter calls WriteData.
		/// </summary>
		public byte[] Buf { get; set; }

		/// <summary>
		/// Index supplied by the caller; it is only stored and printed as the first column of the
		/// export rows.
		/// </summary>
		public int ID { get; private set; }
		/// <summary>
		/// Start of the record in the game's memory. SetData reads from here, WriteData writes back
		/// here, AddressHex shows it and KuniName uses it as its lookup key.
		/// </summary>
		public int Address { get; private set; }

		/// <summary>
		/// First four bytes of the record read as one Int32 in machine byte order; Magic shows the
		/// same bytes as text.
		/// </summary>
		public int MagicInt
		{
			get { return BitConverter.ToInt32(Buf, 0x00); }
		}
		/// <summary>
		/// The same four bytes as hyphen-separated hex pairs, for example bytes 01 02 03 04 give
		/// "01-02-03-04".
		/// </summary>
		public string Magic
		{
			get { return BitConverter.ToString(Buf, 0x00, 0x04); }
		}
		/// <summary>
		/// The setter pattern used throughout this class is: skip unchanged values, patch Buf at
		/// the field offset, push the full buffer to the game, then notify. Doing the buffer write
		/// before the notification means handlers that reread properties already see the new value.
		/// </summary>
		public int Heisuu
		{
			get { return BitConverter.ToInt32(Buf, 0x18); }
			set
			{
				// Returning early on an equal value avoids a pointless memory write and stops a
				// two-way binding from echoing the same value back into another write and another
				// event.
				if (value == this.Heisuu) return;

				BitConverter.GetBytes(value).CopyTo(this.Buf, 0x18);
				this.WriteData();
				this.OnPropertyChanged("Heisuu");
			}
		}
		
		/// <summary>
		/// Pointer half of a pointer-and-count pair; its count sits four bytes later at 0x20. It
		/// has no setter, so only the count can be edited here, and List_01C needs both halves.
		/// </summary>
		public int PtrList_01C
		{
			get { return BitConverter.ToInt32(Buf, 0x1C); }
		}
		/// <summary>
		/// Editing the count rewrites only this number in the record; the list the pointer refers
		/// to is not touched.
		/// </summary>
		public int CntList_01C
		{
			get { return BitConverter.ToInt32(Buf, 0x20); }
			set
			{
				if (value == this.CntList_01C) return;

				BitConverter.GetBytes(value).CopyTo(this.Buf, 0x20);
				this.WriteData();
				this.OnPropertyChanged("CntList_01C");
			}
		}

		/// <summary>
		/// Second pointer-and-count pair, pointer at 0x30 and count at 0x34, read by List_030.
		/// </summary>
		public int PtrList_030
		{
			get { return BitConverter.ToInt32(Buf, 0x30); }
		}
		public int CntList_030
		{
			get { return BitConverter.ToInt32(Buf, 0x34); }
			set
			{
				if (value == this.CntList_030) return;

				BitConverter.GetBytes(value).CopyTo(this.Buf, 0x34);
				this.WriteData();
				this.OnPropertyChanged("CntList_030");
			}
		}

		/// <summary>
		/// Four bytes at 0x3C, formatted the same way as Magic and printed after the block of
		/// 4-byte columns in ToString.
		/// </summary>
		public string Magic_03C
		{
			get { return BitConverter.ToString(Buf, 0x3C, 0x04); }
		}

		/// <summary>
		/// The setter also raises TokunouName because that text is derived from this ID; without
		/// the second event a bound name column would keep showing the old name.
		/// </summary>
		public int TokunouID
		{
			get { return BitConverter.ToInt32(Buf, 0x94); }
			set
			{
				if (value == this.TokunouID) return;

				BitConverter.GetBytes(value).CopyTo(this.Buf, 0x94);
				this.WriteData();
				this.OnPropertyChanged("TokunouID");
				this.OnPropertyChanged("TokunouName");
			}
		}

		/// <summary>
		/// Pointer-and-count pair at 0x98 and 0x9C that ButaiList and StrButaiList read.
		/// </summary>
		public int PtrButaiList
		{
			get { return BitConverter.ToInt32(Buf, 0x98); }
		}
		public int CntButaiList
		{
			get { return BitConverter.ToInt32(Buf, 0x9C); }
			set
			{
				if (value == this.CntButaiList) return;

				BitConverter.GetBytes(value).CopyTo(this.Buf, 0x9C);
				this.WriteData();
				this.OnPropertyChanged("CntButaiList");
			}
		}

		/// <summary>
		/// Text field that starts at 0xA4 and is 0x0B bytes wide, ending exactly where Yomi begins
		/// at 0xAF, so the width passed to StringToBytes keeps the write inside this field.
		/// </summary>
		public string Name
		{
			get
			{
				return Tool.Text.BytesToString(Buf, 0xA4, 0x0B);
			}
			set
			{
				if (value == this.Name) return;

				// Null or empty input is not stored. The event is still raised so that a bound
				// text box that now shows the empty edit rereads the stored name and returns to
				// it.
				if (string.IsNullOrEmpty(value))
				{
					this.OnPropertyChanged("Name");
					return;
				}

				byte[] newValue = Tool.Text.StringToBytes(value, 0x0B);

				newValue.CopyTo(this.Buf, 0xA4);
				this.WriteData();
				this.OnPropertyChanged("Name");
			}
		}

		/// <summary>
		/// Text field that starts at 0xAF and is 0x1D bytes wide, ending at 0xCC where
		/// PtrShijiSeiryoku1 starts. Empty input is handled the same way as in Name.
		/// </summary>
		public string Yomi
		{
			get
			{
				return Tool.Text.BytesToString(Buf, 0xAF, 0x1D);
			}
			set
			{
				if (value == this.Yomi) return;

				if (string.IsNullOrEmpty(value))
				{
					this.OnPropertyChanged("Yomi");
					return;
				}

				byte[] newValue = Tool.Text.StringToBytes(value, 0x1D);

				newValue.CopyTo(this.Buf, 0xAF);
				this.WriteData();
				this.OnPropertyChanged("Yomi");
			}
		}

		/// <summary>
		/// First of six 8-byte slots at 0xCC, 0xD4, 0xDC, 0xE4, 0xEC and 0xF4. Each slot holds a
		/// 4-byte pointer, a byte at +4 (the B1_ property) and a signed rate at +6. The bytes at +5
		/// and +7 have no property but appear in ToString.
		/// </summary>
		public int PtrShijiSeiryoku1
		{
			get { return BitConverter.ToInt32(Buf, 0xCC); }
			set
			{
				if (value == this.PtrShijiSeiryoku1) return;

				BitConverter.GetBytes(value).CopyTo(this.Buf, 0xCC);
				this.WriteData();
				this.OnPropertyChanged("PtrShijiSeiryoku1");
			}
		}
		public byte B1_0D0
		{
			get { return Buf[0xD0]; }
			set
			{
				if (value == this.B1_0D0) return;

				Buf[0xD0] = value;
				this.WriteData();
				this.OnPropertyChanged("B1_0D0");
			}
		}
		/// <summary>
		/// Read as sbyte, so a stored 0xFF is -1, and PtrSaikouShijiSeiryoku compares these rates
		/// as signed values. The setter casts back to byte, so -1 is stored as 0xFF.
		/// </summary>
		public sbyte Shijiritsu1
		{
			get { return (sbyte)Buf[0xD2]; }
			set
			{
				if (value == this.Shijiritsu1) return;

				Buf[0xD2] = (byte)value;
				this.WriteData();
				this.OnPropertyChanged("Shijiritsu1");
			}
		}
		public int PtrShijiSeiryoku2
		{
			get { return BitConverter.ToInt32(Buf, 0xD4); }
			set
			{
				if (value == this.PtrShijiSeiryoku2) return;

				BitConverter.GetBytes(value).CopyTo(this.Buf, 0xD4);
				this.WriteData();
				this.OnPropertyChanged("PtrShijiSeiryoku2");
			}
		}
		public byte B1_0D8
		{
			get { return Buf[0xD8]; }
			set
			{
				if (value == this.B1_0D8) return;

				Buf[0xD8] = value;
				this.WriteData();
				this.OnPropertyChanged("B1_0D8");
			}
		}
		public sbyte Shijiritsu2
		{
			get { return (sbyte)Buf[0xDA]; }
			set
			{
				if (value == this.Shijiritsu2) return;

				Buf[0xDA] = (byte)value;
				this.WriteData();
				this.OnPropertyChanged("Shijiritsu2");
			}
		}
		public int PtrShijiSeiryoku3
		{
			get { return BitConverter.ToInt32(Buf, 0xDC); }
			set
			{
				if (value == this.PtrShijiSeiryoku3) return;

				BitConverter.GetBytes(value).CopyTo(this.Buf, 0xDC);
				this.WriteData();
				this.OnPropertyChanged("PtrShijiSeiryoku3");
			}
		}
		public byte B1_0E0
		{
			get { return Buf[0xE0]; }
			set
			{
				if (value == this.B1_0E0) return;

				Buf[0xE0] = value;
				this.WriteData();
				this.OnPropertyChanged("B1_0E0");
			}
		}
		public sbyte Shijiritsu3
		{
			get { return (sbyte)Buf[0xE2]; }
			set
			{
				if (value == this.Shijiritsu3) return;

				Buf[0xE2] = (byte)value;
				this.WriteData();
				this.OnPropertyChanged("Shijiritsu3");
			}
		}
		public int PtrShijiSeiryoku4
		{
			get { return BitConverter.ToInt32(Buf, 0xE4); }
			set
			{
				if (value == this.PtrShijiSeiryoku4) return;

				BitConverter.GetBytes(value).CopyTo(this.Buf, 0xE4);
				this.WriteData();
				this.OnPropertyChanged("PtrShijiSeiryoku4");
			}
		}
		public byte B1_0E8
		{
			get { return Buf[0xE8]; }
			set
			{
				if (value == this.B1_0E8) return;

				Buf[0xE8] = value;
				this.WriteData();
				this.OnPropertyChanged("B1_0E8");
			}
		}
		public sbyte Shijiritsu4
		{
			get { return (sbyte)Buf[0xEA]; }
			set
			{
				if (value == this.Shijiritsu4) return;

				Buf[0xEA] = (byte)value;
				this.WriteData();
				this.OnPropertyChanged("Shijiritsu4");
			}
		}
		public int PtrShijiSeiryoku5
		{
			get { return BitConverter.ToInt32(Buf, 0xEC); }
			set
			{
				if (value == this.PtrShijiSeiryoku5) return;

				BitConverter.GetBytes(value).CopyTo(this.Buf, 0xEC);
				this.WriteData();
				this.OnPropertyChanged("PtrShijiSeiryoku5");
			}
		}
		public byte B1_0F0
		{
			get { return Buf[0xF0]; }
			set
			{
				if (value == this.B1_0F0) return;

				Buf[0xF0] = value;
				this.WriteData();
				this.OnPropertyChanged("B1_0F0");
			}
		}
		public sbyte Shijiritsu5
		{
			get { return (sbyte)Buf[0xF2]; }
			set
			{
				if (value == this.Shijiritsu5) return;

				Buf[0xF2] = (byte)value;
				this.WriteData();
				this.OnPropertyChanged("Shijiritsu5");
			}
		}
		public int PtrShijiSeiryoku6
		{
			get { return BitConverter.ToInt32(Buf, 0xF4); }
			set
			{
				if (value == this.PtrShijiSeiryoku6) return;

				BitConverter.GetBytes(value).CopyTo(this.Buf, 0xF4);
				this.WriteData();
				this.OnPropertyChanged("PtrShijiSeiryoku6");
			}
		}
		public byte B1_0F8
		{
			get { return Buf[0xF8]; }
			set
			{
				if (value == this.B1_0F8) return;

				Buf[0xF8] = value;
				this.WriteData();
				this.OnPropertyChanged("B1_0F8");
			}
		}
		public sbyte Shijiritsu6
		{
			get { return (sbyte)Buf[0xFA]; }
			set
			{
				if (value == this.Shijiritsu6) return;

				Buf[0xFA] = (byte)value;
				this.WriteData();
				this.OnPropertyChanged("Shijiritsu6");
			}
		}

		/// <summary>
		/// Pointer at 0x2CC, directly after the span 0xFC to 0x2CB that ToString prints as raw
		/// 8-byte columns; TouryouName resolves it.
		/// </summary>
		public int PtrTouryou
		{
			get { return BitConverter.ToInt32(Buf, 0x2CC); }
			set
			{
				if (value == this.PtrTouryou) return;

				BitConverter.GetBytes(value).CopyTo(this.Buf, 0x2CC);
				this.WriteData();
				this.OnPropertyChanged("PtrTouryou");
			}
		}

		/// <summary>
		/// Pointer resolved by SyozokuSeiryokuName; assigning that name writes through this setter.
		/// </summary>
		public int PtrSyozokuSeiryoku
		{
			get { return BitConverter.ToInt32(Buf, 0x2D0); }
			set
			{
				if (value == this.PtrSyozokuSeiryoku) return;

				BitConverter.GetBytes(value).CopyTo(this.Buf, 0x2D0);
				this.WriteData();
				this.OnPropertyChanged("PtrSyozokuSeiryoku");
			}
		}
		/// <summary>
		/// Read-only pointer that ToString always prints as 8 hex digits, even when it is zero.
		/// </summary>
		public int Ptr_2D4
		{
			get { return BitConverter.ToInt32(Buf, 0x2D4); }
		}
		/// <summary>
		/// Pointer at 0x2D8, resolved by NamedTouryouName through the same table as PtrTouryou.
		/// </summary>
		public int PtrNamedTouryou
		{
			get { return BitConverter.ToInt32(Buf, 0x2D8); }
			set
			{
				if (value == this.PtrNamedTouryou) return;

				BitConverter.GetBytes(value).CopyTo(this.Buf, 0x2D8);
				this.WriteData();
				this.OnPropertyChanged("PtrNamedTouryou");
			}
		}
		/// <summary>
		/// Signed 16-bit field. ToString reads the same two bytes as unsigned, so a stored -1 is
		/// exported as 65535.
		/// </summary>
		public short B2_2DC
		{
			get { return BitConverter.ToInt16(Buf, 0x2DC); }
			set
			{
				if (value == this.B2_2DC) return;

				BitConverter.GetBytes(value).CopyTo(this.Buf, 0x2DC);
				this.WriteData();
				this.OnPropertyChanged("B2_2DC");
			}
		}
		/// <summary>
		/// 16-bit signed field at 0x2DE, narrower than the 32-bit Heisuu at 0x18, so only values
		/// from -32768 to 32767 can be set through this property.
		/// </summary>
		public short HeisuuMax
		{
			get { return BitConverter.ToInt16(Buf, 0x2DE); }
			set
			{
				if (value == this.HeisuuMax) return;

				BitConverter.GetBytes(value).CopyTo(this.Buf, 0x2DE);
				this.WriteData();
				this.OnPropertyChanged("HeisuuMax");
			}
		}
		/// <summary>
		/// First of sixteen flag properties: bits 0 to 7 of the byte at 0x2E0, then bits 0 to 7 of
		/// the byte at 0x2E1. The getter asks ToBool for one bit index. The setter passes 1 or 0
		/// together with the offset, the bit index and a width of 1 to IntoBytes.
		/// </summary>
		public Boolean Bt0_2E0
		{
			get { return Tool.MyBitConverter.ToBool(Buf, 0x2E0, 0); }
			set
			{
				// Uses Equals for the unchanged-value guard; for a bool it behaves like the ==
				// comparison used by the other setters.
				if (value.Equals(this.Bt0_2E0)) return;

				Tool.MyBitConverter.IntoBytes(value ? 1 : 0, Buf, 0x2E0, 0, 1);
				this.WriteData();
				this.OnPropertyChanged("Bt0_2E0");
			}
		}
		public Boolean Bt1_2E0
		{
			get { return Tool.MyBitConverter.ToBool(Buf, 0x2E0, 1); }
			set
			{
				if (value.Equals(this.Bt1_2E0)) return;

				Tool.MyBitConverter.IntoBytes(value ? 1 : 0, Buf, 0x2E0, 1, 1);
				this.WriteData();
				this.OnPropertyChanged("Bt1_2E0");
			}
		}
		public Boolean Bt2_2E0
		{
			get { return Tool.MyBitConverter.ToBool(Buf, 0x2E0, 2); }
			set
			{
				if (value.Equals(this.Bt2_2E0)) return;

				Tool.MyBitConverter.IntoBytes(value ? 1 : 0, Buf, 0x2E0, 2, 1);
				this.WriteData();
				this.OnPropertyChanged("Bt2_2E0");
			}
		}
		public Boolean Bt3_2E0
		{
			get { return Tool.MyBitConverter.ToBool(Buf, 0x2E0, 3); }
			set
			{
				if (value.Equals(this.Bt3_2E0)) return;

				Tool.MyBitConverter.IntoBytes(value ? 1 : 0, Buf, 0x2E0, 3, 1);
				this.WriteData();
				this.OnPropertyChanged("Bt3_2E0");
			}
		}
		public Boolean Bt4_2E0
		{
			get { return Tool.MyBitConverter.ToBool(Buf, 0x2E0, 4); }
			set
			{
				if (value.Equals(this.Bt4_2E0)) return;

				Tool.MyBitConverter.IntoBytes(value ? 1 : 0, Buf, 0x2E0, 4, 1);
				this.WriteData();
				this.OnPropertyChanged("Bt4_2E0");
			}
		}
		public Boolean Bt5_2E0
		{
			get { return Tool.MyBitConverter.ToBool(Buf, 0x2E0, 5); }
			set
			{
				if (value.Equals(this.Bt5_2E0)) return;

				Tool.MyBitConverter.IntoBytes(value ? 1 : 0, Buf, 0x2E0, 5, 1);
				this.WriteData();
				this.OnPropertyChanged("Bt5_2E0");
			}
		}
		public Boolean Bt6_2E0
		{
			get { return Tool.MyBitConverter.ToBool(Buf, 0x2E0, 6); }
			set
			{
				if (value.Equals(this.Bt6_2E0)) return;

				Tool.MyBitConverter.IntoBytes(value ? 1 : 0, Buf, 0x2E0, 6, 1);
				this.WriteData();
				this.OnPropertyChanged("Bt6_2E0");
			}
		}
		public Boolean Bt7_2E0
		{
			get { return Tool.MyBitConverter.ToBool(Buf, 0x2E0, 7); }
			set
			{
				if (value.Equals(this.Bt7_2E0)) return;

				Tool.MyBitConverter.IntoBytes(value ? 1 : 0, Buf, 0x2E0, 7, 1);
				this.WriteData();
				this.OnPropertyChanged("Bt7_2E0");
			}
		}
		/// <summary>
		/// Flags of the second byte at 0x2E1, again numbered from bit 0.
		/// </summary>
		public Boolean Bt0_2E1
		{
			get { return Tool.MyBitConverter.ToBool(Buf, 0x2E1, 0); }
			set
			{
				if (value.Equals(this.Bt0_2E1)) return;

				Tool.MyBitConverter.IntoBytes(value ? 1 : 0, Buf, 0x2E1, 0, 1);
				this.WriteData();
				this.OnPropertyChanged("Bt0_2E1");
			}
		}
		public Boolean Bt1_2E1
		{
			get { return Tool.MyBitConverter.ToBool(Buf, 0x2E1, 1); }
			set
			{
				if (value.Equals(this.Bt1_2E1)) return;

				Tool.MyBitConverter.IntoBytes(value ? 1 : 0, Buf, 0x2E1, 1, 1);
				this.WriteData();
				this.OnPropertyChanged("Bt1_2E1");
			}
		}
		public Boolean Bt2_2E1
		{
			get { return Tool.MyBitConverter.ToBool(Buf, 0x2E1, 2); }
			set
			{
				if (value.Equals(this.Bt2_2E1)) return;

				Tool.MyBitConverter.IntoBytes(value ? 1 : 0, Buf, 0x2E1, 2, 1);
				this.WriteData();
				this.OnPropertyChanged("Bt2_2E1");
			}
		}
		public Boolean Bt3_2E1
		{
			get { return Tool.MyBitConverter.ToBool(Buf, 0x2E1, 3); }
			set
			{
				if (value.Equals(this.Bt3_2E1)) return;

				Tool.MyBitConverter.IntoBytes(value ? 1 : 0, Buf, 0x2E1, 3, 1);
				this.WriteData();
				this.OnPropertyChanged("Bt3_2E1");
			}
		}
		public Boolean Bt4_2E1
		{
			get { return Tool.MyBitConverter.ToBool(Buf, 0x2E1, 4); }
			set
			{
				if (value.Equals(this.Bt4_2E1)) return;

				Tool.MyBitConverter.IntoBytes(value ? 1 : 0, Buf, 0x2E1, 4, 1);
				this.WriteData();
				this.OnPropertyChanged("Bt4_2E1");
			}
		}
		public Boolean Bt5_2E1
		{
			get { return Tool.MyBitConverter.ToBool(Buf, 0x2E1, 5); }
			set
			{
				if (value.Equals(this.Bt5_2E1)) return;

				Tool.MyBitConverter.IntoBytes(value ? 1 : 0, Buf, 0x2E1, 5, 1);
				this.WriteData();
				this.OnPropertyChanged("Bt5_2E1");
			}
		}
		public Boolean Bt6_2E1
		{
			get { return Tool.MyBitConverter.ToBool(Buf, 0x2E1, 6); }
			set
			{
				if (value.Equals(this.Bt6_2E1)) return;

				Tool.MyBitConverter.IntoBytes(value ? 1 : 0, Buf, 0x2E1, 6, 1);
				this.WriteData();
				this.OnPropertyChanged("Bt6_2E1");
			}
		}
		public Boolean Bt7_2E1
		{
			get { return Tool.MyBitConverter.ToBool(Buf, 0x2E1, 7); }
			set
			{
				if (value.Equals(this.Bt7_2E1)) return;

				Tool.MyBitConverter.IntoBytes(value ? 1 : 0, Buf, 0x2E1, 7, 1);
				this.WriteData();
				this.OnPropertyChanged("Bt7_2E1");
			}
		}
		/// <summary>
		/// Run of single bytes 0x2EC to 0x2F3, each editable on its own. These bytes, Ptr_2F4 and
		/// B4_2F8 are reachable only through properties, because the export rows go from the 2-byte
		/// value at 0x2EA straight to the list at 0x2FC.
		/// </summary>
		public byte B1_2EC
		{
			get { return Buf[0x2EC]; }
			set
			{
				if (value == this.B1_2EC) return;

				Buf[0x2EC] = value;
				this.WriteData();
				this.OnPropertyChanged("B1_2EC");
			}
		}
		public byte B1_2ED
		{
			get { return Buf[0x2ED]; }
			set
			{
				if (value == this.B1_2ED) return;

				Buf[0x2ED] = value;
				this.WriteData();
				this.OnPropertyChanged("B1_2ED");
			}
		}
		public byte B1_2EE
		{
			get { return Buf[0x2EE]; }
			set
			{
				if (value == this.B1_2EE) return;

				Buf[0x2EE] = value;
				this.WriteData();
				this.OnPropertyChanged("B1_2EE");
			}
		}
		public byte B1_2EF
		{
			get { return Buf[0x2EF]; }
			set
			{
				if (value == this.B1_2EF) return;

				Buf[0x2EF] = value;
				this.WriteData();
				this.OnPropertyChanged("B1_2EF");
			}
		}
		public byte B1_2F0
		{
			get { return Buf[0x2F0]; }
			set
			{
				if (value == this.B1_2F0) return;

				Buf[0x2F0] = value;
				this.WriteData();
				this.OnPropertyChanged("B1_2F0");
			}
		}
		public byte B1_2F1
		{
			get { return Buf[0x2F1]; }
			set
			{
				if (value == this.B1_2F1) return;

				Buf[0x2F1] = value;
				this.WriteData();
				this.OnPropertyChanged("B1_2F1");
			}
		}
		public byte B1_2F2
		{
			get { return Buf[0x2F2]; }
			set
			{
				if (value == this.B1_2F2) return;

				Buf[0x2F2] = value;
				this.WriteData();
				this.OnPropertyChanged("B1_2F2");
			}
		}
		public byte B1_2F3
		{
			get { return Buf[0x2F3]; }
			set
			{
				if (value == this.B1_2F3) return;

				Buf[0x2F3] = value;
				this.WriteData();
				this.OnPropertyChanged("B1_2F3");
			}
		}
		public int Ptr_2F4
		{
			get { return BitConverter.ToInt32(Buf, 0x2F4); }
		}
		public int B4_2F8
		{
			get { return BitConverter.ToInt32(Buf, 0x2F8); }
			set
			{
				if (value == this.B4_2F8) return;

				BitConverter.GetBytes(value).CopyTo(this.Buf, 0x2F8);
				this.WriteData();
				this.OnPropertyChanged("B4_2F8");
			}
		}

		/// <summary>
		/// Three read-only pointer-and-count pairs follow: 0x2FC with 0x300, 0x30C with 0x310, and
		/// 0x318 with 0x31C, with PtrTatemono at 0x308 between the first two pairs.
		/// </summary>
		public int PtrList_2FC
		{
			get { return BitConverter.ToInt32(Buf, 0x2FC); }
		}
		public int CntList_2FC
		{
			get { return BitConverter.ToInt32(Buf, 0x300); }
		}
		public int PtrTatemono
		{
			get { return BitConverter.ToInt32(Buf, 0x308); }
		}
		public int PtrList_30C
		{
			get { return BitConverter.ToInt32(Buf, 0x30C); }
		}
		public int CntList_30C
		{
			get { return BitConverter.ToInt32(Buf, 0x310); }
		}
		public int PtrKyotenList
		{
			get { return BitConverter.ToInt32(Buf, 0x318); }
		}
		public int CntKyotenList
		{
			get { return BitConverter.ToInt32(Buf, 0x31C); }
		}
		/// <summary>
		/// Twenty-four editable bytes from 0x324 to 0x33B close the record; ToString prints them
		/// last, as two-digit hex.
		/// </summary>
		public byte B1_324
		{
			get { return Buf[0x324]; }
			set
			{
				if (value == this.B1_324) return;

				Buf[0x324] = value;
				this.WriteData();
				this.OnPropertyChanged("B1_324");
			}
		}
		public byte B1_325
		{
			get { return Buf[0x325]; }
			set
			{
				if (value == this.B1_325) return;

				Buf[0x325] = value;
				this.WriteData();
				this.OnPropertyChanged("B1_325");
			}
		}
		public byte B1_326
		{
			get { return Buf[0x326]; }
			set
			{
				if (value == this.B1_326) return;

				Buf[0x326] = value;
				this.WriteData();
				this.OnPropertyChanged("B1_326");
			}
		}
		public byte B1_327
		{
			get { return Buf[0x327]; }
			set
			{
				if (value == this.B1_327) return;

				Buf[0x327] = value;
				this.WriteData();
				this.OnPropertyChanged("B1_327");
			}
		}
		public byte B1_328
		{
			get { return Buf[0x328]; }
			set
			{
				if (value == this.B1_328) return;

				Buf[0x328] = value;
				this.WriteData();
				this.OnPropertyChanged("B1_328");
			}
		}
		public byte B1_329
		{
			get { return Buf[0x329]; }
			set
			{
				if (value == this.B1_329) return;

				Buf[0x329] = value;
				this.WriteData();
				this.OnPropertyChanged("B1_329");
			}
		}
		public byte B1_32A
		{
			get { return Buf[0x32A]; }
			set
			{
				if (value == this.B1_32A) return;

				Buf[0x32A] = value;
				this.WriteData();
				this.OnPropertyChanged("B1_32A");
			}
		}
		public byte B1_32B
		{
			get { return Buf[0x32B]; }
			set
			{
				if (value == this.B1_32B) return;

				Buf[0x32B] = value;
				this.WriteData();
				this.OnPropertyChanged("B1_32B");
			}
		}
		public byte B1_32C
		{
			get { return Buf[0x32C]; }
			set
			{
				if (value == this.B1_32C) return;

				Buf[0x32C] = value;
				this.WriteData();
				this.OnPropertyChanged("B1_32C");
			}
		}
		public byte B1_32D
		{
			get { return Buf[0x32D]; }
			set
			{
				if (value == this.B1_32D) return;

				Buf[0x32D] = value;
				this.WriteData();
				this.OnPropertyChanged("B1_32D");
			}
		}
		public byte B1_32E
		{
			get { return Buf[0x32E]; }
			set
			{
				if (value == this.B1_32E) return;

				Buf[0x32E] = value;
				this.WriteData();
				this.OnPropertyChanged("B1_32E");
			}
		}
		public byte B1_32F
		{
			get { return Buf[0x32F]; }
			set
			{
				if (value == this.B1_32F) return;

				Buf[0x32F] = value;
				this.WriteData();
				this.OnPropertyChanged("B1_32F");
			}
		}
		public byte B1_330
		{
			get { return Buf[0x330]; }
			set
			{
				if (value == this.B1_330) return;

				Buf[0x330] = value;
				this.WriteData();
				this.OnPropertyChanged("B1_330");
			}
		}
		public byte B1_331
		{
			get { return Buf[0x331]; }
			set
			{
				if (value == this.B1_331) return;

				Buf[0x331] = value;
				this.WriteData();
				this.OnPropertyChanged("B1_331");
			}
		}
		public byte B1_332
		{
			get { return Buf[0x332]; }
			set
			{
				if (value == this.B1_332) return;

				Buf[0x332] = value;
				this.WriteData();
				this.OnPropertyChanged("B1_332");
			}
		}
		public byte B1_333
		{
			get { return Buf[0x333]; }
			set
			{
				if (value == this.B1_333) return;

				Buf[0x333] = value;
				this.WriteData();
				this.OnPropertyChanged("B1_333");
			}
		}
		public byte B1_334
		{
			get { return Buf[0x334]; }
			set
			{
				if (value == this.B1_334) return;

				Buf[0x334] = value;
				this.WriteData();
				this.OnPropertyChanged("B1_334");
			}
		}
		public byte B1_335
		{
			get { return Buf[0x335]; }
			set
			{
				if (value == this.B1_335) return;

				Buf[0x335] = value;
				this.WriteData();
				this.OnPropertyChanged("B1_335");
			}
		}
		public byte B1_336
		{
			get { return Buf[0x336]; }
			set
			{
				if (value == this.B1_336) return;

				Buf[0x336] = value;
				this.WriteData();
				this.OnPropertyChanged("B1_336");
			}
		}
		public byte B1_337
		{
			get { return Buf[0x337]; }
			set
			{
				if (value == this.B1_337) return;

				Buf[0x337] = value;
				this.WriteData();
				this.OnPropertyChanged("B1_337");
			}
		}
		public byte B1_338
		{
			get { return Buf[0x338]; }
			set
			{
				if (value == this.B1_338) return;

				Buf[0x338] = value;
				this.WriteData();
				this.OnPropertyChanged("B1_338");
			}
		}
		public byte B1_339
		{
			get { return Buf[0x339]; }
			set
			{
				if (value == this.B1_339) return;

				Buf[0x339] = value;
				this.WriteData();
				this.OnPropertyChanged("B1_339");
			}
		}
		public byte B1_33A
		{
			get { return Buf[0x33A]; }
			set
			{
				if (value == this.B1_33A) return;

				Buf[0x33A] = value;
				this.WriteData();
				this.OnPropertyChanged("B1_33A");
			}
		}
		public byte B1_33B
		{
			get { return Buf[0x33B]; }
			set
			{
				if (value == this.B1_33B) return;

				Buf[0x33B] = value;
				this.WriteData();
				this.OnPropertyChanged("B1_33B");
			}
		}
		
		/// <summary>
		/// Eight uppercase hex digits with leading zeros, for example address 0x1A2B gives
		/// "00001A2B".
		/// </summary>
		public string AddressHex
		{
			get { return Address.ToString("X8"); }
		}
		/// <summary>
		/// Looks up by this record's own Address rather than by a stored pointer. It returns an
		/// empty string when Address is 0 and the hex address when YousyoTbl is not loaded.
		/// </summary>
		public string KuniName
		{
			get
			{
				if (this.Address == 0) return string.Empty;

					if (Reference.YousyoTbl != null)
						return Reference.YousyoTbl.GetKuniNameByKyotenAddress(this.Address);
					else
						return this.Address.ToString("X8");
			}
		}
		/// <summary>
		/// The getter indexes KokujinTokunouNameTbl directly with TokunouID. The setter maps the
		/// name back to an ID and assigns it through TokunouID, so the memory write and both change
		/// events happen there.
		/// </summary>
		public string TokunouName
		{
			get { return Reference.KokujinTokunouNameTbl[this.TokunouID]; }
			set
			{
				if (value == this.TokunouName) return;

				this.TokunouID = Reference.KokujinTokunouNameTbl.GetIDByName(value);
			}
		}
		/// <summary>
		/// The getter gives an empty string for a zero pointer and 8 hex digits when SeiryokuTbl is
		/// null. The setter assigns through PtrSyozokuSeiryoku, which writes memory and raises its
		/// own event, and only then raises the name event.
		/// </summary>
		public string SyozokuSeiryokuName
		{
			get
			{
				if (this.PtrSyozokuSeiryoku == 0) return string.Empty;

				if (Reference.SeiryokuTbl != null)
					return Reference.SeiryokuTbl.GetNameByAddress(this.PtrSyozokuSeiryoku);
				else
					return this.PtrSyozokuSeiryoku.ToString("X8");
			}
			set
			{
				if (value == this.SyozokuSeiryokuName) return;

				this.PtrSyozokuSeiryoku = Reference.SeiryokuTbl.GetAddressByName(value);
				this.OnPropertyChanged("SyozokuSeiryokuName");
			}
		}

		/// <summary>
		/// Same resolution as SyozokuSeiryokuName, one property per slot; each of the six reads
		/// only its own slot's pointer.
		/// </summary>
		public string ShijiSeiryokuName1
		{
			get
			{
				if (this.PtrShijiSeiryoku1 == 0) return string.Empty;

				if (Reference.SeiryokuTbl != null)
					return Reference.SeiryokuTbl.GetNameByAddress(this.PtrShijiSeiryoku1);
				else
					return this.PtrShijiSeiryoku1.ToString("X8");
			}
			set
			{
				if (value == this.ShijiSeiryokuName1) return;

				this.PtrShijiSeiryoku1 = Reference.SeiryokuTbl.GetAddressByName(value);
				this.OnPropertyChanged("ShijiSeiryokuName1");
			}
		}
		public string ShijiSeiryokuName2
		{
			get
			{
				if (this.PtrShijiSeiryoku2 == 0) return string.Empty;

				if (Reference.SeiryokuTbl != null)
					return Reference.SeiryokuTbl.GetNameByAddress(this.PtrShijiSeiryoku2);
				else
					return this.PtrShijiSeiryoku2.ToString("X8");
			}
			set
			{
				if (value == this.ShijiSeiryokuName2) return;

				this.PtrShijiSeiryoku2 = Reference.SeiryokuTbl.GetAddressByName(value);
				this.OnPropertyChanged("ShijiSeiryokuName2");
			}
		}
		public string ShijiSeiryokuName3
		{
			get
			{
				if (this.PtrShijiSeiryoku3 == 0) return string.Empty;

				if (Reference.SeiryokuTbl != null)
					return Reference.SeiryokuTbl.GetNameByAddress(this.PtrShijiSeiryoku3);
				else
					return this.PtrShijiSeiryoku3.ToString("X8");
			}
			set
			{
				if (value == this.ShijiSeiryokuName3) return;

				this.PtrShijiSeiryoku3 = Reference.SeiryokuTbl.GetAddressByName(value);
				this.OnPropertyChanged("ShijiSeiryokuName3");
			}
		}
		public string ShijiSeiryokuName4
		{
			get
			{
				if (this.PtrShijiSeiryoku4 == 0) return string.Empty;

				if (Reference.SeiryokuTbl != null)
					return Reference.SeiryokuTbl.GetNameByAddress(this.PtrShijiSeiryoku4);
				else
					return this.PtrShijiSeiryoku4.ToString("X8");
			}
			set
			{
				if (value == this.ShijiSeiryokuName4) return;

				this.PtrShijiSeiryoku4 = Reference.SeiryokuTbl.GetAddressByName(value);
				this.OnPropertyChanged("ShijiSeiryokuName4");
			}
		}
		public string ShijiSeiryokuName5
		{
			get
			{
				if (this.PtrShijiSeiryoku5 == 0) return string.Empty;

				if (Reference.SeiryokuTbl != null)
					return Reference.SeiryokuTbl.GetNameByAddress(this.PtrShijiSeiryoku5);
				else
					return this.PtrShijiSeiryoku5.ToString("X8");
			}
			set
			{
				if (value == this.ShijiSeiryokuName5) return;

				this.PtrShijiSeiryoku5 = Reference.SeiryokuTbl.GetAddressByName(value);
				this.OnPropertyChanged("ShijiSeiryokuName5");
			}
		}
		public string ShijiSeiryokuName6
		{
			get
			{
				if (this.PtrShijiSeiryoku6 == 0) return string.Empty;

				if (Reference.SeiryokuTbl != null)
					return Reference.SeiryokuTbl.GetNameByAddress(this.PtrShijiSeiryoku6);
				else
					return this.PtrShijiSeiryoku6.ToString("X8");
			}
			set
			{
				if (value == this.ShijiSeiryokuName6) return;

				this.PtrShijiSeiryoku6 = Reference.SeiryokuTbl.GetAddressByName(value);
				this.OnPropertyChanged("ShijiSeiryokuName6");
			}
		}
		/// <summary>
		/// Picks the slot with the highest signed rate and returns that slot's pointer. The
		/// comparison is strict, so ties keep the earlier slot. Rates 10, 30, 30, -5, 0, 0 return
		/// slot 2's pointer, and six equal rates return slot 1's pointer. The result is returned
		/// even when it is zero.
		/// </summary>
		public int PtrSaikouShijiSeiryoku
		{
			get
			{
				sbyte max = this.Shijiritsu1;
				int ptr = this.PtrShijiSeiryoku1;

				if (max < this.Shijiritsu2)
				{
					max = this.Shijiritsu2;
					ptr = this.PtrShijiSeiryoku2;
				}

				if (max < this.Shijiritsu3)
				{
					max = this.Shijiritsu3;
					ptr = this.PtrShijiSeiryoku3;
				}

				if (max < this.Shijiritsu4)
				{
					max = this.Shijiritsu4;
					ptr = this.PtrShijiSeiryoku4;
				}

				if (max < this.Shijiritsu5)
				{
					max = this.Shijiritsu5;
					ptr = this.PtrShijiSeiryoku5;
				}

				if (max < this.Shijiritsu6)
				{
					max = this.Shijiritsu6;
					ptr = this.PtrShijiSeiryoku6;
				}

				return ptr;
			}
		}
		/// <summary>
		/// Gives -1 when SeiryokuTbl is not loaded; otherwise it passes the winning pointer, zero
		/// included, to GetIDByAddress.
		/// </summary>
		public int SaikouShijiSeiryokuID
		{
			get
			{
				if (Reference.SeiryokuTbl != null)
					return Reference.SeiryokuTbl.GetIDByAddress(this.PtrSaikouShijiSeiryoku);
				else
					return -1;
			}
		}
		/// <summary>
		/// Recomputes the winning slot on each reference, up to three times per call; the answers
		/// match because Buf does not change between them.
		/// </summary>
		public string SaikouShijiSeiryokuName
		{
			get
			{
				if (this.PtrSaikouShijiSeiryoku == 0) return string.Empty;

				if (Reference.SeiryokuTbl != null)
					return Reference.SeiryokuTbl.GetNameByAddress(this.PtrSaikouShijiSeiryoku);
				else
					return this.PtrSaikouShijiSeiryoku.ToString("X8");
			}
		}

		/// <summary>
		/// Resolves PtrTouryou through BusyouTbl, returning an empty string for zero and hex when
		/// the table is missing. The setter writes the looked-up address through PtrTouryou.
		/// </summary>
		public string TouryouName
		{
			get
			{
				if (this.PtrTouryou == 0) return string.Empty;

				if (Reference.BusyouTbl != null)
					return Reference.BusyouTbl.GetNameByAddress(this.PtrTouryou);
				else
					return this.PtrTouryou.ToString("X8");
			}
			set
			{
				if (value == this.TouryouName) return;

				this.PtrTouryou = Reference.BusyouTbl.GetAddressByName(value);
				this.OnPropertyChanged("TouryouName");
			}
		}
		/// <summary>
		/// Same as TouryouName, but for the pointer at 0x2D8.
		/// </summary>
		public string NamedTouryouName
		{
			get
			{
				if (this.PtrNamedTouryou == 0) return string.Empty;

				if (Reference.BusyouTbl != null)
					return Reference.BusyouTbl.GetNameByAddress(this.PtrNamedTouryou);
				else
					return this.PtrNamedTouryou.ToString("X8");
			}
			set
			{
				if (value == this.NamedTouryouName) return;

				this.PtrNamedTouryou = Reference.BusyouTbl.GetAddressByName(value);
				this.OnPropertyChanged("NamedTouryouName");
			}
		}
		/// <summary>
		/// Read-only, because PtrTatemono has no setter; resolved through TatemonoTbl.
		/// </summary>
		public string TatemonoName
		{
			get
			{
				if (this.PtrTatemono == 0) return string.Empty;

				if (Reference.TatemonoTbl != null)
					return Reference.TatemonoTbl.GetNameByAddress(this.PtrTatemono);
				else
					return this.PtrTatemono.ToString("X8");
			}
		}

		/// <summary>
		/// Returns null whenever the count is zero, even if the pointer is set. Otherwise only the
		/// pointer is handed to Create, and the count is not passed on.
		/// </summary>
		public PointerListType2 List_01C
		{
			get
			{
				if (CntList_01C == 0)
					return null;

				return PointerListType2.Create(PtrList_01C);
			}
		}
		public PointerListType2 List_030
		{
			get
			{
				if (CntList_030 == 0)
					return null;

				return PointerListType2.Create(PtrList_030);
			}
		}
		public PointerListType2 ButaiList
		{
			get
			{
				if (CntButaiList == 0)
					return null;

				return PointerListType2.Create(PtrButaiList);
			}
		}
		public PointerListType2 List_2FC
		{
			get
			{
				if (CntList_2FC == 0)
					return null;

				return PointerListType2.Create(this.PtrList_2FC);
			}
		}
		public PointerListType2 List_30C
		{
			get
			{
				if (CntList_30C == 0)
					return null;

				return PointerListType2.Create(this.PtrList_30C);
			}
		}
		/// <summary>
		/// Unlike the other lists, this one passes 0x10 as a second argument to Create.
		/// </summary>
		public PointerListType2 KyotenList
		{
			get
			{
				if (CntKyotenList == 0)
					return null;

				return PointerListType2.Create(this.PtrKyotenList, 0x10);
			}
		}
		/// <summary>
		/// Reads List_01C twice, so Create runs twice per call. A zero count gives an empty string,
		/// which becomes an empty export cell.
		/// </summary>
		public string StrList_01C
		{
			get
			{
				if (List_01C == null)
					return string.Empty;

				return List_01C.GetNameListString();
			}
		}
		public string StrList_030
		{
			get
			{
				if (List_030 == null)
					return string.Empty;

				return List_030.GetNameListString();
			}
		}
		public string StrButaiList
		{
			get
			{
				if (ButaiList == null)
					return string.Empty;

				return ButaiList.GetNameListString();
			}
		}
		public string StrList_2FC
		{
			get
			{
				if (List_2FC == null)
					return string.Empty;

				return List_2FC.GetNameListString();
			}
		}
		public string StrList_30C
		{
			get
			{
				if (List_30C == null)
					return string.Empty;

				return List_30C.GetNameListString();
			}
		}
		public string StrKyotenList
		{
			get
			{
				if (KyotenList == null)
					return string.Empty;

				return KyotenList.GetNameListString();
			}
		}

		/// <summary>
		/// Address must be assigned before SetData, because SetData reads from it. After this point
		/// both ID and Address are fixed.
		/// </summary>
		public Kokujin(int address, int id)
		{
			this.ID = id;
			this.Address = address;
			this.SetData();
		}

		/// <summary>
		/// Reads KokujinTable.Size bytes from Process.Handle at Address. That length bounds every
		/// fixed offset used above, up to 0x33B.
		/// </summary>
		private void SetData()
		{
			this.Buf = Tool.Debug.ReadProcessMemory(Process.Handle, Address, KokujinTable.Size);
		}

		/// <summary>
		/// Returns silently when Process.Open() yields IntPtr.Zero. In that case the edit stays
		/// only in Buf, and the caller still raises PropertyChanged. Otherwise the entire buffer is
		/// written, so other fields the game changed since SetData are set back to their buffered
		/// values.
		/// </summary>
		public void WriteData()
		{
			if (Process.Open() == IntPtr.Zero) return;

			Tool.Debug.WriteProcessMemory(Process.Handle, this.Address, this.Buf);
		}

		#region " INotifyPropertyChanged実装 "

		public static void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
		}

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Copies the delegate to a local first, so a subscriber removed between the null check and
		/// the call cannot leave a null to invoke.
		/// </summary>
		protected virtual void OnPropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler handler = this.PropertyChanged;

			if (handler != null)
			{
				handler(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion

		#region " ToString "

		/// <summary>
		/// Static header row whose columns must line up one for one with ToString. The loops expand
		/// as follows: 0x04 to 0x14 in steps of 8 gives "4_8B" and "C_8B", 0x40 to 0x94 in steps of
		/// 4 gives 21 columns from "40_4B" to "90_4B", and 0xFC to 0x2CC in steps of 8 gives 58
		/// columns.
		/// </summary>
		public static string GetTitle()
		{
			string result = string.Empty;
			char t = '\t';

			result += "ID" + t;
			result += "アドレス" + t;

			result += "MAGIC" + t;
			for (int i = 0x04; i < 0x14; i += 0x08)
			{
				result +=  i.ToString("X") + "_8B" + t;
			}
			result += "14_4B" + t;
			result += "兵数" + t;

			result += "List1C" + t;
			result += "Cnt" + t;
			result += "24_4B" + t;
			result += "28_4B" + t;
			result += "2C_4B" + t;

			result += "List30" + t;
			result += "Cnt" + t;
			result += "38_4B" + t;

			result += "MAGIC" + t;
			for (int i = 0x40; i < 0x94; i += 0x04)
			{
				result += i.ToString("X") + "_4B" + t;
			}

			result += "特能" + t;
			result += "部隊リスト" + t;
			result += "Cnt" + t;
			result += "A0_4B" + t;

			result += "名称" + t;
			result += "読み" + t;

			// Each slot takes five columns: the resolved name, then one column for each of the
			// four bytes after the pointer, with the rate byte at +6 labelled separately.
			result += "支持1" + t;
			result += "D0" + t;
			result += "D1" + t;
			result += "率" + t;
			result += "D3" + t;

			result += "支持2" + t;
			result += "D8" + t;
			result += "D9" + t;
			result += "率" + t;
			result += "DB" + t;

			result += "支持3" + t;
			result += "E0" + t;
			result += "E1" + t;
			result += "率" + t;
			result += "E3" + t;

			result += "支持4" + t;
			result += "E8" + t;
			result += "E9" + t;
			result += "率" + t;
			result += "EB" + t;

			result += "支持5" + t;
			result += "F0" + t;
			result += "F1" + t;
			result += "率" + t;
			result += "F3" + t;

			result += "支持6" + t;
			result += "F8" + t;
			result += "F9" + t;
			result += "率" + t;
			result += "FB" + t;

			for (int i = 0xFC; i < 0x2CC; i += 0x08)
			{
				result += i.ToString("X") + "_8B" + t;
			}

			result += "頭領" + t;
			result += "所属勢力" + t;
			result += "Ptr2D4" + t;
			result += "取込武将" + t;
			result += "2DC_2B" + t;
			result += "最大兵数" + t;
			// Sixteen flag columns, b0 to b7 of 0x2E0 and then of 0x2E1, matching the sixteen
			// cells of the flag loop in ToString.
			for (int i = 0; i < 0x08; i++)
			{
				result += "b" + i.ToString() + "_2E0" + t;
			}
			for (int i = 0; i < 0x08; i++)
			{
				result += "b" + i.ToString() + "_2E1" + t;
			}
			result += "2E2_8B" + t;
			result += "2EA_2B" + t;
			result += "List2FC" + t;
			result += "Cnt" + t;
			result += "304_4B" + t;
			result += "建物" + t;
			result += "List30C" + t;
			result += "Cnt" + t;
			result += "314_4B" + t;
			result += "拠点リスト" + t;
			result += "Cnt" + t;
			result += "320_4B" + t;
			// One column per byte from 0x324 to 0x33B, 24 in all.
			for (int i = 0x324; i < 0x33C; i++)
			{
				result += i.ToString("X") + t;
			}
			// Every column above ends with a tab, so the last one is dropped to avoid an empty
			// trailing column.
			result = result.Remove(result.Length - 1);
			return result;
		}

		/// <summary>
		/// One tab-separated row per record in GetTitle's column order. Raw values that are zero
		/// become empty cells; nonzero 8-byte chunks print as 16 hex digits, 4-byte values as 8
		/// digits and counts in decimal. Heisuu and Ptr_2D4 always print, even when zero.
		/// </summary>
		public override string ToString()
		{
			string result = string.Empty;
			string t = "\t";

			result += this.ID.ToString() + t;
			result += this.AddressHex + t;

			result += this.Magic + t;
			for (int i = 0x04; i < 0x14; i += 0x08)
			{
				// Reads the 8-byte chunks at 0x04 and 0x0C, covering 0x04 to 0x13; the 4 bytes at
				// 0x14 follow.
				result += BitConverter.ToUInt64(Buf, i) != 0x00 ? BitConverter.ToUInt64(Buf, i).ToString("X16") + t : t;
			}
			result += BitConverter.ToUInt32(Buf, 0x14) != 0x00 ? BitConverter.ToUInt32(Buf, 0x14).ToString("X8") + t : t;
			result += this.Heisuu.ToString() + t;

			result += this.StrList_01C + t;
			result += this.CntList_01C != 0x00 ? this.CntList_01C.ToString() + t : t;
			result += BitConverter.ToUInt32(Buf, 0x24) != 0x00 ? BitConverter.ToUInt32(Buf, 0x24).ToString("X8") + t : t;
			result += BitConverter.ToUInt32(Buf, 0x28) != 0x00 ? BitConverter.ToUInt32(Buf, 0x28).ToString("X8") + t : t;
			result += BitConverter.ToUInt32(Buf, 0x2C) != 0x00 ? BitConverter.ToUInt32(Buf, 0x2C).ToString("X8") + t : t;

			result += this.StrList_030 + t;
			result += this.CntList_030 != 0x00 ? this.CntList_030.ToString() + t : t;
			result += BitConverter.ToUInt32(Buf, 0x38) != 0x00 ? BitConverter.ToUInt32(Buf, 0x38).ToString("X8") + t : t;

			result += this.Magic_03C + t;
			for (int i = 0x40; i < 0x94; i += 0x04)
			{
				result += BitConverter.ToUInt32(Buf, i) != 0x00 ? BitConverter.ToUInt32(Buf, i).ToString("X8") + t : t;
			}
			result += this.TokunouName + t;
			result += this.StrButaiList + t;
			result += this.CntButaiList != 0x00 ? this.CntButaiList.ToString() + t : t;
			result += BitConverter.ToUInt32(Buf, 0xA0) != 0x00 ? BitConverter.ToUInt32(Buf, 0xA0).ToString("X8") + t : t;

			result += this.Name + t;
			result += this.Yomi + t;

			result += this.ShijiSeiryokuName1 + t;
			// Prints the four bytes after the slot pointer as unsigned decimals, so a rate stored
			// as -1 appears here as 255.
			for (int i = 0xD0; i < 0xD4; i++)
			{
				result += this.Buf[i] != 0x00 ? this.Buf[i].ToString() + t : t;
			}
			result += this.ShijiSeiryokuName2 + t;
			for (int i = 0xD8; i < 0xDC; i++)
			{
				result += this.Buf[i] != 0x00 ? this.Buf[i].ToString() + t : t;
			}
			result += this.ShijiSeiryokuName3 + t;
			for (int i = 0xE0; i < 0xE4; i++)
			{
				result += this.Buf[i] != 0x00 ? this.Buf[i].ToString() + t : t;
			}
			result += this.ShijiSeiryokuName4 + t;
			for (int i = 0xE8; i < 0xEC; i++)
			{
				result += this.Buf[i] != 0x00 ? this.Buf[i].ToString() + t : t;
			}
			result += this.ShijiSeiryokuName5 + t;
			for (int i = 0xF0; i < 0xF4; i++)
			{
				result += this.Buf[i] != 0x00 ? this.Buf[i].ToString() + t : t;
			}
			result += this.ShijiSeiryokuName6 + t;
			for (int i = 0xF8; i < 0xFC; i++)
			{
				result += this.Buf[i] != 0x00 ? this.Buf[i].ToString() + t : t;
			}

			// Raw dump of 0xFC to 0x2CB in 58 chunks of 8 bytes, with no named fields in between.
			for (int i = 0xFC; i < 0x2CC; i += 0x08)
			{
				result += BitConverter.ToUInt64(Buf, i) != 0x00 ? BitConverter.ToUInt64(Buf, i).ToString("X16") + t : t;
			}

			result += this.TouryouName + t;
			result += this.SyozokuSeiryokuName + t;
			result += this.Ptr_2D4.ToString("X8") + t;
			result += this.NamedTouryouName + t;
			result += BitConverter.ToUInt16(Buf, 0x2DC) != 0x00 ? BitConverter.ToUInt16(Buf, 0x2DC).ToString() + t : t;
			result += this.HeisuuMax != 0x00 ? this.HeisuuMax.ToString() + t : t;
			// Walks bit indexes 0 to 15 counted from 0x2E0 and writes "1" for a set bit and an
			// empty cell for a clear one, giving the sixteen flag columns.
			for (int i = 0x00; i < 0x10; i++)
			{
				result += Tool.MyBitConverter.ToBool(Buf, 0x02E0, i) ? "1" + t : t;
			}
			// The 8 bytes 0x2E2 to 0x2E9 form one hex cell. Then 0x2EA is read as 2 bytes, where
			// "X2" sets only a minimum width, so 0x05 prints "05" and 0x1234 prints "1234".
			result += BitConverter.ToUInt64(Buf, 0x02E2) != 0x00 ? BitConverter.ToUInt64(Buf, 0x02E2).ToString("X16") + t : t;
			result += BitConverter.ToUInt16(Buf, 0x2EA) != 0x00 ? BitConverter.ToUInt16(Buf, 0x2EA).ToString("X2") + t : t;
			result += this.StrList_2FC + t;
			result += this.CntList_2FC != 0x00 ? this.CntList_2FC.ToString() + t : t;
			result += BitConverter.ToUInt32(Buf, 0x304) != 0x00 ? BitConverter.ToUInt32(Buf, 0x304).ToString("X8") + t : t;
			result += this.TatemonoName + t;
			result += this.StrList_30C + t;
			result += this.CntList_30C != 0x00 ? this.CntList_30C.ToString() + t : t;
			result += BitConverter.ToUInt32(Buf, 0x314) != 0x00 ? BitConverter.ToUInt32(Buf, 0x314).ToString("X8") + t : t;
			result += this.StrKyotenList + t;
			result += this.CntKyotenList != 0x00 ? this.CntKyotenList.ToString() + t : t;
			result += BitConverter.ToUInt32(Buf, 0x320) != 0x00 ? BitConverter.ToUInt32(Buf, 0x320).ToString("X8") + t : t;

			for (int i = 0x324; i < 0x33C; i++)
			{
				result += this.Buf[i] != 0x00 ? this.Buf[i].ToString("X2") + t : t;
			}

			// Drops the trailing tab of the last cell, as in GetTitle.
			result = result.Remove(result.Length - 1);
			return result;
		}
		#endregion

		#region " 登録データ保存用 "
		/// <summary>
		/// Raw dump row: the ID, the 8-digit hex address, then one cell per byte of Buf, so the row
		/// width follows the buffer length. A type of 1 gives two-digit hex and any other value
		/// gives decimal; byte 0x0A becomes "0A" or "10".
		/// </summary>
		public string BufToString(int type)
		{
			string Data = string.Empty;
			char t = '\t';

			Data += this.ID.ToString() + t;
			Data += string.Format("{0:X8}", this.Address) + t;
			foreach (byte oneByte in this.Buf)
			{
				if (type == 1)
					Data += string.Format("{0:X2}", oneByte) + t;
				else
					Data += oneByte.ToString() + t;
			}

			Data = Data.Remove(Data.Length - 1);
			return Data;
		}
		#endregion
	}
}
