/*
 * Wraps one growth-type record that lives in another process's memory as a byte buffer, and
 * exposes its fields as properties that listeners can bind to. The constructor reads the record's
 * bytes from Address into Buf. Every getter decodes from Buf, and every setter changes Buf in
 * place, writes the whole buffer back through WriteData and then raises PropertyChanged. Bytes 0–3
 * hold the magic value, 4–18 the name, 19–265 one byte per slot (translated to and from a name
 * through Reference.SeichouTypeJoukenNameTbl), and 266–267 the sort ID. GetTitle, ToString and
 * BufToString turn the record into tab-separated header and data rows.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;

namespace N14PK
{
	/// <summary>
	/// 成長タイプデータ
	/// </summary>
	public class SeichouType : INotifyPropertyChanged
	{
		#region プロパティ
		/// <summary>
		/// バッファ
		/// </summary>
		public byte[] Buf { get; set; }

		/// <summary>
		/// ID
		/// </summary>
		public int ID { get; private set; }

		/// <summary>
		/// アドレス
		/// </summary>
		public int Address { get; private set; }

		/// <summary>
		/// アドレス16進数文字列
		/// </summary>
		public string AddressHex
		{
			get
			{
				// Formats Address as exactly eight upper-case hex digits with leading zeros, so
				// 0x1A2B becomes "00001A2B" and a negative address such as -1 becomes "FFFFFFFF".
				// ToString writes the address in this same form through {0:X8}.
				return Address.ToString("X8");

			}
		}

		/// <summary>
		/// マジック
		/// </summary>
		public int MagicInt
		{
			get
			{
				// Reads bytes 0–3 of Buf as one Int32 in the machine's byte order. On x86 Windows
				// that is little-endian, so the bytes 01 02 03 04 give 0x04030201. BitConverter
				// throws if Buf holds fewer than four bytes.
				return BitConverter.ToInt32(Buf, 0);
			}
		}

		/// <summary>
		/// マジック
		/// </summary>
		public string Magic
		{
			get
			{
				// Uses the same four bytes as MagicInt but renders them as hyphen-separated hex
				// pairs in buffer order, such as "01-02-03-04". This text form, not the integer,
				// is what ToString exports.
				return BitConverter.ToString(Buf, 0, 4);
			}
		}

		/// <summary>
		/// 成長タイプ名
		/// </summary>
		public string Name
		{
			get
			{
				// Decodes the 15 bytes at offsets 4 through 18 through Tool.Text.BytesToString.
				// The slot bytes begin at offset 19, directly after this field (4 + 15 = 19).
				return Tool.Text.BytesToString(Buf, 4, 15);
			}
			set
			{
				// The comparison is against the decoded current name. Setting the same text
				// therefore causes neither a write nor a notification.
				if (value == this.Name)
					return;

				// A null or empty value is never written to Buf. Raising PropertyChanged anyway
				// makes bound listeners re-read Name, which still returns the name held in Buf, so
				// a cleared edit field shows the old name again.
				if (string.IsNullOrEmpty(value))
				{
					OnPropertyChanged("Name");
					return;
				}

				// StringToBytes is given 15, the width of the name field, so the encoded bytes are
				// meant to cover offsets 4 to 18 once copied. CopyTo needs the whole array to fit
				// in Buf from index 4, otherwise it throws before Buf is changed.
				byte[] b = Tool.Text.StringToBytes(value, 15);
				b.CopyTo(this.Buf, 4);
				// WriteData sends the whole buffer back to Address, not only the name bytes. The
				// notification below is raised whether or not the process could be opened for the
				// write.
				WriteData();
				OnPropertyChanged("Name");
			}
		}

		/// <summary>
		/// 特性001
		/// </summary>
		public string Tokusei001
		{
			get
			{
				// Slot 001 is the byte at offset 19, and every TokuseiN property below reads
				// offset 18 + N, ending with Tokusei247 at 265. The byte is cast to sbyte before
				// the table lookup. Values 0x00–0x7F arrive as keys 0–127 and 0x80–0xFF as -128 to
				// -1, so 0xFF is looked up as -1.
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[19])];
			}
			set
			{
				// Comparing against the getter means the comparison is by name, not by byte. If
				// two byte values map to the same name, choosing that name again leaves the stored
				// byte as it is and triggers no write.
				if (value == this.Tokusei001)
					return;

				// GetIDByName returns the ID for the chosen name, and the byte cast keeps only its
				// low eight bits. An ID of -1 is stored as 0xFF and read back as -1 through the
				// getter's sbyte cast. In C#'s default unchecked context, an ID of 256 would be
				// stored as 0.
				this.Buf[19] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				// Buf has already been changed at this point. WriteData then copies the full
				// record to the game, and only afterwards is the change announced, so listeners
				// that re-read the property see the new byte.
				WriteData();
				// The string must match the property name exactly for bindings to refresh. Each
				// slot setter passes its own name.
				OnPropertyChanged("Tokusei001");
			}
		}

		/// <summary>
		/// 特性002
		/// </summary>
		public string Tokusei002
		{
			get
			{
				// Offset 20, one past Tokusei001, which GetTitle labels "14". A stored 0x7F gives
				// the key 127, the largest non-negative key the sbyte cast can produce.
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[20])];
			}
			set
			{
				if (value == this.Tokusei002)
					return;

				// Only offset 20 of Buf changes here. The WriteData call that follows still sends
				// every byte of Buf, so the game receives the buffer's current copy of all other
				// fields as well.
				this.Buf[20] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei002");
			}
		}

		/// <summary>
		/// 特性003
		/// </summary>
		public string Tokusei003
		{
			get
			{
				// Offset 21. The getters do no bounds check of their own, so a Buf shorter than
				// the offset plus one makes the array access throw IndexOutOfRangeException.
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[21])];
			}
			set
			{
				if (value == this.Tokusei003)
					return;

				this.Buf[21] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei003");
			}
		}

		/// <summary>
		/// 特性004
		/// </summary>
		public string Tokusei004
		{
			get
			{
				// Offset 22. Each read goes to Buf, not to the game. The name shown is decoded
				// from the byte read at construction or from the last value set through this
				// instance.
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[22])];
			}
			set
			{
				if (value == this.Tokusei004)
					return;

				this.Buf[22] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei004");
			}
		}

		/// <summary>
		/// 特性005
		/// </summary>
		public string Tokusei005
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[23])];
			}
			set
			{
				if (value == this.Tokusei005)
					return;

				this.Buf[23] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei005");
			}
		}

		/// <summary>
		/// 特性006
		/// </summary>
		public string Tokusei006
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[24])];
			}
			set
			{
				if (value == this.Tokusei006)
					return;

				this.Buf[24] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei006");
			}
		}

		/// <summary>
		/// 特性007
		/// </summary>
		public string Tokusei007
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[25])];
			}
			set
			{
				if (value == this.Tokusei007)
					return;

				this.Buf[25] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei007");
			}
		}

		/// <summary>
		/// 特性008
		/// </summary>
		public string Tokusei008
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[26])];
			}
			set
			{
				if (value == this.Tokusei008)
					return;

				this.Buf[26] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei008");
			}
		}

		/// <summary>
		/// 特性009
		/// </summary>
		public string Tokusei009
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[27])];
			}
			set
			{
				if (value == this.Tokusei009)
					return;

				this.Buf[27] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei009");
			}
		}

		/// <summary>
		/// 特性010
		/// </summary>
		public string Tokusei010
		{
			get
			{
				// Offset 28 = 18 + 10, header "1C", zero-based ToString column 13. A stored 0x80
				// is looked up as -128, the smallest key the cast can produce.
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[28])];
			}
			set
			{
				if (value == this.Tokusei010)
					return;

				this.Buf[28] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei010");
			}
		}

		/// <summary>
		/// 特性011
		/// </summary>
		public string Tokusei011
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[29])];
			}
			set
			{
				if (value == this.Tokusei011)
					return;

				this.Buf[29] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei011");
			}
		}

		/// <summary>
		/// 特性012
		/// </summary>
		public string Tokusei012
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[30])];
			}
			set
			{
				if (value == this.Tokusei012)
					return;

				this.Buf[30] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei012");
			}
		}

		/// <summary>
		/// 特性013
		/// </summary>
		public string Tokusei013
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[31])];
			}
			set
			{
				if (value == this.Tokusei013)
					return;

				this.Buf[31] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei013");
			}
		}

		/// <summary>
		/// 特性014
		/// </summary>
		public string Tokusei014
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[32])];
			}
			set
			{
				if (value == this.Tokusei014)
					return;

				this.Buf[32] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei014");
			}
		}

		/// <summary>
		/// 特性015
		/// </summary>
		public string Tokusei015
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[33])];
			}
			set
			{
				if (value == this.Tokusei015)
					return;

				this.Buf[33] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei015");
			}
		}

		/// <summary>
		/// 特性016
		/// </summary>
		public string Tokusei016
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[34])];
			}
			set
			{
				if (value == this.Tokusei016)
					return;

				this.Buf[34] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei016");
			}
		}

		/// <summary>
		/// 特性017
		/// </summary>
		public string Tokusei017
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[35])];
			}
			set
			{
				if (value == this.Tokusei017)
					return;

				this.Buf[35] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei017");
			}
		}

		/// <summary>
		/// 特性018
		/// </summary>
		public string Tokusei018
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[36])];
			}
			set
			{
				if (value == this.Tokusei018)
					return;

				this.Buf[36] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei018");
			}
		}

		/// <summary>
		/// 特性019
		/// </summary>
		public string Tokusei019
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[37])];
			}
			set
			{
				if (value == this.Tokusei019)
					return;

				this.Buf[37] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei019");
			}
		}

		/// <summary>
		/// 特性020
		/// </summary>
		public string Tokusei020
		{
			get
			{
				// Offset 38, header "26". Every slot getter passes a key in the range -128 to 127,
				// so at most 256 distinct keys ever reach the table across all 247 slots.
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[38])];
			}
			set
			{
				if (value == this.Tokusei020)
					return;

				this.Buf[38] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei020");
			}
		}

		/// <summary>
		/// 特性021
		/// </summary>
		public string Tokusei021
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[39])];
			}
			set
			{
				if (value == this.Tokusei021)
					return;

				this.Buf[39] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei021");
			}
		}

		/// <summary>
		/// 特性022
		/// </summary>
		public string Tokusei022
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[40])];
			}
			set
			{
				if (value == this.Tokusei022)
					return;

				this.Buf[40] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei022");
			}
		}

		/// <summary>
		/// 特性023
		/// </summary>
		public string Tokusei023
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[41])];
			}
			set
			{
				if (value == this.Tokusei023)
					return;

				this.Buf[41] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei023");
			}
		}

		/// <summary>
		/// 特性024
		/// </summary>
		public string Tokusei024
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[42])];
			}
			set
			{
				if (value == this.Tokusei024)
					return;

				this.Buf[42] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei024");
			}
		}

		/// <summary>
		/// 特性025
		/// </summary>
		public string Tokusei025
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[43])];
			}
			set
			{
				if (value == this.Tokusei025)
					return;

				this.Buf[43] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei025");
			}
		}

		/// <summary>
		/// 特性026
		/// </summary>
		public string Tokusei026
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[44])];
			}
			set
			{
				if (value == this.Tokusei026)
					return;

				this.Buf[44] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei026");
			}
		}

		/// <summary>
		/// 特性027
		/// </summary>
		public string Tokusei027
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[45])];
			}
			set
			{
				if (value == this.Tokusei027)
					return;

				this.Buf[45] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei027");
			}
		}

		/// <summary>
		/// 特性028
		/// </summary>
		public string Tokusei028
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[46])];
			}
			set
			{
				if (value == this.Tokusei028)
					return;

				this.Buf[46] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei028");
			}
		}

		/// <summary>
		/// 特性029
		/// </summary>
		public string Tokusei029
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[47])];
			}
			set
			{
				if (value == this.Tokusei029)
					return;

				this.Buf[47] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei029");
			}
		}

		/// <summary>
		/// 特性030
		/// </summary>
		public string Tokusei030
		{
			get
			{
				// Offset 48, header "30". A stored 0xFE reaches the table as -2, and the setter's
				// byte cast turns an ID of -2 back into 0xFE.
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[48])];
			}
			set
			{
				if (value == this.Tokusei030)
					return;

				// The byte cast is the only check applied before storing. Whatever GetIDByName
				// returns for the name is stored as its low eight bits at offset 48.
				this.Buf[48] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei030");
			}
		}

		/// <summary>
		/// 特性031
		/// </summary>
		public string Tokusei031
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[49])];
			}
			set
			{
				if (value == this.Tokusei031)
					return;

				this.Buf[49] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei031");
			}
		}

		/// <summary>
		/// 特性032
		/// </summary>
		public string Tokusei032
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[50])];
			}
			set
			{
				if (value == this.Tokusei032)
					return;

				this.Buf[50] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei032");
			}
		}

		/// <summary>
		/// 特性033
		/// </summary>
		public string Tokusei033
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[51])];
			}
			set
			{
				if (value == this.Tokusei033)
					return;

				this.Buf[51] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei033");
			}
		}

		/// <summary>
		/// 特性034
		/// </summary>
		public string Tokusei034
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[52])];
			}
			set
			{
				if (value == this.Tokusei034)
					return;

				this.Buf[52] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei034");
			}
		}

		/// <summary>
		/// 特性035
		/// </summary>
		public string Tokusei035
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[53])];
			}
			set
			{
				if (value == this.Tokusei035)
					return;

				this.Buf[53] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei035");
			}
		}

		/// <summary>
		/// 特性036
		/// </summary>
		public string Tokusei036
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[54])];
			}
			set
			{
				if (value == this.Tokusei036)
					return;

				this.Buf[54] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei036");
			}
		}

		/// <summary>
		/// 特性037
		/// </summary>
		public string Tokusei037
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[55])];
			}
			set
			{
				if (value == this.Tokusei037)
					return;

				this.Buf[55] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei037");
			}
		}

		/// <summary>
		/// 特性038
		/// </summary>
		public string Tokusei038
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[56])];
			}
			set
			{
				if (value == this.Tokusei038)
					return;

				this.Buf[56] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei038");
			}
		}

		/// <summary>
		/// 特性039
		/// </summary>
		public string Tokusei039
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[57])];
			}
			set
			{
				if (value == this.Tokusei039)
					return;

				this.Buf[57] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei039");
			}
		}

		/// <summary>
		/// 特性040
		/// </summary>
		public string Tokusei040
		{
			get
			{
				// Offset 58, header "3A", zero-based ToString column 43.
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[58])];
			}
			set
			{
				if (value == this.Tokusei040)
					return;

				this.Buf[58] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei040");
			}
		}

		/// <summary>
		/// 特性041
		/// </summary>
		public string Tokusei041
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[59])];
			}
			set
			{
				if (value == this.Tokusei041)
					return;

				this.Buf[59] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei041");
			}
		}

		/// <summary>
		/// 特性042
		/// </summary>
		public string Tokusei042
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[60])];
			}
			set
			{
				if (value == this.Tokusei042)
					return;

				this.Buf[60] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei042");
			}
		}

		/// <summary>
		/// 特性043
		/// </summary>
		public string Tokusei043
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[61])];
			}
			set
			{
				if (value == this.Tokusei043)
					return;

				this.Buf[61] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei043");
			}
		}

		/// <summary>
		/// 特性044
		/// </summary>
		public string Tokusei044
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[62])];
			}
			set
			{
				if (value == this.Tokusei044)
					return;

				this.Buf[62] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei044");
			}
		}

		/// <summary>
		/// 特性045
		/// </summary>
		public string Tokusei045
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[63])];
			}
			set
			{
				if (value == this.Tokusei045)
					return;

				this.Buf[63] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei045");
			}
		}

		/// <summary>
		/// 特性046
		/// </summary>
		public string Tokusei046
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[64])];
			}
			set
			{
				if (value == this.Tokusei046)
					return;

				this.Buf[64] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei046");
			}
		}

		/// <summary>
		/// 特性047
		/// </summary>
		public string Tokusei047
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[65])];
			}
			set
			{
				if (value == this.Tokusei047)
					return;

				this.Buf[65] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei047");
			}
		}

		/// <summary>
		/// 特性048
		/// </summary>
		public string Tokusei048
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[66])];
			}
			set
			{
				if (value == this.Tokusei048)
					return;

				this.Buf[66] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei048");
			}
		}

		/// <summary>
		/// 特性049
		/// </summary>
		public string Tokusei049
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[67])];
			}
			set
			{
				if (value == this.Tokusei049)
					return;

				this.Buf[67] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei049");
			}
		}

		/// <summary>
		/// 特性050
		/// </summary>
		public string Tokusei050
		{
			get
			{
				// Offset 68, header "44", column 53. Slot numbers in property names are decimal,
				// while GetTitle's headers are hex byte offsets, so slot 050 appears under "44".
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[68])];
			}
			set
			{
				if (value == this.Tokusei050)
					return;

				// After this assignment, the getter reads offset 68 back as an sbyte. It returns
				// value again whenever the table's ID for value lies between -128 and 127.
				this.Buf[68] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei050");
			}
		}

		/// <summary>
		/// 特性051
		/// </summary>
		public string Tokusei051
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[69])];
			}
			set
			{
				if (value == this.Tokusei051)
					return;

				this.Buf[69] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei051");
			}
		}

		/// <summary>
		/// 特性052
		/// </summary>
		public string Tokusei052
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[70])];
			}
			set
			{
				if (value == this.Tokusei052)
					return;

				this.Buf[70] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei052");
			}
		}

		/// <summary>
		/// 特性053
		/// </summary>
		public string Tokusei053
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[71])];
			}
			set
			{
				if (value == this.Tokusei053)
					return;

				this.Buf[71] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei053");
			}
		}

		/// <summary>
		/// 特性054
		/// </summary>
		public string Tokusei054
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[72])];
			}
			set
			{
				if (value == this.Tokusei054)
					return;

				this.Buf[72] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei054");
			}
		}

		/// <summary>
		/// 特性055
		/// </summary>
		public string Tokusei055
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[73])];
			}
			set
			{
				if (value == this.Tokusei055)
					return;

				this.Buf[73] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei055");
			}
		}

		/// <summary>
		/// 特性056
		/// </summary>
		public string Tokusei056
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[74])];
			}
			set
			{
				if (value == this.Tokusei056)
					return;

				this.Buf[74] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei056");
			}
		}

		/// <summary>
		/// 特性057
		/// </summary>
		public string Tokusei057
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[75])];
			}
			set
			{
				if (value == this.Tokusei057)
					return;

				this.Buf[75] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei057");
			}
		}

		/// <summary>
		/// 特性058
		/// </summary>
		public string Tokusei058
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[76])];
			}
			set
			{
				if (value == this.Tokusei058)
					return;

				this.Buf[76] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei058");
			}
		}

		/// <summary>
		/// 特性059
		/// </summary>
		public string Tokusei059
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[77])];
			}
			set
			{
				if (value == this.Tokusei059)
					return;

				this.Buf[77] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei059");
			}
		}

		/// <summary>
		/// 特性060
		/// </summary>
		public string Tokusei060
		{
			get
			{
				// Offset 78, header "4E", zero-based ToString column 63.
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[78])];
			}
			set
			{
				if (value == this.Tokusei060)
					return;

				this.Buf[78] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei060");
			}
		}

		/// <summary>
		/// 特性061
		/// </summary>
		public string Tokusei061
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[79])];
			}
			set
			{
				if (value == this.Tokusei061)
					return;

				this.Buf[79] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei061");
			}
		}

		/// <summary>
		/// 特性062
		/// </summary>
		public string Tokusei062
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[80])];
			}
			set
			{
				if (value == this.Tokusei062)
					return;

				this.Buf[80] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei062");
			}
		}

		/// <summary>
		/// 特性063
		/// </summary>
		public string Tokusei063
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[81])];
			}
			set
			{
				if (value == this.Tokusei063)
					return;

				this.Buf[81] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei063");
			}
		}

		/// <summary>
		/// 特性064
		/// </summary>
		public string Tokusei064
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[82])];
			}
			set
			{
				if (value == this.Tokusei064)
					return;

				this.Buf[82] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei064");
			}
		}

		/// <summary>
		/// 特性065
		/// </summary>
		public string Tokusei065
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[83])];
			}
			set
			{
				if (value == this.Tokusei065)
					return;

				this.Buf[83] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei065");
			}
		}

		/// <summary>
		/// 特性066
		/// </summary>
		public string Tokusei066
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[84])];
			}
			set
			{
				if (value == this.Tokusei066)
					return;

				this.Buf[84] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei066");
			}
		}

		/// <summary>
		/// 特性067
		/// </summary>
		public string Tokusei067
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[85])];
			}
			set
			{
				if (value == this.Tokusei067)
					return;

				this.Buf[85] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei067");
			}
		}

		/// <summary>
		/// 特性068
		/// </summary>
		public string Tokusei068
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[86])];
			}
			set
			{
				if (value == this.Tokusei068)
					return;

				this.Buf[86] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei068");
			}
		}

		/// <summary>
		/// 特性069
		/// </summary>
		public string Tokusei069
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[87])];
			}
			set
			{
				if (value == this.Tokusei069)
					return;

				this.Buf[87] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei069");
			}
		}

		/// <summary>
		/// 特性070
		/// </summary>
		public string Tokusei070
		{
			get
			{
				// Offset 88, header "58", zero-based ToString column 73.
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[88])];
			}
			set
			{
				// Setting the same name again returns here before any write, so no PropertyChanged
				// is raised. Name's empty-value branch is different: it raises the event without
				// writing.
				if (value == this.Tokusei070)
					return;

				this.Buf[88] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei070");
			}
		}

		/// <summary>
		/// 特性071
		/// </summary>
		public string Tokusei071
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[89])];
			}
			set
			{
				if (value == this.Tokusei071)
					return;

				this.Buf[89] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei071");
			}
		}

		/// <summary>
		/// 特性072
		/// </summary>
		public string Tokusei072
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[90])];
			}
			set
			{
				if (value == this.Tokusei072)
					return;

				this.Buf[90] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei072");
			}
		}

		/// <summary>
		/// 特性073
		/// </summary>
		public string Tokusei073
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[91])];
			}
			set
			{
				if (value == this.Tokusei073)
					return;

				this.Buf[91] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei073");
			}
		}

		/// <summary>
		/// 特性074
		/// </summary>
		public string Tokusei074
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[92])];
			}
			set
			{
				if (value == this.Tokusei074)
					return;

				this.Buf[92] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei074");
			}
		}

		/// <summary>
		/// 特性075
		/// </summary>
		public string Tokusei075
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[93])];
			}
			set
			{
				if (value == this.Tokusei075)
					return;

				this.Buf[93] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei075");
			}
		}

		/// <summary>
		/// 特性076
		/// </summary>
		public string Tokusei076
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[94])];
			}
			set
			{
				if (value == this.Tokusei076)
					return;

				this.Buf[94] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei076");
			}
		}

		/// <summary>
		/// 特性077
		/// </summary>
		public string Tokusei077
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[95])];
			}
			set
			{
				if (value == this.Tokusei077)
					return;

				this.Buf[95] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei077");
			}
		}

		/// <summary>
		/// 特性078
		/// </summary>
		public string Tokusei078
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[96])];
			}
			set
			{
				if (value == this.Tokusei078)
					return;

				this.Buf[96] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei078");
			}
		}

		/// <summary>
		/// 特性079
		/// </summary>
		public string Tokusei079
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[97])];
			}
			set
			{
				if (value == this.Tokusei079)
					return;

				this.Buf[97] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei079");
			}
		}

		/// <summary>
		/// 特性080
		/// </summary>
		public string Tokusei080
		{
			get
			{
				// Offset 98, header "62", zero-based ToString column 83.
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[98])];
			}
			set
			{
				if (value == this.Tokusei080)
					return;

				this.Buf[98] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei080");
			}
		}

		/// <summary>
		/// 特性081
		/// </summary>
		public string Tokusei081
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[99])];
			}
			set
			{
				if (value == this.Tokusei081)
					return;

				this.Buf[99] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei081");
			}
		}

		/// <summary>
		/// 特性082
		/// </summary>
		public string Tokusei082
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[100])];
			}
			set
			{
				if (value == this.Tokusei082)
					return;

				this.Buf[100] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei082");
			}
		}

		/// <summary>
		/// 特性083
		/// </summary>
		public string Tokusei083
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[101])];
			}
			set
			{
				if (value == this.Tokusei083)
					return;

				this.Buf[101] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei083");
			}
		}

		/// <summary>
		/// 特性084
		/// </summary>
		public string Tokusei084
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[102])];
			}
			set
			{
				if (value == this.Tokusei084)
					return;

				this.Buf[102] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei084");
			}
		}

		/// <summary>
		/// 特性085
		/// </summary>
		public string Tokusei085
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[103])];
			}
			set
			{
				if (value == this.Tokusei085)
					return;

				this.Buf[103] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei085");
			}
		}

		/// <summary>
		/// 特性086
		/// </summary>
		public string Tokusei086
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[104])];
			}
			set
			{
				if (value == this.Tokusei086)
					return;

				this.Buf[104] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei086");
			}
		}

		/// <summary>
		/// 特性087
		/// </summary>
		public string Tokusei087
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[105])];
			}
			set
			{
				if (value == this.Tokusei087)
					return;

				this.Buf[105] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei087");
			}
		}

		/// <summary>
		/// 特性088
		/// </summary>
		public string Tokusei088
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[106])];
			}
			set
			{
				if (value == this.Tokusei088)
					return;

				this.Buf[106] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei088");
			}
		}

		/// <summary>
		/// 特性089
		/// </summary>
		public string Tokusei089
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[107])];
			}
			set
			{
				if (value == this.Tokusei089)
					return;

				this.Buf[107] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei089");
			}
		}

		/// <summary>
		/// 特性090
		/// </summary>
		public string Tokusei090
		{
			get
			{
				// Offset 108, header "6C", zero-based ToString column 93.
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[108])];
			}
			set
			{
				if (value == this.Tokusei090)
					return;

				this.Buf[108] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei090");
			}
		}

		/// <summary>
		/// 特性091
		/// </summary>
		public string Tokusei091
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[109])];
			}
			set
			{
				if (value == this.Tokusei091)
					return;

				this.Buf[109] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei091");
			}
		}

		/// <summary>
		/// 特性092
		/// </summary>
		public string Tokusei092
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[110])];
			}
			set
			{
				if (value == this.Tokusei092)
					return;

				this.Buf[110] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei092");
			}
		}

		/// <summary>
		/// 特性093
		/// </summary>
		public string Tokusei093
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[111])];
			}
			set
			{
				if (value == this.Tokusei093)
					return;

				this.Buf[111] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei093");
			}
		}

		/// <summary>
		/// 特性094
		/// </summary>
		public string Tokusei094
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[112])];
			}
			set
			{
				if (value == this.Tokusei094)
					return;

				this.Buf[112] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei094");
			}
		}

		/// <summary>
		/// 特性095
		/// </summary>
		public string Tokusei095
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[113])];
			}
			set
			{
				if (value == this.Tokusei095)
					return;

				this.Buf[113] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei095");
			}
		}

		/// <summary>
		/// 特性096
		/// </summary>
		public string Tokusei096
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[114])];
			}
			set
			{
				if (value == this.Tokusei096)
					return;

				this.Buf[114] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei096");
			}
		}

		/// <summary>
		/// 特性097
		/// </summary>
		public string Tokusei097
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[115])];
			}
			set
			{
				if (value == this.Tokusei097)
					return;

				this.Buf[115] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei097");
			}
		}

		/// <summary>
		/// 特性098
		/// </summary>
		public string Tokusei098
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[116])];
			}
			set
			{
				if (value == this.Tokusei098)
					return;

				this.Buf[116] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei098");
			}
		}

		/// <summary>
		/// 特性099
		/// </summary>
		public string Tokusei099
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[117])];
			}
			set
			{
				if (value == this.Tokusei099)
					return;

				this.Buf[117] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei099");
			}
		}

		/// <summary>
		/// 特性100
		/// </summary>
		public string Tokusei100
		{
			get
			{
				// Offset 118, header "76", zero-based ToString column 103. The property number 100
				// is decimal and unrelated to the hex header 0x64.
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[118])];
			}
			set
			{
				if (value == this.Tokusei100)
					return;

				this.Buf[118] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				// PropertyChanged carries only the name "Tokusei100", not the value. Listeners
				// must read the property again to get the new name.
				OnPropertyChanged("Tokusei100");
			}
		}

		/// <summary>
		/// 特性101
		/// </summary>
		public string Tokusei101
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[119])];
			}
			set
			{
				if (value == this.Tokusei101)
					return;

				this.Buf[119] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei101");
			}
		}

		/// <summary>
		/// 特性102
		/// </summary>
		public string Tokusei102
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[120])];
			}
			set
			{
				if (value == this.Tokusei102)
					return;

				this.Buf[120] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei102");
			}
		}

		/// <summary>
		/// 特性103
		/// </summary>
		public string Tokusei103
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[121])];
			}
			set
			{
				if (value == this.Tokusei103)
					return;

				this.Buf[121] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei103");
			}
		}

		/// <summary>
		/// 特性104
		/// </summary>
		public string Tokusei104
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[122])];
			}
			set
			{
				if (value == this.Tokusei104)
					return;

				this.Buf[122] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei104");
			}
		}

		/// <summary>
		/// 特性105
		/// </summary>
		public string Tokusei105
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[123])];
			}
			set
			{
				if (value == this.Tokusei105)
					return;

				this.Buf[123] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei105");
			}
		}

		/// <summary>
		/// 特性106
		/// </summary>
		public string Tokusei106
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[124])];
			}
			set
			{
				if (value == this.Tokusei106)
					return;

				this.Buf[124] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei106");
			}
		}

		/// <summary>
		/// 特性107
		/// </summary>
		public string Tokusei107
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[125])];
			}
			set
			{
				if (value == this.Tokusei107)
					return;

				this.Buf[125] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei107");
			}
		}

		/// <summary>
		/// 特性108
		/// </summary>
		public string Tokusei108
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[126])];
			}
			set
			{
				if (value == this.Tokusei108)
					return;

				this.Buf[126] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei108");
			}
		}

		/// <summary>
		/// 特性109
		/// </summary>
		public string Tokusei109
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[127])];
			}
			set
			{
				if (value == this.Tokusei109)
					return;

				this.Buf[127] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei109");
			}
		}

		/// <summary>
		/// 特性110
		/// </summary>
		public string Tokusei110
		{
			get
			{
				// Offset 128, header "80". The sbyte cast applies to the stored value, not to the
				// position, so this slot decodes the same way as every other one.
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[128])];
			}
			set
			{
				if (value == this.Tokusei110)
					return;

				this.Buf[128] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei110");
			}
		}

		/// <summary>
		/// 特性111
		/// </summary>
		public string Tokusei111
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[129])];
			}
			set
			{
				if (value == this.Tokusei111)
					return;

				this.Buf[129] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei111");
			}
		}

		/// <summary>
		/// 特性112
		/// </summary>
		public string Tokusei112
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[130])];
			}
			set
			{
				if (value == this.Tokusei112)
					return;

				this.Buf[130] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei112");
			}
		}

		/// <summary>
		/// 特性113
		/// </summary>
		public string Tokusei113
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[131])];
			}
			set
			{
				if (value == this.Tokusei113)
					return;

				this.Buf[131] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei113");
			}
		}

		/// <summary>
		/// 特性114
		/// </summary>
		public string Tokusei114
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[132])];
			}
			set
			{
				if (value == this.Tokusei114)
					return;

				this.Buf[132] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei114");
			}
		}

		/// <summary>
		/// 特性115
		/// </summary>
		public string Tokusei115
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[133])];
			}
			set
			{
				if (value == this.Tokusei115)
					return;

				this.Buf[133] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei115");
			}
		}

		/// <summary>
		/// 特性116
		/// </summary>
		public string Tokusei116
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[134])];
			}
			set
			{
				if (value == this.Tokusei116)
					return;

				this.Buf[134] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei116");
			}
		}

		/// <summary>
		/// 特性117
		/// </summary>
		public string Tokusei117
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[135])];
			}
			set
			{
				if (value == this.Tokusei117)
					return;

				this.Buf[135] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei117");
			}
		}

		/// <summary>
		/// 特性118
		/// </summary>
		public string Tokusei118
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[136])];
			}
			set
			{
				if (value == this.Tokusei118)
					return;

				this.Buf[136] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei118");
			}
		}

		/// <summary>
		/// 特性119
		/// </summary>
		public string Tokusei119
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[137])];
			}
			set
			{
				if (value == this.Tokusei119)
					return;

				this.Buf[137] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei119");
			}
		}

		/// <summary>
		/// 特性120
		/// </summary>
		public string Tokusei120
		{
			get
			{
				// Offset 138, header "8A", zero-based ToString column 123.
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[138])];
			}
			set
			{
				if (value == this.Tokusei120)
					return;

				this.Buf[138] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei120");
			}
		}

		/// <summary>
		/// 特性121
		/// </summary>
		public string Tokusei121
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[139])];
			}
			set
			{
				if (value == this.Tokusei121)
					return;

				this.Buf[139] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei121");
			}
		}

		/// <summary>
		/// 特性122
		/// </summary>
		public string Tokusei122
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[140])];
			}
			set
			{
				if (value == this.Tokusei122)
					return;

				this.Buf[140] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei122");
			}
		}

		/// <summary>
		/// 特性123
		/// </summary>
		public string Tokusei123
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[141])];
			}
			set
			{
				if (value == this.Tokusei123)
					return;

				this.Buf[141] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei123");
			}
		}

		/// <summary>
		/// 特性124
		/// </summary>
		public string Tokusei124
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[142])];
			}
			set
			{
				if (value == this.Tokusei124)
					return;

				this.Buf[142] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei124");
			}
		}

		/// <summary>
		/// 特性125
		/// </summary>
		public string Tokusei125
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[143])];
			}
			set
			{
				if (value == this.Tokusei125)
					return;

				this.Buf[143] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei125");
			}
		}

		/// <summary>
		/// 特性126
		/// </summary>
		public string Tokusei126
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[144])];
			}
			set
			{
				if (value == this.Tokusei126)
					return;

				this.Buf[144] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei126");
			}
		}

		/// <summary>
		/// 特性127
		/// </summary>
		public string Tokusei127
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[145])];
			}
			set
			{
				if (value == this.Tokusei127)
					return;

				this.Buf[145] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei127");
			}
		}

		/// <summary>
		/// 特性128
		/// </summary>
		public string Tokusei128
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[146])];
			}
			set
			{
				if (value == this.Tokusei128)
					return;

				this.Buf[146] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei128");
			}
		}

		/// <summary>
		/// 特性129
		/// </summary>
		public string Tokusei129
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[147])];
			}
			set
			{
				if (value == this.Tokusei129)
					return;

				this.Buf[147] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei129");
			}
		}

		/// <summary>
		/// 特性130
		/// </summary>
		public string Tokusei130
		{
			get
			{
				// Offset 148, header "94", zero-based ToString column 133.
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[148])];
			}
			set
			{
				if (value == this.Tokusei130)
					return;

				this.Buf[148] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei130");
			}
		}

		/// <summary>
		/// 特性131
		/// </summary>
		public string Tokusei131
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[149])];
			}
			set
			{
				if (value == this.Tokusei131)
					return;

				this.Buf[149] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei131");
			}
		}

		/// <summary>
		/// 特性132
		/// </summary>
		public string Tokusei132
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[150])];
			}
			set
			{
				if (value == this.Tokusei132)
					return;

				this.Buf[150] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei132");
			}
		}

		/// <summary>
		/// 特性133
		/// </summary>
		public string Tokusei133
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[151])];
			}
			set
			{
				if (value == this.Tokusei133)
					return;

				this.Buf[151] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei133");
			}
		}

		/// <summary>
		/// 特性134
		/// </summary>
		public string Tokusei134
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[152])];
			}
			set
			{
				if (value == this.Tokusei134)
					return;

				this.Buf[152] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei134");
			}
		}

		/// <summary>
		/// 特性135
		/// </summary>
		public string Tokusei135
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[153])];
			}
			set
			{
				if (value == this.Tokusei135)
					return;

				this.Buf[153] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei135");
			}
		}

		/// <summary>
		/// 特性136
		/// </summary>
		public string Tokusei136
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[154])];
			}
			set
			{
				if (value == this.Tokusei136)
					return;

				this.Buf[154] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei136");
			}
		}

		/// <summary>
		/// 特性137
		/// </summary>
		public string Tokusei137
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[155])];
			}
			set
			{
				if (value == this.Tokusei137)
					return;

				this.Buf[155] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei137");
			}
		}

		/// <summary>
		/// 特性138
		/// </summary>
		public string Tokusei138
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[156])];
			}
			set
			{
				if (value == this.Tokusei138)
					return;

				this.Buf[156] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei138");
			}
		}

		/// <summary>
		/// 特性139
		/// </summary>
		public string Tokusei139
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[157])];
			}
			set
			{
				if (value == this.Tokusei139)
					return;

				this.Buf[157] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei139");
			}
		}

		/// <summary>
		/// 特性140
		/// </summary>
		public string Tokusei140
		{
			get
			{
				// Offset 158, header "9E", zero-based ToString column 143.
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[158])];
			}
			set
			{
				if (value == this.Tokusei140)
					return;

				this.Buf[158] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei140");
			}
		}

		/// <summary>
		/// 特性141
		/// </summary>
		public string Tokusei141
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[159])];
			}
			set
			{
				if (value == this.Tokusei141)
					return;

				this.Buf[159] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei141");
			}
		}

		/// <summary>
		/// 特性142
		/// </summary>
		public string Tokusei142
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[160])];
			}
			set
			{
				if (value == this.Tokusei142)
					return;

				this.Buf[160] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei142");
			}
		}

		/// <summary>
		/// 特性143
		/// </summary>
		public string Tokusei143
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[161])];
			}
			set
			{
				if (value == this.Tokusei143)
					return;

				this.Buf[161] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei143");
			}
		}

		/// <summary>
		/// 特性144
		/// </summary>
		public string Tokusei144
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[162])];
			}
			set
			{
				if (value == this.Tokusei144)
					return;

				this.Buf[162] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei144");
			}
		}

		/// <summary>
		/// 特性145
		/// </summary>
		public string Tokusei145
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[163])];
			}
			set
			{
				if (value == this.Tokusei145)
					return;

				this.Buf[163] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei145");
			}
		}

		/// <summary>
		/// 特性146
		/// </summary>
		public string Tokusei146
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[164])];
			}
			set
			{
				if (value == this.Tokusei146)
					return;

				this.Buf[164] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei146");
			}
		}

		/// <summary>
		/// 特性147
		/// </summary>
		public string Tokusei147
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[165])];
			}
			set
			{
				if (value == this.Tokusei147)
					return;

				this.Buf[165] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei147");
			}
		}

		/// <summary>
		/// 特性148
		/// </summary>
		public string Tokusei148
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[166])];
			}
			set
			{
				if (value == this.Tokusei148)
					return;

				this.Buf[166] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei148");
			}
		}

		/// <summary>
		/// 特性149
		/// </summary>
		public string Tokusei149
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[167])];
			}
			set
			{
				if (value == this.Tokusei149)
					return;

				this.Buf[167] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei149");
			}
		}

		/// <summary>
		/// 特性150
		/// </summary>
		public string Tokusei150
		{
			get
			{
				// Offset 168, header "A8", zero-based ToString column 153.
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[168])];
			}
			set
			{
				if (value == this.Tokusei150)
					return;

				// Offset 168 receives the low byte of the ID. IDs 0 to 127 are stored as
				// themselves, and IDs -128 to -1 as 0x80 to 0xFF.
				this.Buf[168] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei150");
			}
		}

		/// <summary>
		/// 特性151
		/// </summary>
		public string Tokusei151
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[169])];
			}
			set
			{
				if (value == this.Tokusei151)
					return;

				this.Buf[169] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei151");
			}
		}

		/// <summary>
		/// 特性152
		/// </summary>
		public string Tokusei152
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[170])];
			}
			set
			{
				if (value == this.Tokusei152)
					return;

				this.Buf[170] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei152");
			}
		}

		/// <summary>
		/// 特性153
		/// </summary>
		public string Tokusei153
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[171])];
			}
			set
			{
				if (value == this.Tokusei153)
					return;

				this.Buf[171] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei153");
			}
		}

		/// <summary>
		/// 特性154
		/// </summary>
		public string Tokusei154
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[172])];
			}
			set
			{
				if (value == this.Tokusei154)
					return;

				this.Buf[172] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei154");
			}
		}

		/// <summary>
		/// 特性155
		/// </summary>
		public string Tokusei155
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[173])];
			}
			set
			{
				if (value == this.Tokusei155)
					return;

				this.Buf[173] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei155");
			}
		}

		/// <summary>
		/// 特性156
		/// </summary>
		public string Tokusei156
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[174])];
			}
			set
			{
				if (value == this.Tokusei156)
					return;

				this.Buf[174] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei156");
			}
		}

		/// <summary>
		/// 特性157
		/// </summary>
		public string Tokusei157
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[175])];
			}
			set
			{
				if (value == this.Tokusei157)
					return;

				this.Buf[175] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei157");
			}
		}

		/// <summary>
		/// 特性158
		/// </summary>
		public string Tokusei158
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[176])];
			}
			set
			{
				if (value == this.Tokusei158)
					return;

				this.Buf[176] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei158");
			}
		}

		/// <summary>
		/// 特性159
		/// </summary>
		public string Tokusei159
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[177])];
			}
			set
			{
				if (value == this.Tokusei159)
					return;

				this.Buf[177] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei159");
			}
		}

		/// <summary>
		/// 特性160
		/// </summary>
		public string Tokusei160
		{
			get
			{
				// Offset 178, header "B2", zero-based ToString column 163.
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[178])];
			}
			set
			{
				if (value == this.Tokusei160)
					return;

				this.Buf[178] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei160");
			}
		}

		/// <summary>
		/// 特性161
		/// </summary>
		public string Tokusei161
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[179])];
			}
			set
			{
				if (value == this.Tokusei161)
					return;

				this.Buf[179] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei161");
			}
		}

		/// <summary>
		/// 特性162
		/// </summary>
		public string Tokusei162
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[180])];
			}
			set
			{
				if (value == this.Tokusei162)
					return;

				this.Buf[180] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei162");
			}
		}

		/// <summary>
		/// 特性163
		/// </summary>
		public string Tokusei163
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[181])];
			}
			set
			{
				if (value == this.Tokusei163)
					return;

				this.Buf[181] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei163");
			}
		}

		/// <summary>
		/// 特性164
		/// </summary>
		public string Tokusei164
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[182])];
			}
			set
			{
				if (value == this.Tokusei164)
					return;

				this.Buf[182] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei164");
			}
		}

		/// <summary>
		/// 特性165
		/// </summary>
		public string Tokusei165
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[183])];
			}
			set
			{
				if (value == this.Tokusei165)
					return;

				this.Buf[183] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei165");
			}
		}

		/// <summary>
		/// 特性166
		/// </summary>
		public string Tokusei166
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[184])];
			}
			set
			{
				if (value == this.Tokusei166)
					return;

				this.Buf[184] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei166");
			}
		}

		/// <summary>
		/// 特性167
		/// </summary>
		public string Tokusei167
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[185])];
			}
			set
			{
				if (value == this.Tokusei167)
					return;

				this.Buf[185] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei167");
			}
		}

		/// <summary>
		/// 特性168
		/// </summary>
		public string Tokusei168
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[186])];
			}
			set
			{
				if (value == this.Tokusei168)
					return;

				this.Buf[186] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei168");
			}
		}

		/// <summary>
		/// 特性169
		/// </summary>
		public string Tokusei169
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[187])];
			}
			set
			{
				if (value == this.Tokusei169)
					return;

				this.Buf[187] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei169");
			}
		}

		/// <summary>
		/// 特性170
		/// </summary>
		public string Tokusei170
		{
			get
			{
				// Offset 188, header "BC", zero-based ToString column 173.
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[188])];
			}
			set
			{
				if (value == this.Tokusei170)
					return;

				this.Buf[188] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei170");
			}
		}

		/// <summary>
		/// 特性171
		/// </summary>
		public string Tokusei171
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[189])];
			}
			set
			{
				if (value == this.Tokusei171)
					return;

				this.Buf[189] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei171");
			}
		}

		/// <summary>
		/// 特性172
		/// </summary>
		public string Tokusei172
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[190])];
			}
			set
			{
				if (value == this.Tokusei172)
					return;

				this.Buf[190] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei172");
			}
		}

		/// <summary>
		/// 特性173
		/// </summary>
		public string Tokusei173
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[191])];
			}
			set
			{
				if (value == this.Tokusei173)
					return;

				this.Buf[191] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei173");
			}
		}

		/// <summary>
		/// 特性174
		/// </summary>
		public string Tokusei174
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[192])];
			}
			set
			{
				if (value == this.Tokusei174)
					return;

				this.Buf[192] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei174");
			}
		}

		/// <summary>
		/// 特性175
		/// </summary>
		public string Tokusei175
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[193])];
			}
			set
			{
				if (value == this.Tokusei175)
					return;

				this.Buf[193] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei175");
			}
		}

		/// <summary>
		/// 特性176
		/// </summary>
		public string Tokusei176
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[194])];
			}
			set
			{
				if (value == this.Tokusei176)
					return;

				this.Buf[194] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei176");
			}
		}

		/// <summary>
		/// 特性177
		/// </summary>
		public string Tokusei177
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[195])];
			}
			set
			{
				if (value == this.Tokusei177)
					return;

				this.Buf[195] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei177");
			}
		}

		/// <summary>
		/// 特性178
		/// </summary>
		public string Tokusei178
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[196])];
			}
			set
			{
				if (value == this.Tokusei178)
					return;

				this.Buf[196] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei178");
			}
		}

		/// <summary>
		/// 特性179
		/// </summary>
		public string Tokusei179
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[197])];
			}
			set
			{
				if (value == this.Tokusei179)
					return;

				this.Buf[197] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei179");
			}
		}

		/// <summary>
		/// 特性180
		/// </summary>
		public string Tokusei180
		{
			get
			{
				// Offset 198, header "C6", zero-based ToString column 183.
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[198])];
			}
			set
			{
				if (value == this.Tokusei180)
					return;

				this.Buf[198] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei180");
			}
		}

		/// <summary>
		/// 特性181
		/// </summary>
		public string Tokusei181
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[199])];
			}
			set
			{
				if (value == this.Tokusei181)
					return;

				this.Buf[199] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei181");
			}
		}

		/// <summary>
		/// 特性182
		/// </summary>
		public string Tokusei182
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[200])];
			}
			set
			{
				if (value == this.Tokusei182)
					return;

				this.Buf[200] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei182");
			}
		}

		/// <summary>
		/// 特性183
		/// </summary>
		public string Tokusei183
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[201])];
			}
			set
			{
				if (value == this.Tokusei183)
					return;

				this.Buf[201] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei183");
			}
		}

		/// <summary>
		/// 特性184
		/// </summary>
		public string Tokusei184
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[202])];
			}
			set
			{
				if (value == this.Tokusei184)
					return;

				this.Buf[202] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei184");
			}
		}

		/// <summary>
		/// 特性185
		/// </summary>
		public string Tokusei185
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[203])];
			}
			set
			{
				if (value == this.Tokusei185)
					return;

				this.Buf[203] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei185");
			}
		}

		/// <summary>
		/// 特性186
		/// </summary>
		public string Tokusei186
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[204])];
			}
			set
			{
				if (value == this.Tokusei186)
					return;

				this.Buf[204] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei186");
			}
		}

		/// <summary>
		/// 特性187
		/// </summary>
		public string Tokusei187
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[205])];
			}
			set
			{
				if (value == this.Tokusei187)
					return;

				this.Buf[205] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei187");
			}
		}

		/// <summary>
		/// 特性188
		/// </summary>
		public string Tokusei188
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[206])];
			}
			set
			{
				if (value == this.Tokusei188)
					return;

				this.Buf[206] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei188");
			}
		}

		/// <summary>
		/// 特性189
		/// </summary>
		public string Tokusei189
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[207])];
			}
			set
			{
				if (value == this.Tokusei189)
					return;

				this.Buf[207] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei189");
			}
		}

		/// <summary>
		/// 特性190
		/// </summary>
		public string Tokusei190
		{
			get
			{
				// Offset 208, header "D0", zero-based ToString column 193.
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[208])];
			}
			set
			{
				if (value == this.Tokusei190)
					return;

				this.Buf[208] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei190");
			}
		}

		/// <summary>
		/// 特性191
		/// </summary>
		public string Tokusei191
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[209])];
			}
			set
			{
				if (value == this.Tokusei191)
					return;

				this.Buf[209] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei191");
			}
		}

		/// <summary>
		/// 特性192
		/// </summary>
		public string Tokusei192
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[210])];
			}
			set
			{
				if (value == this.Tokusei192)
					return;

				this.Buf[210] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei192");
			}
		}

		/// <summary>
		/// 特性193
		/// </summary>
		public string Tokusei193
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[211])];
			}
			set
			{
				if (value == this.Tokusei193)
					return;

				this.Buf[211] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei193");
			}
		}

		/// <summary>
		/// 特性194
		/// </summary>
		public string Tokusei194
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[212])];
			}
			set
			{
				if (value == this.Tokusei194)
					return;

				this.Buf[212] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei194");
			}
		}

		/// <summary>
		/// 特性195
		/// </summary>
		public string Tokusei195
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[213])];
			}
			set
			{
				if (value == this.Tokusei195)
					return;

				this.Buf[213] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei195");
			}
		}

		/// <summary>
		/// 特性196
		/// </summary>
		public string Tokusei196
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[214])];
			}
			set
			{
				if (value == this.Tokusei196)
					return;

				this.Buf[214] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei196");
			}
		}

		/// <summary>
		/// 特性197
		/// </summary>
		public string Tokusei197
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[215])];
			}
			set
			{
				if (value == this.Tokusei197)
					return;

				this.Buf[215] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei197");
			}
		}

		/// <summary>
		/// 特性198
		/// </summary>
		public string Tokusei198
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[216])];
			}
			set
			{
				if (value == this.Tokusei198)
					return;

				this.Buf[216] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei198");
			}
		}

		/// <summary>
		/// 特性199
		/// </summary>
		public string Tokusei199
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[217])];
			}
			set
			{
				if (value == this.Tokusei199)
					return;

				this.Buf[217] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei199");
			}
		}

		/// <summary>
		/// 特性200
		/// </summary>
		public string Tokusei200
		{
			get
			{
				// Offset 218, header "DA", zero-based ToString column 203.
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[218])];
			}
			set
			{
				if (value == this.Tokusei200)
					return;

				this.Buf[218] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei200");
			}
		}

		/// <summary>
		/// 特性201
		/// </summary>
		public string Tokusei201
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[219])];
			}
			set
			{
				if (value == this.Tokusei201)
					return;

				this.Buf[219] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei201");
			}
		}

		/// <summary>
		/// 特性202
		/// </summary>
		public string Tokusei202
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[220])];
			}
			set
			{
				if (value == this.Tokusei202)
					return;

				this.Buf[220] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei202");
			}
		}

		/// <summary>
		/// 特性203
		/// </summary>
		public string Tokusei203
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[221])];
			}
			set
			{
				if (value == this.Tokusei203)
					return;

				this.Buf[221] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei203");
			}
		}

		/// <summary>
		/// 特性204
		/// </summary>
		public string Tokusei204
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[222])];
			}
			set
			{
				if (value == this.Tokusei204)
					return;

				this.Buf[222] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei204");
			}
		}

		/// <summary>
		/// 特性205
		/// </summary>
		public string Tokusei205
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[223])];
			}
			set
			{
				if (value == this.Tokusei205)
					return;

				this.Buf[223] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei205");
			}
		}

		/// <summary>
		/// 特性206
		/// </summary>
		public string Tokusei206
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[224])];
			}
			set
			{
				if (value == this.Tokusei206)
					return;

				this.Buf[224] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei206");
			}
		}

		/// <summary>
		/// 特性207
		/// </summary>
		public string Tokusei207
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[225])];
			}
			set
			{
				if (value == this.Tokusei207)
					return;

				this.Buf[225] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei207");
			}
		}

		/// <summary>
		/// 特性208
		/// </summary>
		public string Tokusei208
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[226])];
			}
			set
			{
				if (value == this.Tokusei208)
					return;

				this.Buf[226] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei208");
			}
		}

		/// <summary>
		/// 特性209
		/// </summary>
		public string Tokusei209
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[227])];
			}
			set
			{
				if (value == this.Tokusei209)
					return;

				this.Buf[227] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei209");
			}
		}

		/// <summary>
		/// 特性210
		/// </summary>
		public string Tokusei210
		{
			get
			{
				// Offset 228, header "E4", zero-based ToString column 213.
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[228])];
			}
			set
			{
				if (value == this.Tokusei210)
					return;

				this.Buf[228] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei210");
			}
		}

		/// <summary>
		/// 特性211
		/// </summary>
		public string Tokusei211
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[229])];
			}
			set
			{
				if (value == this.Tokusei211)
					return;

				this.Buf[229] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei211");
			}
		}

		/// <summary>
		/// 特性212
		/// </summary>
		public string Tokusei212
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[230])];
			}
			set
			{
				if (value == this.Tokusei212)
					return;

				this.Buf[230] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei212");
			}
		}

		/// <summary>
		/// 特性213
		/// </summary>
		public string Tokusei213
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[231])];
			}
			set
			{
				if (value == this.Tokusei213)
					return;

				this.Buf[231] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei213");
			}
		}

		/// <summary>
		/// 特性214
		/// </summary>
		public string Tokusei214
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[232])];
			}
			set
			{
				if (value == this.Tokusei214)
					return;

				this.Buf[232] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei214");
			}
		}

		/// <summary>
		/// 特性215
		/// </summary>
		public string Tokusei215
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[233])];
			}
			set
			{
				if (value == this.Tokusei215)
					return;

				this.Buf[233] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei215");
			}
		}

		/// <summary>
		/// 特性216
		/// </summary>
		public string Tokusei216
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[234])];
			}
			set
			{
				if (value == this.Tokusei216)
					return;

				this.Buf[234] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei216");
			}
		}

		/// <summary>
		/// 特性217
		/// </summary>
		public string Tokusei217
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[235])];
			}
			set
			{
				if (value == this.Tokusei217)
					return;

				this.Buf[235] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei217");
			}
		}

		/// <summary>
		/// 特性218
		/// </summary>
		public string Tokusei218
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[236])];
			}
			set
			{
				if (value == this.Tokusei218)
					return;

				this.Buf[236] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei218");
			}
		}

		/// <summary>
		/// 特性219
		/// </summary>
		public string Tokusei219
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[237])];
			}
			set
			{
				if (value == this.Tokusei219)
					return;

				this.Buf[237] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei219");
			}
		}

		/// <summary>
		/// 特性220
		/// </summary>
		public string Tokusei220
		{
			get
			{
				// Offset 238, header "EE", zero-based ToString column 223.
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[238])];
			}
			set
			{
				if (value == this.Tokusei220)
					return;

				this.Buf[238] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei220");
			}
		}

		/// <summary>
		/// 特性221
		/// </summary>
		public string Tokusei221
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[239])];
			}
			set
			{
				if (value == this.Tokusei221)
					return;

				this.Buf[239] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei221");
			}
		}

		/// <summary>
		/// 特性222
		/// </summary>
		public string Tokusei222
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[240])];
			}
			set
			{
				if (value == this.Tokusei222)
					return;

				this.Buf[240] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei222");
			}
		}

		/// <summary>
		/// 特性223
		/// </summary>
		public string Tokusei223
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[241])];
			}
			set
			{
				if (value == this.Tokusei223)
					return;

				this.Buf[241] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei223");
			}
		}

		/// <summary>
		/// 特性224
		/// </summary>
		public string Tokusei224
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[242])];
			}
			set
			{
				if (value == this.Tokusei224)
					return;

				this.Buf[242] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei224");
			}
		}

		/// <summary>
		/// 特性225
		/// </summary>
		public string Tokusei225
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[243])];
			}
			set
			{
				if (value == this.Tokusei225)
					return;

				this.Buf[243] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei225");
			}
		}

		/// <summary>
		/// 特性226
		/// </summary>
		public string Tokusei226
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[244])];
			}
			set
			{
				if (value == this.Tokusei226)
					return;

				this.Buf[244] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei226");
			}
		}

		/// <summary>
		/// 特性227
		/// </summary>
		public string Tokusei227
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[245])];
			}
			set
			{
				if (value == this.Tokusei227)
					return;

				this.Buf[245] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei227");
			}
		}

		/// <summary>
		/// 特性228
		/// </summary>
		public string Tokusei228
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[246])];
			}
			set
			{
				if (value == this.Tokusei228)
					return;

				this.Buf[246] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei228");
			}
		}

		/// <summary>
		/// 特性229
		/// </summary>
		public string Tokusei229
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[247])];
			}
			set
			{
				if (value == this.Tokusei229)
					return;

				this.Buf[247] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei229");
			}
		}

		/// <summary>
		/// 特性230
		/// </summary>
		public string Tokusei230
		{
			get
			{
				// Offset 248, header "F8", zero-based ToString column 233.
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[248])];
			}
			set
			{
				if (value == this.Tokusei230)
					return;

				this.Buf[248] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei230");
			}
		}

		/// <summary>
		/// 特性231
		/// </summary>
		public string Tokusei231
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[249])];
			}
			set
			{
				if (value == this.Tokusei231)
					return;

				this.Buf[249] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei231");
			}
		}

		/// <summary>
		/// 特性232
		/// </summary>
		public string Tokusei232
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[250])];
			}
			set
			{
				if (value == this.Tokusei232)
					return;

				this.Buf[250] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei232");
			}
		}

		/// <summary>
		/// 特性233
		/// </summary>
		public string Tokusei233
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[251])];
			}
			set
			{
				if (value == this.Tokusei233)
					return;

				this.Buf[251] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei233");
			}
		}

		/// <summary>
		/// 特性234
		/// </summary>
		public string Tokusei234
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[252])];
			}
			set
			{
				if (value == this.Tokusei234)
					return;

				this.Buf[252] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei234");
			}
		}

		/// <summary>
		/// 特性235
		/// </summary>
		public string Tokusei235
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[253])];
			}
			set
			{
				if (value == this.Tokusei235)
					return;

				this.Buf[253] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei235");
			}
		}

		/// <summary>
		/// 特性236
		/// </summary>
		public string Tokusei236
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[254])];
			}
			set
			{
				if (value == this.Tokusei236)
					return;

				this.Buf[254] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei236");
			}
		}

		/// <summary>
		/// 特性237
		/// </summary>
		public string Tokusei237
		{
			get
			{
				// Offset 255, header "FF". This is the last slot whose header has two hex digits.
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[255])];
			}
			set
			{
				if (value == this.Tokusei237)
					return;

				this.Buf[255] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei237");
			}
		}

		/// <summary>
		/// 特性238
		/// </summary>
		public string Tokusei238
		{
			get
			{
				// Offset 256, header "100". From here on, X2 formatting yields three digits
				// because the offset exceeds 255, although the byte read is still an ordinary
				// array index.
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[256])];
			}
			set
			{
				if (value == this.Tokusei238)
					return;

				this.Buf[256] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei238");
			}
		}

		/// <summary>
		/// 特性239
		/// </summary>
		public string Tokusei239
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[257])];
			}
			set
			{
				if (value == this.Tokusei239)
					return;

				this.Buf[257] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei239");
			}
		}

		/// <summary>
		/// 特性240
		/// </summary>
		public string Tokusei240
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[258])];
			}
			set
			{
				if (value == this.Tokusei240)
					return;

				this.Buf[258] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei240");
			}
		}

		/// <summary>
		/// 特性241
		/// </summary>
		public string Tokusei241
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[259])];
			}
			set
			{
				if (value == this.Tokusei241)
					return;

				this.Buf[259] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei241");
			}
		}

		/// <summary>
		/// 特性242
		/// </summary>
		public string Tokusei242
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[260])];
			}
			set
			{
				if (value == this.Tokusei242)
					return;

				this.Buf[260] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei242");
			}
		}

		/// <summary>
		/// 特性243
		/// </summary>
		public string Tokusei243
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[261])];
			}
			set
			{
				if (value == this.Tokusei243)
					return;

				this.Buf[261] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei243");
			}
		}

		/// <summary>
		/// 特性244
		/// </summary>
		public string Tokusei244
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[262])];
			}
			set
			{
				if (value == this.Tokusei244)
					return;

				this.Buf[262] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei244");
			}
		}

		/// <summary>
		/// 特性245
		/// </summary>
		public string Tokusei245
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[263])];
			}
			set
			{
				if (value == this.Tokusei245)
					return;

				this.Buf[263] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei245");
			}
		}

		/// <summary>
		/// 特性246
		/// </summary>
		public string Tokusei246
		{
			get
			{
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[264])];
			}
			set
			{
				if (value == this.Tokusei246)
					return;

				this.Buf[264] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei246");
			}
		}

		/// <summary>
		/// 特性247
		/// </summary>
		public string Tokusei247
		{
			get
			{
				// Offset 265, header "109", the last slot. Offsets 19 through 265 hold exactly 247
				// slot bytes, and SortID starts directly after at 266.
				return Reference.SeichouTypeJoukenNameTbl[(sbyte)(this.Buf[265])];
			}
			set
			{
				if (value == this.Tokusei247)
					return;

				// Writing offset 265 never touches the SortID bytes at 266–267 in Buf. WriteData
				// still sends those bytes along with everything else.
				this.Buf[265] = (byte)Reference.SeichouTypeJoukenNameTbl.GetIDByName(value);
				WriteData();
				OnPropertyChanged("Tokusei247");
			}
		}

		/// <summary>
		/// ソートID
		/// </summary>
		public short SortID
		{
			get
			{
				// Reads offsets 266 and 267 as a signed 16-bit value in machine order, which is
				// little-endian on x86. The bytes 05 01 give 0x0105 = 261, and FF FF gives -1. Buf
				// must therefore be at least 268 bytes long. There is no setter, so SortID is
				// exported but never edited through this class.
				return BitConverter.ToInt16(Buf, 266);
			}
		}
		#endregion

		/// <summary>
		/// 構築
		/// </summary>
		public SeichouType(int address, int id)
		{
			// ID and Address must be assigned before SetData runs, because the read uses Address.
			// ID plays no part in the read and appears only in the exported rows here.
			ID = id;
			Address = address;
			// After this call, Buf holds a copy of SeichouTypeTable.Size bytes. Nothing in this
			// class reads the game again, so values the game changes later are not seen, and the
			// next WriteData sends back the buffer's copy of them.
			SetData();
		}

		/// <summary>
		/// データ セット
		/// </summary>
		void SetData()
		{
			// Reads SeichouTypeTable.Size bytes starting at Address through Process.Handle. Unlike
			// WriteData, it does not call Process.Open first, so the handle must already be usable
			// when an instance is built. Buf's length bounds every getter: slot 247 and SortID
			// need at least 268 bytes.
			Buf = Tool.Debug.ReadProcessMemory(Process.Handle, Address, SeichouTypeTable.Size);
		}

		/// <summary>
		/// バッファ書き込み
		/// </summary>
		public void WriteData()
		{
			// When Process.Open returns IntPtr.Zero, no handle is available and the method returns
			// silently. Buf stays changed while the game's memory is left as it was, and the
			// calling setter still raises PropertyChanged.
			if (Process.Open() == IntPtr.Zero)
				return;
			// The whole buffer is written at Address, so any byte changed in Buf reaches the game
			// on the next write, including changes made through the public Buf setter. The
			// record's length in the game is taken to be Buf.Length.
			Tool.Debug.WriteProcessMemory(Process.Handle, Address, Buf);
		}

		/// <summary>
		/// PropertyChanged発生時に呼ばれるイベントハンドラ
		/// </summary>
		public static void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
		}
		/// <summary>
		/// プロパティ変更通知
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		///  PropertyChanged発行
		/// </summary>
		/// <param name="propertyName">プロパティ名</param>
		protected virtual void OnPropertyChanged(string propertyName)
		{
			// Copying the delegate to a local first means that if the last listener is removed on
			// another thread between the null check and the call, the invoke cannot hit a null
			// reference.
			PropertyChangedEventHandler handler = this.PropertyChanged;
			// With no subscribers the event is null and nothing is raised. Edits still reach Buf
			// and, through WriteData, the game.
			if(handler != null)
				handler(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// ファイル出力見出し
		/// </summary>
		public static string GetTitle()
		{
			// Builds the header line for ToString rows. The column names here must stay in the
			// same order and number as the values ToString appends, or data would sit under the
			// wrong headers.
			string str = string.Empty;

			// Appending a char to a string concatenates the character itself, so each + w adds
			// exactly one tab.
			char w = '\t';
			str += "ID" + w;
			str += "アドレス" + w;
			str += "MAGIC" + w;
			str += "成長タイプ名" + w;

			// Adds one header per slot offset, from 19 up to but not including Size - 2, which
			// leaves out the two SortID bytes. If Size is 268, this gives offsets 19 to 265: 247
			// headers, one for each TokuseiN. The header row then has 4 + 247 + 1 = 252 columns,
			// like each ToString row.
			for (int i = 19; i < SeichouTypeTable.Size - 2; i++)
			{
				// Headers are byte offsets, not slot numbers, written with at least two upper-case
				// hex digits. Offset 19 gives "13", 255 gives "FF" and 256 gives "100", so the
				// labels widen to three digits from Tokusei238 onward.
				str += i.ToString("X2") + w;
			}
			// Placed after the offset headers to match ToString, which appends SortID after
			// Tokusei247.
			str += "SortID" + w;
			// Every field, including the last, was followed by a tab. Dropping the final character
			// leaves tabs only between columns.
			str = str.Remove(str.Length - 1);
			return str;
		}

		/// <summary>
		/// ファイル出力
		/// </summary>
		public override string ToString()
		{
			// Produces one tab-separated data row that lines up with GetTitle: ID, address, magic,
			// name, 247 slot names and SortID. Each slot property does its own table lookup, so
			// building one row performs 247 lookups.
			string str = string.Empty;

			string w = "\t";
			// ID is written in decimal with the default int formatting.
			str += ID.ToString() + w;
			// Uses the same eight-digit upper-case hex as AddressHex, so 0x00401000 becomes
			// "00401000".
			str += string.Format("{0:X8}", Address) + w;
			// Magic is the hyphenated hex text of bytes 0–3, not MagicInt, so this column reads
			// like "01-02-03-04".
			str += Magic + w;
			// Name is the decoded text of bytes 4–18, not the raw bytes. BufToString is the export
			// that carries those bytes as numbers.
			str += Name + w;

			// Slots are appended in order 001 to 247, which is byte order 19 to 265, matching
			// GetTitle's loop. Tokusei001 sits in zero-based column 4, and TokuseiN in column N +
			// 3.
			str += Tokusei001 + w;
			str += Tokusei002 + w;
			str += Tokusei003 + w;
			str += Tokusei004 + w;
			str += Tokusei005 + w;
			str += Tokusei006 + w;
			str += Tokusei007 + w;
			str += Tokusei008 + w;
			str += Tokusei009 + w;
			str += Tokusei010 + w;
			str += Tokusei011 + w;
			str += Tokusei012 + w;
			str += Tokusei013 + w;
			str += Tokusei014 + w;
			str += Tokusei015 + w;
			str += Tokusei016 + w;
			str += Tokusei017 + w;
			str += Tokusei018 + w;
			str += Tokusei019 + w;
			str += Tokusei020 + w;
			str += Tokusei021 + w;
			str += Tokusei022 + w;
			str += Tokusei023 + w;
			str += Tokusei024 + w;
			str += Tokusei025 + w;
			str += Tokusei026 + w;
			str += Tokusei027 + w;
			str += Tokusei028 + w;
			str += Tokusei029 + w;
			str += Tokusei030 + w;
			str += Tokusei031 + w;
			str += Tokusei032 + w;
			str += Tokusei033 + w;
			str += Tokusei034 + w;
			str += Tokusei035 + w;
			str += Tokusei036 + w;
			str += Tokusei037 + w;
			str += Tokusei038 + w;
			str += Tokusei039 + w;
			str += Tokusei040 + w;
			str += Tokusei041 + w;
			str += Tokusei042 + w;
			str += Tokusei043 + w;
			str += Tokusei044 + w;
			str += Tokusei045 + w;
			str += Tokusei046 + w;
			str += Tokusei047 + w;
			str += Tokusei048 + w;
			str += Tokusei049 + w;
			// Zero-based column 53, under header "44" (offset 68). Skipping or repeating one slot
			// here would shift every later value under the wrong offset header.
			str += Tokusei050 + w;
			str += Tokusei051 + w;
			str += Tokusei052 + w;
			str += Tokusei053 + w;
			str += Tokusei054 + w;
			str += Tokusei055 + w;
			str += Tokusei056 + w;
			str += Tokusei057 + w;
			str += Tokusei058 + w;
			str += Tokusei059 + w;
			str += Tokusei060 + w;
			str += Tokusei061 + w;
			str += Tokusei062 + w;
			str += Tokusei063 + w;
			str += Tokusei064 + w;
			str += Tokusei065 + w;
			str += Tokusei066 + w;
			str += Tokusei067 + w;
			str += Tokusei068 + w;
			str += Tokusei069 + w;
			str += Tokusei070 + w;
			str += Tokusei071 + w;
			str += Tokusei072 + w;
			str += Tokusei073 + w;
			str += Tokusei074 + w;
			str += Tokusei075 + w;
			str += Tokusei076 + w;
			str += Tokusei077 + w;
			str += Tokusei078 + w;
			str += Tokusei079 + w;
			str += Tokusei080 + w;
			str += Tokusei081 + w;
			str += Tokusei082 + w;
			str += Tokusei083 + w;
			str += Tokusei084 + w;
			str += Tokusei085 + w;
			str += Tokusei086 + w;
			str += Tokusei087 + w;
			str += Tokusei088 + w;
			str += Tokusei089 + w;
			str += Tokusei090 + w;
			str += Tokusei091 + w;
			str += Tokusei092 + w;
			str += Tokusei093 + w;
			str += Tokusei094 + w;
			str += Tokusei095 + w;
			str += Tokusei096 + w;
			str += Tokusei097 + w;
			str += Tokusei098 + w;
			str += Tokusei099 + w;
			// Zero-based column 103, under header "76" for offset 118.
			str += Tokusei100 + w;
			str += Tokusei101 + w;
			str += Tokusei102 + w;
			str += Tokusei103 + w;
			str += Tokusei104 + w;
			str += Tokusei105 + w;
			str += Tokusei106 + w;
			str += Tokusei107 + w;
			str += Tokusei108 + w;
			str += Tokusei109 + w;
			str += Tokusei110 + w;
			str += Tokusei111 + w;
			str += Tokusei112 + w;
			str += Tokusei113 + w;
			str += Tokusei114 + w;
			str += Tokusei115 + w;
			str += Tokusei116 + w;
			str += Tokusei117 + w;
			str += Tokusei118 + w;
			str += Tokusei119 + w;
			str += Tokusei120 + w;
			str += Tokusei121 + w;
			str += Tokusei122 + w;
			str += Tokusei123 + w;
			str += Tokusei124 + w;
			str += Tokusei125 + w;
			str += Tokusei126 + w;
			str += Tokusei127 + w;
			str += Tokusei128 + w;
			str += Tokusei129 + w;
			str += Tokusei130 + w;
			str += Tokusei131 + w;
			str += Tokusei132 + w;
			str += Tokusei133 + w;
			str += Tokusei134 + w;
			str += Tokusei135 + w;
			str += Tokusei136 + w;
			str += Tokusei137 + w;
			str += Tokusei138 + w;
			str += Tokusei139 + w;
			str += Tokusei140 + w;
			str += Tokusei141 + w;
			str += Tokusei142 + w;
			str += Tokusei143 + w;
			str += Tokusei144 + w;
			str += Tokusei145 + w;
			str += Tokusei146 + w;
			str += Tokusei147 + w;
			str += Tokusei148 + w;
			str += Tokusei149 + w;
			// Zero-based column 153, under header "A8" for offset 168.
			str += Tokusei150 + w;
			str += Tokusei151 + w;
			str += Tokusei152 + w;
			str += Tokusei153 + w;
			str += Tokusei154 + w;
			str += Tokusei155 + w;
			str += Tokusei156 + w;
			str += Tokusei157 + w;
			str += Tokusei158 + w;
			str += Tokusei159 + w;
			str += Tokusei160 + w;
			str += Tokusei161 + w;
			str += Tokusei162 + w;
			str += Tokusei163 + w;
			str += Tokusei164 + w;
			str += Tokusei165 + w;
			str += Tokusei166 + w;
			str += Tokusei167 + w;
			str += Tokusei168 + w;
			str += Tokusei169 + w;
			str += Tokusei170 + w;
			str += Tokusei171 + w;
			str += Tokusei172 + w;
			str += Tokusei173 + w;
			str += Tokusei174 + w;
			str += Tokusei175 + w;
			str += Tokusei176 + w;
			str += Tokusei177 + w;
			str += Tokusei178 + w;
			str += Tokusei179 + w;
			str += Tokusei180 + w;
			str += Tokusei181 + w;
			str += Tokusei182 + w;
			str += Tokusei183 + w;
			str += Tokusei184 + w;
			str += Tokusei185 + w;
			str += Tokusei186 + w;
			str += Tokusei187 + w;
			str += Tokusei188 + w;
			str += Tokusei189 + w;
			str += Tokusei190 + w;
			str += Tokusei191 + w;
			str += Tokusei192 + w;
			str += Tokusei193 + w;
			str += Tokusei194 + w;
			str += Tokusei195 + w;
			str += Tokusei196 + w;
			str += Tokusei197 + w;
			str += Tokusei198 + w;
			str += Tokusei199 + w;
			// Zero-based column 203, under header "DA" for offset 218.
			str += Tokusei200 + w;
			str += Tokusei201 + w;
			str += Tokusei202 + w;
			str += Tokusei203 + w;
			str += Tokusei204 + w;
			str += Tokusei205 + w;
			str += Tokusei206 + w;
			str += Tokusei207 + w;
			str += Tokusei208 + w;
			str += Tokusei209 + w;
			str += Tokusei210 + w;
			str += Tokusei211 + w;
			str += Tokusei212 + w;
			str += Tokusei213 + w;
			str += Tokusei214 + w;
			str += Tokusei215 + w;
			str += Tokusei216 + w;
			str += Tokusei217 + w;
			str += Tokusei218 + w;
			str += Tokusei219 + w;
			str += Tokusei220 + w;
			str += Tokusei221 + w;
			str += Tokusei222 + w;
			str += Tokusei223 + w;
			str += Tokusei224 + w;
			str += Tokusei225 + w;
			str += Tokusei226 + w;
			str += Tokusei227 + w;
			str += Tokusei228 + w;
			str += Tokusei229 + w;
			str += Tokusei230 + w;
			str += Tokusei231 + w;
			str += Tokusei232 + w;
			str += Tokusei233 + w;
			str += Tokusei234 + w;
			str += Tokusei235 + w;
			str += Tokusei236 + w;
			// Zero-based column 240, under header "FF" for offset 255.
			str += Tokusei237 + w;
			// Zero-based column 241, under the first three-digit header "100" for offset 256.
			str += Tokusei238 + w;
			str += Tokusei239 + w;
			str += Tokusei240 + w;
			str += Tokusei241 + w;
			str += Tokusei242 + w;
			str += Tokusei243 + w;
			str += Tokusei244 + w;
			str += Tokusei245 + w;
			str += Tokusei246 + w;
			// Zero-based column 250, under header "109" for offset 265, the last slot column.
			str += Tokusei247 + w;
			// SortID goes last, in zero-based column 251, matching GetTitle's final "SortID"
			// header. It is written as a signed decimal, so the bytes FF FF give -1.
			str += SortID.ToString() + w;

			// Removes the tab added after SortID so the row ends on a value.
			str = str.Remove(str.Length - 1);
			return str;
		}

		/// <summary>
		/// BufファイルStringへ出力
		/// </summary>
		public string BufToString(int type)
		{
			// Dumps the raw record instead of decoded names: ID and address, then every byte of
			// Buf from offset 0, including the magic, name and SortID bytes. A row therefore has 2
			// + Buf.Length columns, for example 270 when Buf holds 268 bytes.
			string str = string.Empty;

			string w = "\t";
			str += ID.ToString() + w;
			str += string.Format("{0:X8}", Address) + w;

			// Bytes are written in buffer order, so the column after the address is offset 0 and
			// the byte at offset N sits in zero-based column N + 2.
			foreach (byte b in Buf)
			{
				// The type parameter picks the number base for each byte. A value of 1 gives
				// two-digit upper-case hex and any other value gives decimal, so 0x0A becomes "0A"
				// or "10" and 0xFF becomes "FF" or "255". Unlike the slot getters, no sbyte cast
				// is applied here.
				if (type == 1)
				{
					str += string.Format("{0:X2}", b) + w;
				}
				else
				{
					str += b.ToString() + w;
				}
			}

			// Strips the trailing tab. With an empty Buf, this removes the tab after the address,
			// leaving just the ID and address columns.
			str = str.Remove(str.Length - 1);
			return str;
		}
	}
}
