/*
 * Models one heirloom record as a byte buffer copied from game memory. Typed properties decode
 * fixed offsets, and each setter patches the buffer, writes the whole record back to the game and
 * raises PropertyChanged. An item is owned either through PtrHoyuuSeiryoku or through
 * PtrHoyuuBusyou, never both. Each of those setters clears the other pointer and updates the
 * SeiryokuTbl item lists or the BusyouTbl PtrKahou back-pointer, so both sides stay consistent.
 * Display properties turn IDs and pointers into names through the lookup tables in Reference and
 * accept names back, while ToString, GetTitle and BufToString produce tab-separated export rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;

using Tool;

namespace N14PK
{
	/// <summary>
	/// 家宝データクラス
	/// </summary>
	public class Kahou : INotifyPropertyChanged
	{
		#region プロパティ

		/// <summary>
		/// Holds KahouTable.Size bytes read at Address in the constructor; every property reads
		/// from it and writes into it.
		/// </summary>
		private byte[] Buf
		{
			get;
			set;
		}

		/// <summary>
		/// データID
		/// </summary>
		public int ID { get; private set; }

		/// <summary>
		/// プロセスメモリアドレス
		/// </summary>
		public int Address { get; private set; }
		#endregion


		#region Bufアクセス関数

		/// <summary>
		/// These are the record's first four bytes, exposed as an integer and as dash-separated
		/// hex; no setter ever changes them.
		/// </summary>
		public int MagicInt => BitConverter.ToInt32(this.Buf, 0);

		public string Magic => BitConverter.ToString(this.Buf, 0, 4);

		/// <summary>
		/// 家宝名 13byte
		/// </summary>
		public string Name
		{
			get
			{
				// The name occupies bytes 4 to 16, Yomi follows at bytes 17 to 47, and the 32-bit
				// fields start at byte 48.
				string s = Text.BytesToString(this.Buf, 4, 13);
				return s;
			}
			set
			{
				if (value == this.Name) { return; }
				// An empty name is refused, but the notification is still raised so a bound
				// control re-reads and shows the stored name again.
				if (string.IsNullOrEmpty(value)) { this.OnPropertyChanged("Name"); return; }
				byte[] byteStr = Text.StringToBytes(value, 13);
				byteStr.CopyTo(this.Buf, 4);
				this.WriteData();
				this.OnPropertyChanged("Name");
			}
		}

		/// <summary>
		/// 読み 31byte
		/// </summary>
		public string Yomi
		{
			get
			{
				string s = Text.BytesToString(this.Buf, 17, 31);
				return s;
			}
			set
			{
				if (value == this.Yomi) { return; }
				if (string.IsNullOrEmpty(value)) { this.OnPropertyChanged("Yomi"); return; }
				byte[] byteStr = Text.StringToBytes(value, 31);
				byteStr.CopyTo(this.Buf, 17);
				this.WriteData();
				this.OnPropertyChanged("Yomi");
			}
		}

		/// <summary>
		/// ポインタ_所有勢力
		/// </summary>
		public int PtrHoyuuSeiryoku
		{
			get
			{
				int ptr = BitConverter.ToInt32(this.Buf, 48);
				return ptr;
			}
			set
			{
				if (value == this.PtrHoyuuSeiryoku) { return; }
				// The previous owner is kept because the SeiryokuTbl lists below must be found by
				// it after the buffer already holds the new value.
				int oldptr = this.PtrHoyuuSeiryoku;
				BitConverter.GetBytes(value).CopyTo(this.Buf, 48);
				this.WriteData();
				this.OnPropertyChanged("PtrHoyuuSeiryoku");
				this.OnPropertyChanged("HoyuuSeiryokuName");

				// This branch runs both for a direct clear and when PtrHoyuuBusyou takes the item;
				// in the second case the Busyou pointer is already set. The item is then removed
				// from the old owner's KahouList and CntKahouList is refreshed. If there is no
				// Busyou owner either, Bt0_44 is also cleared.
				if (value == 0)
				{
					// ポインタのクリア
					{
						// 旧_勢力の家宝リストから削除
						var SKoldData = Reference.SeiryokuTbl[oldptr];
						SKoldData.KahouList.RemoveByDataAddress(this.Address);
						SKoldData.CntKahouList = SKoldData.KahouList.Count;
					}
					if (this.PtrHoyuuBusyou == 0)
					{
						this.Bt0_44 = false;
					}
				}
				else
				{
					// ポインタが0以外
					if (oldptr != 0)
					{
						// 旧勢力と新勢力の家宝リストのポインタを更新
						var SKoldData = Reference.SeiryokuTbl[oldptr];
						// Moving between two owners passes the item address and both KahouLists to
						// N14Tool.UpdatePointerList and then refreshes both counts. When the old
						// pointer was 0, no list is touched here.
						var SKnewData = Reference.SeiryokuTbl[value];
						N14Tool.UpdatePointerList(this.Address, SKoldData.KahouList, SKnewData.KahouList);
						SKoldData.CntKahouList = SKoldData.KahouList.Count;
						SKnewData.CntKahouList = SKnewData.KahouList.Count;
					}
					// The two owner pointers are exclusive. Clearing the Busyou owner runs that
					// setter, which resets the old Busyou's PtrKahou.
					if (this.PtrHoyuuBusyou != 0) { this.PtrHoyuuBusyou = 0; }
				}
			}
		}

		/// <summary>
		/// ポインタ_所有武将
		/// </summary>
		public int PtrHoyuuBusyou
		{
			get
			{
				int ptr = BitConverter.ToInt32(this.Buf, 52);
				return ptr;
			}
			set
			{
				if (value == this.PtrHoyuuBusyou) { return; }
				// Kept so the previous Busyou record's PtrKahou can be reset once the new value is
				// in the buffer.
				int oldptr = this.PtrHoyuuBusyou;
				BitConverter.GetBytes(value).CopyTo(this.Buf, 52);
				this.WriteData();
				this.OnPropertyChanged("PtrHoyuuBusyou");
				this.OnPropertyChanged("HoyuuBusyouName");

				// 武将テーブルのポインタを更新
				if (oldptr != 0) { Reference.BusyouTbl[oldptr].PtrKahou = 0; }
				// Clearing this pointer while PtrHoyuuSeiryoku is also 0 leaves the item unowned,
				// so Bt0_44 is cleared to match.
				if (value == 0)
				{
					// 0の場合
					if (this.PtrHoyuuSeiryoku == 0)
                    {
						// 所有武将も所有勢力も0
						this.Bt0_44 = false;
                    }
				}
				else
				{
					// The new Busyou record's PtrKahou is pointed back at this item. If
					// PtrHoyuuSeiryoku was also set, it is cleared next, and its setter then
					// removes the item from that owner's list; this works only because this
					// pointer was written first.
					Reference.BusyouTbl[value].PtrKahou = this.Address;
					if (this.PtrHoyuuSeiryoku != 0)
					{
						// 所有勢力と所有武将が非0
						this.PtrHoyuuSeiryoku = 0;
					}
					else if (oldptr == 0)
					{
						// 武将所有かついずれも0から更新
						this.Bt0_44 = true;
						// Bt0_44 is set and Bt1_44 cleared only when an item goes from no owner at
						// all to a Busyou owner. Moving between two Busyou owners leaves both
						// flags unchanged.
						this.Bt1_44 = false;
					}
				}
			}
		}

		/// <summary>
		/// 種類詳細ID
		/// </summary>
		public int SyuruiSyousaiID
		{
			get
			{
				int ptr = BitConverter.ToInt32(this.Buf, 56);
				return ptr;
			}
			set
			{
				if (value == this.SyuruiSyousaiID) { return; }
				BitConverter.GetBytes(value).CopyTo(this.Buf, 56);
				this.WriteData();
				this.OnPropertyChanged("SyuruiSyousaiID");
			}
		}

		/// <summary>
		/// 等級番号
		/// </summary>
		public int ToukyuuID
		{
			get
			{
				int ptr = BitConverter.ToInt32(this.Buf, 60);
				return ptr;
			}
			set
			{
				if (value == this.ToukyuuID) { return; }
				BitConverter.GetBytes(value).CopyTo(this.Buf, 60);
				this.WriteData();
				this.OnPropertyChanged("ToukyuuID");
			}
		}

		/// <summary>
		/// 種類番号
		/// </summary>
		public int SyuruiID
		{
			get
			{
				int ptr = BitConverter.ToInt32(this.Buf, 64);
				return ptr;
			}
			set
			{
				if (value == this.SyuruiID) { return; }
				BitConverter.GetBytes(value).CopyTo(this.Buf, 64);
				this.WriteData();
				this.OnPropertyChanged("SyuruiID");
			}
		}

		public bool Bt0_44
		{
			// The Bt flags are single bits of byte 68, and the bit position is the third argument
			// in both MyBitConverter calls.
			get { return MyBitConverter.ToBool(this.Buf, 68, 0); }
			set { if (value == this.Bt0_44) { return; }; MyBitConverter.IntoBytes(value ? 1 : 0, this.Buf, 68, 0, 1); this.WriteData(); this.OnPropertyChanged("Bt0_44"); }
		}
		public bool Bt1_44
		{
			get { return MyBitConverter.ToBool(this.Buf, 68, 1); }
			set { if (value == this.Bt1_44) { return; }; MyBitConverter.IntoBytes(value ? 1 : 0, this.Buf, 68, 1, 1); this.WriteData(); this.OnPropertyChanged("Bt1_44"); }
		}
		public int SanchiID
		{
			// Decoded from byte 68 starting at position 2 with a second argument of 2, which fills
			// the gap between flag bits 1 and 4. The value is turned into a name through
			// KahouSanchiNameTbl.
			get { return MyBitConverter.ToInt32(this.Buf, 68, 2, 2); }
			set { if (this.SanchiID == value) { return; }; MyBitConverter.IntoBytes(value, this.Buf, 68, 2, 2); this.WriteData(); this.OnPropertyChanged("SanchiID"); }
		}
		public bool Bt4_44
		{
			get { return MyBitConverter.ToBool(this.Buf, 68, 4); }
			set { if (value == this.Bt4_44) { return; }; MyBitConverter.IntoBytes(value ? 1 : 0, this.Buf, 68, 4, 1); this.WriteData(); this.OnPropertyChanged("Bt4_44"); }
		}
		public bool Bt5_44
		{
			get { return MyBitConverter.ToBool(this.Buf, 68, 5); }
			set { if (value == this.Bt5_44) { return; }; MyBitConverter.IntoBytes(value ? 1 : 0, this.Buf, 68, 5, 1); this.WriteData(); this.OnPropertyChanged("Bt5_44"); }
		}
		public bool Bt6_44
		{
			get { return MyBitConverter.ToBool(this.Buf, 68, 6); }
			set { if (value == this.Bt6_44) { return; }; MyBitConverter.IntoBytes(value ? 1 : 0, this.Buf, 68, 6, 1); this.WriteData(); this.OnPropertyChanged("Bt6_44"); }
		}
		public bool Bt7_44
		{
			get { return MyBitConverter.ToBool(this.Buf, 68, 7); }
			set { if (value == this.Bt7_44) { return; }; MyBitConverter.IntoBytes(value ? 1 : 0, this.Buf, 68, 7, 1); this.WriteData(); this.OnPropertyChanged("Bt7_44"); }
		}
		/// <summary>
		/// Bytes 69 to 71 are exposed only as raw read-only values.
		/// </summary>
		public byte B1_45 => this.Buf[69];
		public byte B1_46 => this.Buf[70];
		public byte B1_47 => this.Buf[71];

		#endregion


		#region 表示用プロパティ

		public string AddressHex => this.Address.ToString("X8");

		public string ListName
		{
			get
			{
				// Joins the Toukyuu name, the KAHOU_SYURUI_NAME entry and the item name with a
				// colon. KahouTable matches against this exact string, and assignments to it are
				// ignored.
				return Reference.KahouToukyuuNameTbl[this.ToukyuuID] + Reference.KAHOU_SYURUI_NAME[this.SyuruiID] + ":" + this.Name;
			}
			set { }
		}

		public string HoyuuSeiryokuName
		{
			get
			{
				// When SeiryokuTbl is not loaded, the raw pointer is shown as eight hex digits.
				if (Reference.SeiryokuTbl != null)
				{
					return Reference.SeiryokuTbl.GetNameByAddress(this.PtrHoyuuSeiryoku);
				}
				return this.PtrHoyuuSeiryoku.ToString("X8");
			}
			set
			{
				if (value == this.HoyuuSeiryokuName) { return; }
				if (Reference.SeiryokuTbl != null)
				{
					// The name is converted back to an address and assigned through
					// PtrHoyuuSeiryoku, so all of that setter's ownership bookkeeping runs.
					this.PtrHoyuuSeiryoku = Reference.SeiryokuTbl.GetAddressByName(value);
				}
				this.OnPropertyChanged("HoyuuSeiryokuName");
			}
		}

		public string HoyuuBusyouName
		{
			get
			{
				if (Reference.BusyouTbl != null)
				{
					return Reference.BusyouTbl.GetNameByAddress(this.PtrHoyuuBusyou);
				}
				return this.PtrHoyuuBusyou.ToString("X8");
			}
			// Follows the same path through PtrHoyuuBusyou and its back-pointer updates.
			set { if (value == this.HoyuuBusyouName) { return; }; this.PtrHoyuuBusyou = Reference.BusyouTbl.GetAddressByName(value); }
		}

		public string SanchiName
		{
			get { return Reference.KahouSanchiNameTbl[this.SanchiID]; }
			// Each name table converts in both directions; setting a name stores whatever ID
			// GetIDByName returns for it.
			set { if (value == this.SanchiName) { return; }; this.SanchiID = Reference.KahouSanchiNameTbl.GetIDByName(value); }
		}

		public string ToukyuuName
		{
			get { return Reference.KahouToukyuuNameTbl[this.ToukyuuID]; }
			set { if (value == this.ToukyuuName) { return; }; this.ToukyuuID = Reference.KahouToukyuuNameTbl.GetIDByName(value); }
		}
		public string SyuruiName
		{
			get { return Reference.KahouSyuruiNameTbl[this.SyuruiID]; }
			set { if (value == this.SyuruiName) { return; }; this.SyuruiID = Reference.KahouSyuruiNameTbl.GetIDByName(value); }
		}
		#endregion


		#region コンストラクタ

		/// <summary>
		/// 家宝データをプロセスメモリから読み込む
		/// </summary>
		/// <param name="address">プロセスメモリアドレス</param>
		/// <param name="id">データID</param>
		public Kahou(int address, int id)
		{
			this.ID = id;
			this.Address = address;
			this.SetData();
		}

		private void SetData()
		{
			// The record is read only once, so changes the game makes later are seen only by a
			// newly built Kahou.
			this.Buf = Debug.ReadProcessMemory(Process.Handle, this.Address, KahouTable.Size);
		}
		#endregion


		public void WriteData()
		{
			// When the process cannot be opened, the edit stays in Buf only and nothing is
			// written.
			if (Process.Open() == IntPtr.Zero) { return; }
			Debug.WriteProcessMemory(Process.Handle, this.Address, this.Buf);
		}


		#region イベント
		/// <summary>
		/// Does nothing; KahouTable subscribes it to every record.
		/// </summary>
		public static void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
		}


		public event PropertyChangedEventHandler PropertyChanged;


		protected virtual void OnPropertyChanged(string propertyName)
		{
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion


		/// <summary>
		/// The column order must match ToString so the exported header lines up with the rows.
		/// </summary>
		public static string GetTitle()
		{
			string str = string.Empty;
			char tab = '\t';
			str += "ID" + tab;
			str += "アドレス" + tab;
			str += "MAGIC" + tab;
			str += "名" + tab;
			str += "読み" + tab;
			str += "勢力" + tab;
			str += "武将" + tab;
			str += "詳細分類" + tab;
			str += "等級" + tab;
			str += "種類" + tab;
			str += "b0_44" + tab;
			str += "b1_44" + tab;
			str += "産地" + tab;
			str += "b4_44" + tab;
			str += "b5_44" + tab;
			str += "b6_44" + tab;
			str += "b7_44" + tab;
			str += "45" + tab;
			str += "46" + tab;
			str += "47" + tab;
			str += "リスト用" + tab;
			str = str.Remove(str.Length - 1);
			return str;
		}

		public override string ToString()
		{
			string str = string.Empty;
			string tab = "\t";
			str += this.ID.ToString() + tab;
			str += this.AddressHex + tab;
			str += this.Magic + tab;
			str += this.Name + tab;
			str += this.Yomi + tab;
			str += this.HoyuuSeiryokuName + tab;
			str += this.HoyuuBusyouName + tab;
			str += this.SyuruiSyousaiID.ToString() + tab;
			str += this.ToukyuuName + tab;
			str += this.SyuruiName + tab;
			// False flags and zero bytes become empty cells rather than "0", so the columns still
			// line up.
			str += this.Bt0_44 ? "1" + tab : tab;
			str += this.Bt1_44 ? "1" + tab : tab;
			str += this.SanchiName + tab;
			str += this.Bt4_44 ? "1" + tab : tab;
			str += this.Bt5_44 ? "1" + tab : tab;
			str += this.Bt6_44 ? "1" + tab : tab;
			str += this.Bt7_44 ? "1" + tab : tab;
			str += this.B1_45 != 0 ? this.B1_45.ToString() + tab : tab;
			str += this.B1_46 != 0 ? this.B1_46.ToString() + tab : tab;
			str += this.B1_47 != 0 ? this.B1_47.ToString() + tab : tab;
			str += this.ListName + tab;
			// Removes the tab added after the last column.
			str = str.Remove(str.Length - 1);
			return str;
		}

		public string BufToString(int type)
		{
			string str = string.Empty;
			char tab = '\t';
			str += this.ID.ToString() + tab;
			str += $"{this.Address:X8}" + tab;
			foreach (byte b in this.Buf)
			{
				// Type 1 writes each byte as two hex digits and any other type writes it in
				// decimal, so byte 10 becomes "0A" or "10".
				if (type == 1) { str += $"{b:X2}" + tab; }
				else { str += b.ToString() + tab; }
			}
			str = str.Remove(str.Length - 1);
			return str;
		}
	}
}
