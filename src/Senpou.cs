/*
 * Presents one fixed-layout record read from another process's memory as bindable properties, and
 * writes edits back to that process. The constructor copies the record's bytes into Buf once.
 * Every getter decodes from that buffer at a fixed byte offset. Every setter first compares with
 * the current decoded value, then patches Buf, pushes the whole buffer back through WriteData, and
 * raises PropertyChanged. The name properties translate IDs through the Reference lookup tables.
 * GetTitle, ToString and BufToString build tab-separated lines for a header, a decoded record and
 * the raw bytes.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace N14PK
{
	/// <summary>
	/// 戦法
	/// </summary>
	public class Senpou : System.ComponentModel.INotifyPropertyChanged
	{
		#region コンストラクタ

		/// <summary>
		/// Builds the record for the given memory address and reads its bytes at once, so every
		/// property works from the first access.
		/// </summary>
		public Senpou(int address, int id)
		{
			// ID and Address must be set before SetData runs, because the read uses Address as its
			// start.
			this.ID = id;
			this.Address = address;
			this.SetData();
		}

		#endregion

		#region データ加工

		/// <summary>
		/// プロセスからデータを読み込む
		/// </summary>
		private void SetData()
		{
			// Copies SenpouTable.Size bytes starting at Address into Buf. Only the constructor
			// calls this private method, so Buf is a snapshot: later changes made inside the game
			// are not seen until a new object is built. Every accessor below indexes up to byte
			// 147, so the table size has to cover at least 148 bytes.
			this.Buf = Tool.Debug.ReadProcessMemory(Process.Handle, this.Address, SenpouTable.Size);
		}

		/// <summary>
		/// プロセスにデータを書き込む
		/// </summary>
		public void WriteData()
		{
			// Reopens the process handle on every write and skips the write when Process.Open
			// returns IntPtr.Zero. In that case Buf still holds the edited value and the setters
			// still raise their notification, so a view can show data the game does not have.
			if(Process.Open() != IntPtr.Zero)
			{
				// Writes the whole buffer back, not just the changed field, so any bytes that
				// changed in the game since construction are overwritten with the snapshot.
				Tool.Debug.WriteProcessMemory(Process.Handle, Address, this.Buf);
			}
		}

		#endregion

		#region プロパティ

		#region 生データ

		/// <summary>
		/// 生データ
		/// </summary>
		public byte[] Buf { get; set; }

		#endregion

		#region ID

		/// <summary>
		/// ID
		/// </summary>
		public int ID { get; private set; }

		#endregion

		#region アドレス

		/// <summary>
		/// メモリ位置
		/// </summary>
		public int Address { get; private set; }

		#endregion

		#region Magic

		/// <summary>
		/// MAGIC(int型)
		/// </summary>
		public int MagicInt
		{
			get
			{
				// Reads the first four bytes as an Int32 in the machine's byte order; on
				// little-endian Windows the bytes 01 00 00 00 give 1.
				return BitConverter.ToInt32(this.Buf, 0);
			}
		}

		/// <summary>
		/// MAGIC(文字列型)
		/// </summary>
		public string Magic
		{
			get
			{
				// Shows the same four bytes as hyphen-separated hex pairs in memory order, for
				// example bytes 01 02 0A FF give "01-02-0A-FF".
				return BitConverter.ToString(this.Buf, 0, 4);
			}
		}

		#endregion

		#region 名称

		/// <summary>
		/// 名称
		/// </summary>
		public string Name
		{
			get
			{
				// The name occupies bytes 4 to 14, eleven bytes, and ends just where Yomi begins
				// at offset 15.
				return Tool.Text.BytesToString(this.Buf, 4, 11);
			}
			set
			{
				// An unchanged value returns before any memory write or notification, so rebinding
				// the same text costs nothing.
				if(value == this.Name)
				{
					return ;
				}

				// An empty or null entry is refused and Buf is left as it was. The notification is
				// still raised so a bound view reads the stored name back and drops the blank
				// input.
				if(string.IsNullOrEmpty(value))
				{
					OnPropertyChanged("Name");
					return ;
				}

				// The encoder is given the field width, 11, so the copy at offset 4 is meant to
				// stay inside bytes 4 to 14 and not spill into Yomi.
				byte[] buf = Tool.Text.StringToBytes(value, 11);
				buf.CopyTo(this.Buf, 4);
				// The process is written before listeners are notified, so a view that refreshes
				// on the event reads a buffer that matches what was sent.
				this.WriteData();
				OnPropertyChanged("Name");
			}
		}

		#endregion

		#region 読み

		/// <summary>
		/// 読み
		/// </summary>
		public string Yomi
		{
			get
			{
				// Yomi spans bytes 15 to 37, 23 bytes. It follows the same rules as Name: an empty
				// value is refused, and an unchanged value is ignored.
				return Tool.Text.BytesToString(this.Buf, 15, 23);
			}
			set
			{
				if(value == this.Yomi)
				{
					return ;
				}

				if(string.IsNullOrEmpty(value))
				{
					OnPropertyChanged("Yomi");
					return ;
				}

				byte[] buf = Tool.Text.StringToBytes(value, 23);
				buf.CopyTo(this.Buf, 15);
				this.WriteData();
				OnPropertyChanged("Yomi");
			}
		}

		#endregion

		#region HelpText

		public string HelpText
		{
			get
			{
				// The help text spans bytes 38 to 70, 33 bytes, and is the last text field;
				// single-byte and two-byte fields start at 71.
				return Tool.Text.BytesToString(this.Buf, 38, 33);
			}
			set
			{
				if(value == this.HelpText)
				{
					return ;
				}

				if(string.IsNullOrEmpty(value))
				{
					OnPropertyChanged("HelpText");
					return ;
				}

				// The width 33 here matches the read width above. Changing one without the other
				// would let the written field and the read field drift apart.
				byte[] buf = Tool.Text.StringToBytes(value, 33);
				buf.CopyTo(this.Buf, 38);
				this.WriteData();
				OnPropertyChanged("HelpText");
			}
		}

		#endregion

		public sbyte B1_47
		{
			get
			{
				// The byte is read as signed, so a stored 200 appears as -56. Setting -1 stores
				// 255 through the byte cast in the setter.
				return (sbyte)Buf[71];
			}
			set
			{
				if(value == this.B1_47)
				{
					return ;
				}

				Buf[71] = (byte)value;
				this.WriteData();
				OnPropertyChanged("B1_47");
			}
		}

		/// <summary>
		/// 系統
		/// </summary>
		public sbyte KeitouID
		{
			get
			{
				// The category ID is byte 72 and is the value that KeitouName looks up in
				// SenpouKeitouNameTbl.
				return (sbyte)Buf[72];
			}
			set
			{
				if(value == this.KeitouID)
				{
					return ;
				}

				Buf[72] = (byte)value;
				this.WriteData();
				// Only "KeitouID" is announced, even when the change comes through KeitouName; a
				// view bound to KeitouName must refresh on this name.
				OnPropertyChanged("KeitouID");
			}
		}

		public sbyte B1_49
		{
			get
			{
				return (sbyte)Buf[73];
			}
			set
			{
				if(value == this.B1_49)
				{
					return ;
				}

				Buf[73] = (byte)value;
				this.WriteData();
				OnPropertyChanged("B1_49");
			}
		}

		public sbyte B1_4A
		{
			get
			{
				// Bytes 71, 73, 74 and 75 are plain signed bytes with no lookup. They all follow
				// the compare, patch, write, notify order used here.
				return (sbyte)Buf[74];
			}
			set
			{
				if(value == this.B1_4A)
				{
					return ;
				}

				Buf[74] = (byte)value;
				this.WriteData();
				OnPropertyChanged("B1_4A");
			}
		}

		public sbyte B1_4B
		{
			get
			{
				return (sbyte)Buf[75];
			}
			set
			{
				if(value == this.B1_4B)
				{
					return ;
				}

				Buf[75] = (byte)value;
				this.WriteData();
				OnPropertyChanged("B1_4B");
			}
		}

		public short B2_4C
		{
			get
			{
				// Bytes 76 and 77 form one Int16 in machine byte order; on little-endian Windows
				// 34 12 reads as 0x1234, or 4660.
				return BitConverter.ToInt16(this.Buf, 76);
			}
			set
			{
				if(value == this.B2_4C)
				{
					return ;
				}

				// GetBytes of a short always yields two bytes, so the copy touches only offsets 76
				// and 77.
				BitConverter.GetBytes(value).CopyTo(this.Buf, 76);
				this.WriteData();
				OnPropertyChanged("B2_4C");
			}
		}

		public short B2_4E
		{
			get
			{
				// Bytes 78 and 79 hold the second of the two shorts that sit before the effect
				// block at 80.
				return BitConverter.ToInt16(this.Buf, 78);
			}
			set
			{
				if(value == this.B2_4E)
				{
					return ;
				}

				BitConverter.GetBytes(value).CopyTo(this.Buf, 78);
				this.WriteData();
				OnPropertyChanged("B2_4E");
			}
		}

		#region 効果

		#region 効果1

		/// <summary>
		/// 効果1
		/// </summary>
		public short Kouka1ID
		{
			get
			{
				// There are eight effect groups of four Int16 values each, eight bytes per group,
				// from offset 80 to 143. Effect n has its ID at 80 + (n - 1) * 8; for effect 3
				// that gives 96, and its three values sit at 98, 100 and 102.
				return BitConverter.ToInt16(this.Buf, 80);
			}
			set
			{
				if(value == this.Kouka1ID)
				{
					return ;
				}

				BitConverter.GetBytes(value).CopyTo(this.Buf, 80);
				this.WriteData();
				OnPropertyChanged("Kouka1ID");
			}
		}

		/// <summary>
		/// 効果1-値1
		/// </summary>
		public short Kouka1Value1
		{
			get
			{
				// The first value of each group follows its ID by 2 bytes, the second value by 4,
				// and the third by 6.
				return BitConverter.ToInt16(this.Buf, 82);
			}
			set
			{
				if(value == this.Kouka1Value1)
				{
					return ;
				}

				BitConverter.GetBytes(value).CopyTo(this.Buf, 82);
				this.WriteData();
				OnPropertyChanged("Kouka1Value1");
			}
		}

		/// <summary>
		/// 効果1-値2
		/// </summary>
		public short Kouka1Value2
		{
			get
			{
				return BitConverter.ToInt16(this.Buf, 84);
			}
			set
			{
				if(value == this.Kouka1Value2)
				{
					return ;
				}

				BitConverter.GetBytes(value).CopyTo(this.Buf, 84);
				this.WriteData();
				OnPropertyChanged("Kouka1Value2");
			}
		}

		/// <summary>
		/// 効果1-対象
		/// </summary>
		public short Kouka1Value3
		{
			get
			{
				return BitConverter.ToInt16(this.Buf, 86);
			}
			set
			{
				if(value == this.Kouka1Value3)
				{
					return ;
				}

				BitConverter.GetBytes(value).CopyTo(this.Buf, 86);
				this.WriteData();
				OnPropertyChanged("Kouka1Value3");
			}
		}

		#endregion

		#region 効果2

		/// <summary>
		/// 効果2
		/// </summary>
		public short Kouka2ID
		{
			get
			{
				// Effect 2 starts at 80 + 8 = 88, so its values are at 90, 92 and 94.
				return BitConverter.ToInt16(this.Buf, 88);
			}
			set
			{
				if(value == this.Kouka2ID)
				{
					return ;
				}

				BitConverter.GetBytes(value).CopyTo(this.Buf, 88);
				this.WriteData();
				OnPropertyChanged("Kouka2ID");
			}
		}

		/// <summary>
		/// 効果2-値1
		/// </summary>
		public short Kouka2Value1
		{
			get
			{
				return BitConverter.ToInt16(this.Buf, 90);
			}
			set
			{
				if(value == this.Kouka2Value1)
				{
					return ;
				}
				BitConverter.GetBytes(value).CopyTo(this.Buf, 90);
				this.WriteData();
				OnPropertyChanged("Kouka2Value1");
			}
		}

		/// <summary>
		/// 効果2-値2
		/// </summary>
		public short Kouka2Value2
		{
			get
			{
				return BitConverter.ToInt16(this.Buf, 92);
			}
			set
			{
				if(value == this.Kouka2Value2)
				{
					return ;
				}
				BitConverter.GetBytes(value).CopyTo(this.Buf, 92);
				this.WriteData();
				OnPropertyChanged("Kouka2Value2");
			}
		}

		/// <summary>
		/// 効果2-対象
		/// </summary>
		public short Kouka2Value3
		{
			get
			{
				return BitConverter.ToInt16(this.Buf, 94);
			}
			set
			{
				if(value == this.Kouka2Value3)
				{
					return ;
				}

				BitConverter.GetBytes(value).CopyTo(this.Buf, 94);
				this.WriteData();
				OnPropertyChanged("Kouka2Value3");
			}
		}

		#endregion
		#region 効果3

		/// <summary>
		/// 効果3
		/// </summary>
		public short Kouka3ID
		{
			get
			{
				// Effect 3 starts at 96, 16 bytes past the first group.
				return BitConverter.ToInt16(this.Buf, 96);
			}
			set
			{
				if(value == this.Kouka3ID)
				{
					return ;
				}

				BitConverter.GetBytes(value).CopyTo(this.Buf, 96);
				this.WriteData();
				OnPropertyChanged("Kouka3ID");
			}
		}

		/// <summary>
		/// 効果3-値1
		/// </summary>
		public short Kouka3Value1
		{
			get
			{
				return BitConverter.ToInt16(this.Buf, 98);
			}
			set
			{
				if(value == this.Kouka3Value1)
				{
					return ;
				}

				BitConverter.GetBytes(value).CopyTo(this.Buf, 98);
				this.WriteData();
				OnPropertyChanged("Kouka3Value1");
			}
		}

		/// <summary>
		/// 効果3-値2
		/// </summary>
		public short Kouka3Value2
		{
			get
			{
				return BitConverter.ToInt16(this.Buf, 100);
			}
			set
			{
				if(value == this.Kouka3Value2)
				{
					return ;
				}

				BitConverter.GetBytes(value).CopyTo(this.Buf, 100);
				this.WriteData();
				OnPropertyChanged("Kouka3Value2");
			}
		}

		/// <summary>
		/// 効果3-対象
		/// </summary>
		public short Kouka3Value3
		{
			get
			{
				return BitConverter.ToInt16(this.Buf, 102);
			}
			set
			{
				if(value == this.Kouka3Value3)
				{
					return ;
				}

				BitConverter.GetBytes(value).CopyTo(this.Buf, 102);
				this.WriteData();
				OnPropertyChanged("Kouka3Value3");
			}
		}

		#endregion
		#region 効果4

		/// <summary>
		/// 効果4
		/// </summary>
		public short Kouka4ID
		{
			get
			{
				// Effect 4 starts at 104, and its last value ends at byte 111.
				return BitConverter.ToInt16(this.Buf, 104);
			}
			set
			{
				if(value == this.Kouka4ID)
				{
					return ;
				}

				BitConverter.GetBytes(value).CopyTo(this.Buf, 104);
				this.WriteData();
				OnPropertyChanged("Kouka4ID");
			}
		}

		/// <summary>
		/// 効果4-値1
		/// </summary>
		public short Kouka4Value1
		{
			get
			{
				return BitConverter.ToInt16(this.Buf, 106);
			}
			set
			{
				if(value == this.Kouka4Value1)
				{
					return ;
				}

				BitConverter.GetBytes(value).CopyTo(this.Buf, 106);
				this.WriteData();
				OnPropertyChanged("Kouka4Value1");
			}
		}

		/// <summary>
		/// 効果4-値2
		/// </summary>
		public short Kouka4Value2
		{
			get
			{
				return BitConverter.ToInt16(this.Buf, 108);
			}
			set
			{
				if(value == this.Kouka4Value2)
				{
					return ;
				}

				BitConverter.GetBytes(value).CopyTo(this.Buf, 108);
				this.WriteData();
				OnPropertyChanged("Kouka4Value2");
			}
		}

		/// <summary>
		/// 効果4-対象
		/// </summary>
		public short Kouka4Value3
		{
			get
			{
				return BitConverter.ToInt16(this.Buf, 110);
			}
			set
			{
				if(value == this.Kouka4Value3)
				{
					return ;
				}

				BitConverter.GetBytes(value).CopyTo(this.Buf, 110);
				this.WriteData();
				OnPropertyChanged("Kouka4Value3");
			}
		}

		#endregion
		#region 効果5

		/// <summary>
		/// 効果5
		/// </summary>
		public short Kouka5ID
		{
			get
			{
				// Effect 5 starts at 112, halfway through the effect block.
				return BitConverter.ToInt16(this.Buf, 112);
			}
			set
			{
				if(value == this.Kouka5ID)
				{
					return ;
				}

				BitConverter.GetBytes(value).CopyTo(this.Buf, 112);
				this.WriteData();
				OnPropertyChanged("Kouka5ID");
			}
		}

		/// <summary>
		/// 効果5-値1
		/// </summary>
		public short Kouka5Value1
		{
			get
			{
				return BitConverter.ToInt16(this.Buf, 114);
			}
			set
			{
				if(value == this.Kouka5Value1)
				{
					return ;
				}

				BitConverter.GetBytes(value).CopyTo(this.Buf, 114);
				this.WriteData();
				OnPropertyChanged("Kouka5Value1");
			}
		}

		/// <summary>
		/// 効果5-値2
		/// </summary>
		public short Kouka5Value2
		{
			get
			{
				return BitConverter.ToInt16(this.Buf, 116);
			}
			set
			{
				if(value == this.Kouka5Value2)
				{
					return ;
				}

				BitConverter.GetBytes(value).CopyTo(this.Buf, 116);
				this.WriteData();
				OnPropertyChanged("Kouka5Value2");
			}
		}

		/// <summary>
		/// 効果5-対象
		/// </summary>
		public short Kouka5Value3
		{
			get
			{
				return BitConverter.ToInt16(this.Buf, 118);
			}
			set
			{
				if(value == this.Kouka5Value3)
				{
					return ;
				}

				BitConverter.GetBytes(value).CopyTo(this.Buf, 118);
				this.WriteData();
				OnPropertyChanged("Kouka5Value3");
			}
		}

		#endregion
		#region 効果6

		/// <summary>
		/// 効果6
		/// </summary>
		public short Kouka6ID
		{
			get
			{
				// Effect 6 starts at 120.
				return BitConverter.ToInt16(this.Buf, 120);
			}
			set
			{
				if(value == this.Kouka6ID)
				{
					return ;
				}

				BitConverter.GetBytes(value).CopyTo(this.Buf, 120);
				this.WriteData();
				OnPropertyChanged("Kouka6ID");
			}
		}

		/// <summary>
		/// 効果6-値1
		/// </summary>
		public short Kouka6Value1
		{
			get
			{
				return BitConverter.ToInt16(this.Buf, 122);
			}
			set
			{
				if(value == this.Kouka6Value1)
				{
					return ;
				}

				BitConverter.GetBytes(value).CopyTo(this.Buf, 122);
				this.WriteData();
				OnPropertyChanged("Kouka6Value1");
			}
		}

		/// <summary>
		/// 効果6-値2
		/// </summary>
		public short Kouka6Value2
		{
			get
			{
				return BitConverter.ToInt16(this.Buf, 124);
			}
			set
			{
				if(value == this.Kouka6Value2)
				{
					return ;
				}

				BitConverter.GetBytes(value).CopyTo(this.Buf, 124);
				this.WriteData();
				OnPropertyChanged("Kouka6Value2");
			}
		}

		/// <summary>
		/// 効果6-対象
		/// </summary>
		public short Kouka6Value3
		{
			get
			{
				return BitConverter.ToInt16(this.Buf, 126);
			}
			set
			{
				if(value == this.Kouka6Value3)
				{
					return ;
				}

				BitConverter.GetBytes(value).CopyTo(this.Buf, 126);
				this.WriteData();
				OnPropertyChanged("Kouka6Value3");
			}
		}

		#endregion
		#region 効果7

		/// <summary>
		/// 効果7
		/// </summary>
		public short Kouka7ID
		{
			get
			{
				// Effect 7 starts at 128.
				return BitConverter.ToInt16(this.Buf, 128);
			}
			set
			{
				if(value == this.Kouka7ID)
				{
					return ;
				}

				BitConverter.GetBytes(value).CopyTo(this.Buf, 128);
				this.WriteData();
				OnPropertyChanged("Kouka7ID");
			}
		}

		/// <summary>
		/// 効果7-値1
		/// </summary>
		public short Kouka7Value1
		{
			get
			{
				return BitConverter.ToInt16(this.Buf, 130);
			}
			set
			{
				if(value == this.Kouka7Value1)
				{
					return ;
				}

				BitConverter.GetBytes(value).CopyTo(this.Buf, 130);
				this.WriteData();
				OnPropertyChanged("Kouka7Value1");
			}
		}

		/// <summary>
		/// 効果7-値2
		/// </summary>
		public short Kouka7Value2
		{
			get
			{
				return BitConverter.ToInt16(this.Buf, 132);
			}
			set
			{
				if(value == this.Kouka7Value2)
				{
					return ;
				}

				BitConverter.GetBytes(value).CopyTo(this.Buf, 132);
				this.WriteData();
				OnPropertyChanged("Kouka7Value2");
			}
		}

		/// <summary>
		/// 効果7-対象
		/// </summary>
		public short Kouka7Value3
		{
			get
			{
				return BitConverter.ToInt16(this.Buf, 134);
			}
			set
			{
				if(value == this.Kouka7Value3)
				{
					return ;
				}

				BitConverter.GetBytes(value).CopyTo(this.Buf, 134);
				this.WriteData();
				OnPropertyChanged("Kouka7Value3");
			}
		}

		#endregion
		#region 効果8

		/// <summary>
		/// 効果8
		/// </summary>
		public short Kouka8ID
		{
			get
			{
				// Effect 8 starts at 136, the last group.
				return BitConverter.ToInt16(this.Buf, 136);
			}
			set
			{
				if(value == this.Kouka8ID)
				{
					return ;
				}

				BitConverter.GetBytes(value).CopyTo(this.Buf, 136);
				this.WriteData();
				OnPropertyChanged("Kouka8ID");
			}
		}

		/// <summary>
		/// 効果8-値1
		/// </summary>
		public short Kouka8Value1
		{
			get
			{
				return BitConverter.ToInt16(this.Buf, 138);
			}
			set
			{
				if(value == this.Kouka8Value1)
				{
					return ;
				}

				BitConverter.GetBytes(value).CopyTo(this.Buf, 138);
				this.WriteData();
				OnPropertyChanged("Kouka8Value1");
			}
		}

		/// <summary>
		/// 効果8-値2
		/// </summary>
		public short Kouka8Value2
		{
			get
			{
				return BitConverter.ToInt16(this.Buf, 140);
			}
			set
			{
				if(value == this.Kouka8Value2)
				{
					return ;
				}

				BitConverter.GetBytes(value).CopyTo(this.Buf, 140);
				this.WriteData();
				OnPropertyChanged("Kouka8Value2");
			}
		}

		/// <summary>
		/// 効果8-対象
		/// </summary>
		public short Kouka8Value3
		{
			get
			{
				// This value occupies bytes 142 and 143 and closes the effect block; the flag
				// bytes begin right after it at 144.
				return BitConverter.ToInt16(this.Buf, 142);
			}
			set
			{
				if(value == this.Kouka8Value3)
				{
					return ;
				}

				BitConverter.GetBytes(value).CopyTo(this.Buf, 142);
				this.WriteData();
				OnPropertyChanged("Kouka8Value3");
			}
		}

		#endregion

		#endregion

		#region B01～32

		/// <summary>
		/// B01
		/// </summary>
		public bool Kouka01
		{
			get
			{
				// The 32 flags are packed into bytes 144 to 147, eight to a byte. Flag k uses byte
				// 144 + (k - 1) / 8 and bit position (k - 1) % 8; for Kouka10 that is byte 145,
				// position 1.
				return Tool.MyBitConverter.ToBool(this.Buf, 144, 0);
			}
			set
			{
				// Equals on the bool skips the write when the bit already holds the requested
				// state.
				if(value.Equals(this.Kouka01))
				{
					return ;
				}

				// Writes a one-bit field holding 1 or 0 at position 0 of byte 144. The other seven
				// bits of the byte are passed through IntoBytes, not through this property.
				Tool.MyBitConverter.IntoBytes(value ? 1 : 0, this.Buf, 144, 0, 1);
				WriteData();
				OnPropertyChanged("Kouka01");
			}
		}

		/// <summary>
		/// B02
		/// </summary>
		public bool Kouka02
		{
			get
			{
				// All eight flags of byte 144 share that byte, so each setter's full-buffer write
				// also resends the current state of its seven neighbours.
				return Tool.MyBitConverter.ToBool(this.Buf, 144, 1);
			}
			set
			{
				if(value.Equals(this.Kouka02))
				{
					return ;
				}

				Tool.MyBitConverter.IntoBytes(value ? 1 : 0, this.Buf, 144, 1, 1);
				WriteData();
				OnPropertyChanged("Kouka02");
			}
		}

		/// <summary>
		/// B03
		/// </summary>
		public bool Kouka03
		{
			get
			{
				return Tool.MyBitConverter.ToBool(this.Buf, 144, 2);
			}
			set
			{
				if(value.Equals(this.Kouka03))
				{
					return ;
				}

				Tool.MyBitConverter.IntoBytes(value ? 1 : 0, this.Buf, 144, 2, 1);
				WriteData();
				OnPropertyChanged("Kouka03");
			}
		}

		/// <summary>
		/// B04
		/// </summary>
		public bool Kouka04
		{
			get
			{
				return Tool.MyBitConverter.ToBool(this.Buf, 144, 3);
			}
			set
			{
				if(value.Equals(this.Kouka04))
				{
					return ;
				}

				Tool.MyBitConverter.IntoBytes(value ? 1 : 0, this.Buf, 144, 3, 1);
				WriteData();
				OnPropertyChanged("Kouka04");
			}
		}

		/// <summary>
		/// B05
		/// </summary>
		public bool Kouka05
		{
			get
			{
				return Tool.MyBitConverter.ToBool(this.Buf, 144, 4);
			}
			set
			{
				if(value.Equals(this.Kouka05))
				{
					return ;
				}

				Tool.MyBitConverter.IntoBytes(value ? 1 : 0, this.Buf, 144, 4, 1);
				WriteData();
				OnPropertyChanged("Kouka05");
			}
		}

		/// <summary>
		/// B06
		/// </summary>
		public bool Kouka06
		{
			get
			{
				return Tool.MyBitConverter.ToBool(this.Buf, 144, 5);
			}
			set
			{
				if(value.Equals(this.Kouka06))
				{
					return ;
				}

				Tool.MyBitConverter.IntoBytes(value ? 1 : 0, this.Buf, 144, 5, 1);
				WriteData();
				OnPropertyChanged("Kouka06");
			}
		}

		/// <summary>
		/// B07
		/// </summary>
		public bool Kouka07
		{
			get
			{
				return Tool.MyBitConverter.ToBool(this.Buf, 144, 6);
			}
			set
			{
				if(value.Equals(this.Kouka07))
				{
					return ;
				}

				Tool.MyBitConverter.IntoBytes(value ? 1 : 0, this.Buf, 144, 6, 1);
				WriteData();
				OnPropertyChanged("Kouka07");
			}
		}

		/// <summary>
		/// B08
		/// </summary>
		public bool Kouka08
		{
			get
			{
				return Tool.MyBitConverter.ToBool(this.Buf, 144, 7);
			}
			set
			{
				if(value.Equals(this.Kouka08))
				{
					return ;
				}

				Tool.MyBitConverter.IntoBytes(value ? 1 : 0, this.Buf, 144, 7, 1);
				WriteData();
				OnPropertyChanged("Kouka08");
			}
		}

		/// <summary>
		/// B09
		/// </summary>
		public bool Kouka09
		{
			get
			{
				// Kouka09 starts the second flag byte, 145, again from bit position 0.
				return Tool.MyBitConverter.ToBool(this.Buf, 145, 0);
			}
			set
			{
				if(value.Equals(this.Kouka09))
				{
					return ;
				}

				Tool.MyBitConverter.IntoBytes(value ? 1 : 0, this.Buf, 145, 0, 1);
				WriteData();
				OnPropertyChanged("Kouka09");
			}
		}

		/// <summary>
		/// B10
		/// </summary>
		public bool Kouka10
		{
			get
			{
				return Tool.MyBitConverter.ToBool(this.Buf, 145, 1);
			}
			set
			{
				if(value.Equals(this.Kouka10))
				{
					return ;
				}

				Tool.MyBitConverter.IntoBytes(value ? 1 : 0, this.Buf, 145, 1, 1);
				WriteData();
				OnPropertyChanged("Kouka10");
			}
		}

		/// <summary>
		/// B11
		/// </summary>
		public bool Kouka11
		{
			get
			{
				return Tool.MyBitConverter.ToBool(this.Buf, 145, 2);
			}
			set
			{
				if(value.Equals(this.Kouka11))
				{
					return ;
				}

				Tool.MyBitConverter.IntoBytes(value ? 1 : 0, this.Buf, 145, 2, 1);
				WriteData();
				OnPropertyChanged("Kouka11");
			}
		}

		/// <summary>
		/// B12
		/// </summary>
		public bool Kouka12
		{
			get
			{
				return Tool.MyBitConverter.ToBool(this.Buf, 145, 3);
			}
			set
			{
				if(value.Equals(this.Kouka12))
				{
					return ;
				}

				Tool.MyBitConverter.IntoBytes(value ? 1 : 0, this.Buf, 145, 3, 1);
				WriteData();
				OnPropertyChanged("Kouka12");
			}
		}

		/// <summary>
		/// B13
		/// </summary>
		public bool Kouka13
		{
			get
			{
				return Tool.MyBitConverter.ToBool(this.Buf, 145, 4);
			}
			set
			{
				if(value.Equals(this.Kouka13))
				{
					return ;
				}

				Tool.MyBitConverter.IntoBytes(value ? 1 : 0, this.Buf, 145, 4, 1);
				WriteData();
				OnPropertyChanged("Kouka13");
			}
		}

		/// <summary>
		/// B14
		/// </summary>
		public bool Kouka14
		{
			get
			{
				return Tool.MyBitConverter.ToBool(this.Buf, 145, 5);
			}
			set
			{
				if(value.Equals(this.Kouka14))
				{
					return ;
				}

				Tool.MyBitConverter.IntoBytes(value ? 1 : 0, this.Buf, 145, 5, 1);
				WriteData();
				OnPropertyChanged("Kouka14");
			}
		}

		/// <summary>
		/// B15
		/// </summary>
		public bool Kouka15
		{
			get
			{
				return Tool.MyBitConverter.ToBool(this.Buf, 145, 6);
			}
			set
			{
				if(value.Equals(this.Kouka15))
				{
					return ;
				}

				Tool.MyBitConverter.IntoBytes(value ? 1 : 0, this.Buf, 145, 6, 1);
				WriteData();
				OnPropertyChanged("Kouka15");
			}
		}

		/// <summary>
		/// B16
		/// </summary>
		public bool Kouka16
		{
			get
			{
				return Tool.MyBitConverter.ToBool(this.Buf, 145, 7);
			}
			set
			{
				if(value.Equals(this.Kouka16))
				{
					return ;
				}

				Tool.MyBitConverter.IntoBytes(value ? 1 : 0, this.Buf, 145, 7, 1);
				WriteData();
				OnPropertyChanged("Kouka16");
			}
		}

		/// <summary>
		/// B17
		/// </summary>
		public bool Kouka17
		{
			get
			{
				// Kouka17 starts the third flag byte, 146.
				return Tool.MyBitConverter.ToBool(this.Buf, 146, 0);
			}
			set
			{
				if(value.Equals(this.Kouka17))
				{
					return ;
				}

				Tool.MyBitConverter.IntoBytes(value ? 1 : 0, this.Buf, 146, 0, 1);
				WriteData();
				OnPropertyChanged("Kouka17");
			}
		}

		/// <summary>
		/// B18
		/// </summary>
		public bool Kouka18
		{
			get
			{
				return Tool.MyBitConverter.ToBool(this.Buf, 146, 1);
			}
			set
			{
				if(value.Equals(this.Kouka18))
				{
					return ;
				}

				Tool.MyBitConverter.IntoBytes(value ? 1 : 0, this.Buf, 146, 1, 1);
				WriteData();
				OnPropertyChanged("Kouka18");
			}
		}

		/// <summary>
		/// B19
		/// </summary>
		public bool Kouka19
		{
			get
			{
				return Tool.MyBitConverter.ToBool(this.Buf, 146, 2);
			}
			set
			{
				if(value.Equals(this.Kouka19))
				{
					return ;
				}

				Tool.MyBitConverter.IntoBytes(value ? 1 : 0, this.Buf, 146, 2, 1);
				WriteData();
				OnPropertyChanged("Kouka19");
			}
		}

		/// <summary>
		/// B20
		/// </summary>
		public bool Kouka20
		{
			get
			{
				return Tool.MyBitConverter.ToBool(this.Buf, 146, 3);
			}
			set
			{
				if(value.Equals(this.Kouka20))
				{
					return ;
				}

				Tool.MyBitConverter.IntoBytes(value ? 1 : 0, this.Buf, 146, 3, 1);
				WriteData();
				OnPropertyChanged("Kouka20");
			}
		}

		/// <summary>
		/// B21
		/// </summary>
		public bool Kouka21
		{
			get
			{
				return Tool.MyBitConverter.ToBool(this.Buf, 146, 4);
			}
			set
			{
				if(value.Equals(this.Kouka21))
				{
					return ;
				}

				Tool.MyBitConverter.IntoBytes(value ? 1 : 0, this.Buf, 146, 4, 1);
				WriteData();
				OnPropertyChanged("Kouka21");
			}
		}

		/// <summary>
		/// B22
		/// </summary>
		public bool Kouka22
		{
			get
			{
				return Tool.MyBitConverter.ToBool(this.Buf, 146, 5);
			}
			set
			{
				if(value.Equals(this.Kouka22))
				{
					return ;
				}

				Tool.MyBitConverter.IntoBytes(value ? 1 : 0, this.Buf, 146, 5, 1);
				WriteData();
				OnPropertyChanged("Kouka22");
			}
		}

		/// <summary>
		/// B23
		/// </summary>
		public bool Kouka23
		{
			get
			{
				return Tool.MyBitConverter.ToBool(this.Buf, 146, 6);
			}
			set
			{
				if(value.Equals(this.Kouka23))
				{
					return ;
				}

				Tool.MyBitConverter.IntoBytes(value ? 1 : 0, this.Buf, 146, 6, 1);
				WriteData();
				OnPropertyChanged("Kouka23");
			}
		}

		/// <summary>
		/// B24
		/// </summary>
		public bool Kouka24
		{
			get
			{
				return Tool.MyBitConverter.ToBool(this.Buf, 146, 7);
			}
			set
			{
				if(value.Equals(this.Kouka24))
				{
					return ;
				}

				Tool.MyBitConverter.IntoBytes(value ? 1 : 0, this.Buf, 146, 7, 1);
				WriteData();
				OnPropertyChanged("Kouka24");
			}
		}

		/// <summary>
		/// B25
		/// </summary>
		public bool Kouka25
		{
			get
			{
				// Kouka25 starts the fourth and last flag byte, 147.
				return Tool.MyBitConverter.ToBool(this.Buf, 147, 0);
			}
			set
			{
				if(value.Equals(this.Kouka25))
				{
					return ;
				}

				Tool.MyBitConverter.IntoBytes(value ? 1 : 0, this.Buf, 147, 0, 1);
				WriteData();
				OnPropertyChanged("Kouka25");
			}
		}

		/// <summary>
		/// B26
		/// </summary>
		public bool Kouka26
		{
			get
			{
				return Tool.MyBitConverter.ToBool(this.Buf, 147, 1);
			}
			set
			{
				if(value.Equals(this.Kouka26))
				{
					return ;
				}

				Tool.MyBitConverter.IntoBytes(value ? 1 : 0, this.Buf, 147, 1, 1);
				WriteData();
				OnPropertyChanged("Kouka26");
			}
		}

		/// <summary>
		/// B27
		/// </summary>
		public bool Kouka27
		{
			get
			{
				return Tool.MyBitConverter.ToBool(this.Buf, 147, 2);
			}
			set
			{
				if(value.Equals(this.Kouka27))
				{
					return ;
				}

				Tool.MyBitConverter.IntoBytes(value ? 1 : 0, this.Buf, 147, 2, 1);
				WriteData();
				OnPropertyChanged("Kouka27");
			}
		}

		/// <summary>
		/// B28
		/// </summary>
		public bool Kouka28
		{
			get
			{
				return Tool.MyBitConverter.ToBool(this.Buf, 147, 3);
			}
			set
			{
				if(value.Equals(this.Kouka28))
				{
					return ;
				}

				Tool.MyBitConverter.IntoBytes(value ? 1 : 0, this.Buf, 147, 3, 1);
				WriteData();
				OnPropertyChanged("Kouka28");
			}
		}

		/// <summary>
		/// B29
		/// </summary>
		public bool Kouka29
		{
			get
			{
				return Tool.MyBitConverter.ToBool(this.Buf, 147, 4);
			}
			set
			{
				if(value.Equals(this.Kouka29))
				{
					return ;
				}

				Tool.MyBitConverter.IntoBytes(value ? 1 : 0, this.Buf, 147, 4, 1);
				WriteData();
				OnPropertyChanged("Kouka29");
			}
		}

		/// <summary>
		/// B30
		/// </summary>
		public bool Kouka30
		{
			get
			{
				return Tool.MyBitConverter.ToBool(this.Buf, 147, 5);
			}
			set
			{
				if(value.Equals(this.Kouka30))
				{
					return ;
				}

				Tool.MyBitConverter.IntoBytes(value ? 1 : 0, this.Buf, 147, 5, 1);
				WriteData();
				OnPropertyChanged("Kouka30");
			}
		}

		/// <summary>
		/// B31
		/// </summary>
		public bool Kouka31
		{
			get
			{
				return Tool.MyBitConverter.ToBool(this.Buf, 147, 6);
			}
			set
			{
				if(value.Equals(this.Kouka31))
				{
					return ;
				}

				Tool.MyBitConverter.IntoBytes(value ? 1 : 0, this.Buf, 147, 6, 1);
				WriteData();
				OnPropertyChanged("Kouka31");
			}
		}

		/// <summary>
		/// B32
		/// </summary>
		public bool Kouka32
		{
			get
			{
				// Position 7 of byte 147 is the highest index any accessor in the record touches.
				return Tool.MyBitConverter.ToBool(this.Buf, 147, 7);
			}
			set
			{
				if(value.Equals(this.Kouka32))
				{
					return ;
				}

				Tool.MyBitConverter.IntoBytes(value ? 1 : 0, this.Buf, 147, 7, 1);
				WriteData();
				OnPropertyChanged("Kouka32");
			}
		}

		#endregion

		#region NPKとアドレス

		/// <summary>
		/// アドレス(文字列型)
		/// 変更通知しない
		/// </summary>
		public string AddressHex
		{
			get
			{
				// Formats the address as eight upper-case hex digits with leading zeros, so 0x1A2B
				// gives "00001A2B". It has no setter, because Address is only set in the
				// constructor.
				return this.Address.ToString("X8");
			}
		}

		public string KeitouName
		{
			get
			{
				// Indexes the category name table directly with the signed KeitouID read from byte
				// 72.
				return Reference.SenpouKeitouNameTbl[this.KeitouID];
			}
			set
			{
				if(value == this.KeitouName)
				{
					return ;
				}

				// Converts the chosen name back to an ID and assigns it through KeitouID, which
				// does the write and the notification; this property raises no event of its own.
				this.KeitouID = (sbyte)Reference.SenpouKeitouNameTbl.GetIDByName(value);
			}
		}

		/// <summary>
		/// 効果1
		/// </summary>
		public string Kouka1Name
		{
			get
			{
				// Without a loaded effect table the name is empty, and ToString then falls back to
				// the numeric ID.
				if(Reference.KoukaTbl != null)
				{
					return Reference.KoukaTbl.GetNameByID(this.Kouka1ID);
				}
				else
				{
					return string.Empty;
				}
			}
			set
			{
				if(this.Kouka1Name == value)
				{
					return ;
				}

				// The name is turned back into an ID and assigned through Kouka1ID, so the memory
				// write and the "Kouka1ID" notification happen there. The result of GetIDByName is
				// cut to a short.
				int id = Reference.KoukaTbl.GetIDByName(value);
				this.Kouka1ID = (short)id;
			}
		}

		/// <summary>
		/// 効果2
		/// </summary>
		public string Kouka2Name
		{
			get
			{
				if(Reference.KoukaTbl != null)
				{
					// The same lookup as effect 1, applied to the ID at offset 88.
					return Reference.KoukaTbl.GetNameByID(this.Kouka2ID);
				}
				else
				{
					return string.Empty;
				}
			}
			set
			{
				if(this.Kouka2Name == value)
				{
					return ;
				}

				int id = Reference.KoukaTbl.GetIDByName(value);
				this.Kouka2ID = (short)id;
			}
		}

		/// <summary>
		/// 効果3
		/// </summary>
		public string Kouka3Name
		{
			get
			{
				if(Reference.KoukaTbl != null)
				{
					return Reference.KoukaTbl.GetNameByID(this.Kouka3ID);
				}
				else
				{
					return string.Empty;
				}
			}
			set
			{
				if(this.Kouka3Name == value)
				{
					return ;
				}

				int id = Reference.KoukaTbl.GetIDByName(value);
				this.Kouka3ID = (short)id;
			}
		}
		
		/// <summary>
		/// 効果4
		/// </summary>
		public string Kouka4Name
		{
			get
			{
				if(Reference.KoukaTbl != null)
				{
					return Reference.KoukaTbl.GetNameByID(this.Kouka4ID);
				}
				else
				{
					return string.Empty;
				}
			}
			set
			{
				if(this.Kouka4Name == value)
				{
					return ;
				}

				int id = Reference.KoukaTbl.GetIDByName(value);
				this.Kouka4ID = (short)id;
			}
		}

		/// <summary>
		/// 効果5
		/// </summary>
		public string Kouka5Name
		{
			get
			{
				if(Reference.KoukaTbl != null)
				{
					return Reference.KoukaTbl.GetNameByID(this.Kouka5ID);
				}
				else
				{
					return string.Empty;
				}
			}
			set
			{
				if(this.Kouka5Name == value)
				{
					return ;
				}

				// The name setters for effects 2 to 8 follow the same route: look up the ID,
				// assign it to the matching KouN ID property, and let that property write and
				// notify.
				int id = Reference.KoukaTbl.GetIDByName(value);
				this.Kouka5ID = (short)id;
			}
		}
		
		/// <summary>
		/// 効果6
		/// </summary>
		public string Kouka6Name
		{
			get
			{
				if(Reference.KoukaTbl != null)
				{
					return Reference.KoukaTbl.GetNameByID(this.Kouka6ID);
				}
				else
				{
					return string.Empty;
				}
			}
			set
			{
				if(this.Kouka6Name == value)
				{
					return ;
				}

				int id = Reference.KoukaTbl.GetIDByName(value);
				this.Kouka6ID = (short)id;
			}
		}

		/// <summary>
		/// 効果7
		/// </summary>
		public string Kouka7Name
		{
			get
			{
				if(Reference.KoukaTbl != null)
				{
					return Reference.KoukaTbl.GetNameByID(this.Kouka7ID);
				}
				else
				{
					return string.Empty;
				}
			}
			set
			{
				if(this.Kouka7Name == value)
				{
					return ;
				}

				int id = Reference.KoukaTbl.GetIDByName(value);
				this.Kouka7ID = (short)id;
			}
		}

		/// <summary>
		/// 効果8
		/// </summary>
		public string Kouka8Name
		{
			get
			{
				if(Reference.KoukaTbl != null)
				{
					return Reference.KoukaTbl.GetNameByID(this.Kouka8ID);
				}
				else
				{
					return string.Empty;
				}
			}
			set
			{
				if(this.Kouka8Name == value)
				{
					return ;
				}

				int id = Reference.KoukaTbl.GetIDByName(value);
				// Assigns the effect 8 ID at offset 136 through its numeric property.
				this.Kouka8ID = (short)id;
			}
		}

		#endregion
		
		#endregion

		#region INotifyPropertyChanged メンバ

		/// <summary>
		/// Raised by every setter with the property's exact name, which data binding matches
		/// against the bound path.
		/// </summary>
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		public static void OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{

		}

		protected virtual void OnPropertyChanged(string propertyName)
		{
			// The event is raised only when a handler is attached; with none, a setter still
			// writes to memory.
			if(this.PropertyChanged != null)
			{
				this.PropertyChanged(
					this,
					new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}

		#endregion

		#region 表示用

		/// <summary>
		/// タイトル文字列
		/// </summary>
		static public string GetTitle()
		{
			// Builds the header line. Each label is followed by a tab, and the trailing tab is
			// trimmed at the end.
			string val = string.Empty;
			char tab = '\t';

			val += "ID" + tab;
			val += "アドレス" + tab 
				+ "MAGIC" + tab 
				+ "戦法名" + tab 
				+ "読み" + tab 
				+ "HelpText" + tab;
			// Produces the column labels "47", "48", "49", "4A" and "4B" by formatting 71 to 75 as
			// two-digit hex.
			for(int i = 71; i < 76; i++)
			{
				val += i.ToString("X2") + tab;
			}
			val += "4C_B2" + tab 
				+ "4E_B2" + tab;
			val += "効果1" + tab 
				+ "値1" + tab 
				+ "対象" + tab 
				+ "値3" + tab;
			val += "効果2" + tab 
				+ "値1" + tab 
				+ "対象" + tab 
				+ "値3" + tab;
			val += "効果3" + tab 
				+ "値1" + tab 
				+ "対象" + tab 
				+ "値3" + tab;
			val += "効果4" + tab 
				+ "値1" + tab 
				+ "対象" + tab 
				+ "値3" + tab;
			val += "効果5" + tab 
				+ "値1" + tab 
				+ "対象" + tab 
				+ "値3" + tab;
			val += "効果6" + tab 
				+ "値1" + tab 
				+ "対象" + tab 
				+ "値3" + tab;
			val += "効果7" + tab 
				+ "値1" + tab 
				+ "対象" + tab 
				+ "値3" + tab;
			val += "効果8" + tab 
				+ "値1" + tab 
				+ "対象" + tab 
				+ "値3" + tab;
			// Adds 32 flag columns labelled b0_90 to b31_90, one for each of Kouka01 to Kouka32.
			for(int i = 0; i < 32; i++)
			{
				val += "b" + (i).ToString() + "_90" + tab;
			}
			// Drops the final tab. The string is never empty here, so the removal always has a
			// character to take.
			val = val.Remove(val.Length - 1);

			return val;
		}

		/// <summary>
		/// 文字列化
		/// </summary>
		override public string ToString()
		{
			// Builds one tab-separated line for the record, with ID, address, magic, the three
			// texts, the bytes and shorts, the eight effect groups and the 32 flags, in that
			// order.
			string val = string.Empty;
			string tab = "\t";

			val += this.ID.ToString() + tab;
			val += string.Format("{0:X8}", this.Address) + tab;
			val += this.Magic + tab;
			val += this.Name + tab;
			val += this.Yomi + tab;
			val += this.HelpText + tab;
			val += this.B1_47.ToString() + tab;
			// The category column shows the looked-up name instead of the numeric ID.
			val += this.KeitouName + tab;
			val += this.B1_49.ToString() + tab;
			val += this.B1_4A.ToString() + tab;
			val += this.B1_4B.ToString() + tab;
			val += this.B2_4C.ToString() + tab;
			val += this.B2_4E.ToString() + tab;

			// When no effect name is available, because the table is missing or the lookup gives
			// an empty string, the raw ID is written so the column is never blank.
			val += (string.IsNullOrEmpty(Kouka1Name) ? this.Kouka1ID.ToString() + tab : Kouka1Name + tab);
			val += this.Kouka1Value1.ToString() + tab;
			val += this.Kouka1Value2.ToString() + tab;
			val += this.Kouka1Value3.ToString() + tab;
			val += (string.IsNullOrEmpty(Kouka2Name) ? this.Kouka2ID.ToString() + tab : Kouka2Name + tab);
			val += this.Kouka2Value1.ToString() + tab;
			val += this.Kouka2Value2.ToString() + tab;
			val += this.Kouka2Value3.ToString() + tab;
			val += (string.IsNullOrEmpty(Kouka3Name) ? this.Kouka3ID.ToString() + tab : Kouka3Name + tab);
			val += this.Kouka3Value1.ToString() + tab;
			val += this.Kouka3Value2.ToString() + tab;
			val += this.Kouka3Value3.ToString() + tab;
			val += (string.IsNullOrEmpty(Kouka4Name) ? this.Kouka4ID.ToString() + tab : Kouka4Name + tab);
			val += this.Kouka4Value1.ToString() + tab;
			val += this.Kouka4Value2.ToString() + tab;
			val += this.Kouka4Value3.ToString() + tab;
			val += (string.IsNullOrEmpty(Kouka5Name) ? this.Kouka5ID.ToString() + tab : Kouka5Name + tab);
			val += this.Kouka5Value1.ToString() + tab;
			val += this.Kouka5Value2.ToString() + tab;
			val += this.Kouka5Value3.ToString() + tab;
			val += (string.IsNullOrEmpty(Kouka6Name) ? this.Kouka6ID.ToString() + tab : Kouka6Name + tab);
			val += this.Kouka6Value1.ToString() + tab;
			val += this.Kouka6Value2.ToString() + tab;
			val += this.Kouka6Value3.ToString() + tab;
			val += (string.IsNullOrEmpty(Kouka7Name) ? this.Kouka7ID.ToString() + tab : Kouka7Name + tab);
			val += this.Kouka7Value1.ToString() + tab;
			val += this.Kouka7Value2.ToString() + tab;
			val += this.Kouka7Value3.ToString() + tab;
			val += (string.IsNullOrEmpty(Kouka8Name) ? this.Kouka8ID.ToString() + tab : Kouka8Name + tab);
			val += this.Kouka8Value1.ToString() + tab;
			val += this.Kouka8Value2.ToString() + tab;
			val += this.Kouka8Value3.ToString() + tab;

			// A set flag writes "1" and a clear flag writes an empty cell; both add a tab, so
			// there are always 32 flag columns.
			val += this.Kouka01 ? "1" + tab : tab;
			val += this.Kouka02 ? "1" + tab : tab;
			val += this.Kouka03 ? "1" + tab : tab;
			val += this.Kouka04 ? "1" + tab : tab;
			val += this.Kouka05 ? "1" + tab : tab;
			val += this.Kouka06 ? "1" + tab : tab;
			val += this.Kouka07 ? "1" + tab : tab;
			val += this.Kouka08 ? "1" + tab : tab;
			val += this.Kouka09 ? "1" + tab : tab;
			val += this.Kouka10 ? "1" + tab : tab;
			val += this.Kouka11 ? "1" + tab : tab;
			val += this.Kouka12 ? "1" + tab : tab;
			val += this.Kouka13 ? "1" + tab : tab;
			val += this.Kouka14 ? "1" + tab : tab;
			val += this.Kouka15 ? "1" + tab : tab;
			val += this.Kouka16 ? "1" + tab : tab;
			val += this.Kouka17 ? "1" + tab : tab;
			val += this.Kouka18 ? "1" + tab : tab;
			val += this.Kouka19 ? "1" + tab : tab;
			val += this.Kouka20 ? "1" + tab : tab;
			val += this.Kouka21 ? "1" + tab : tab;
			val += this.Kouka22 ? "1" + tab : tab;
			val += this.Kouka23 ? "1" + tab : tab;
			val += this.Kouka24 ? "1" + tab : tab;
			val += this.Kouka25 ? "1" + tab : tab;
			val += this.Kouka26 ? "1" + tab : tab;
			val += this.Kouka27 ? "1" + tab : tab;
			val += this.Kouka28 ? "1" + tab : tab;
			val += this.Kouka29 ? "1" + tab : tab;
			val += this.Kouka30 ? "1" + tab : tab;
			val += this.Kouka31 ? "1" + tab : tab;
			val += this.Kouka32 ? "1" + tab : tab;
			// The last flag always ends in a tab whether or not it is set, so removing one
			// character leaves no trailing separator.
			val = val.Remove(val.Length - 1);

			return val;
		}

		/// <summary>
		/// 全データ文字列化
		/// </summary>
		public string BufToString(int type)
		{
			// Writes ID and address, then every byte of Buf in order, so the column count follows
			// the buffer length.
			string val = string.Empty;
			char tab = '\t';

			val += ID.ToString() + tab;
			val += string.Format("{0:X8}", this.Address) + tab;

			foreach(byte data in Buf)
			{
				// Type 1 gives two-digit upper-case hex, and any other value gives decimal; the
				// byte 10 becomes "0A" or "10".
				if(type == 1)
				{
					val += string.Format("{0:X2}", data) + tab;
				}
				else
				{
					val += data.ToString() + tab;
				}
			}
			// Removes the trailing tab. Even with an empty Buf, the address column's tab is still
			// there to remove.
			val = val.Remove(val.Length - 1);

			return val;
		}

		#endregion
	}
}
