/*
 * Mirrors one region record from the game's memory as a byte buffer read once at construction,
 * and exposes its fields by fixed offset into that buffer. Editable setters patch the buffer,
 * write the whole buffer back to the game process and then raise PropertyChanged, returning early
 * when the value is unchanged.
 *
 * B4_28 to B4_34 sit at the offsets their names give. No file confirms the others; they are chosen
 * to fit before them, with the list pointer, its count and B4_28 spaced as Kuni's lists are: Name
 * 0x04 (0x09 bytes), Yomi 0x0D (0x13 bytes), PtrChihouList 0x20, CntChihouList 0x24.
 */
using System;
using System.ComponentModel;
using static N14PK.N14Tool;

namespace N14PK
{
    // 地方
    public class Chihou : INotifyPropertyChanged
    {
        public byte[] Buf { get; set; }

        public int ID { get; private set; }
        public int Address { get; private set; }

        // 地方名
        public string Name
        {
            get { return Tool.Text.BytesToString(this.Buf, 0x04, 0x09); }
            set
            {
                if (Name == value) return;
                if (string.IsNullOrEmpty(value))
                {
                    OnPropertyChanged("Name");
                    return;
                }
                Tool.Text.StringToBytes(value, 0x09).CopyTo(this.Buf, 0x04);
                WriteData();
                OnPropertyChanged("Name");
            }
        }

        // 地方名ふりがな
        public string Yomi
        {
            get { return Tool.Text.BytesToString(this.Buf, 0x0D, 0x13); }
            set
            {
                if (Yomi == value) return;
                if (string.IsNullOrEmpty(value))
                {
                    OnPropertyChanged("Yomi");
                    return;
                }
                Tool.Text.StringToBytes(value, 0x13).CopyTo(this.Buf, 0x0D);
                WriteData();
                OnPropertyChanged("Yomi");
            }
        }

        // 地方リストポインタ
        public int PtrChihouList { get { return BitConverter.ToInt32(this.Buf, 0x20); } }
        // 地方リスト数
        public int CntChihouList { get { return BitConverter.ToInt32(this.Buf, 0x24); } }

        public int B4_28
        {
            get { return BitConverter.ToInt32(this.Buf, 0x28); }
            set
            {
                if (value == B4_28) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x28);
                WriteData();
                OnPropertyChanged("B4_28");
            }
        }
        public int B4_2C
        {
            get { return BitConverter.ToInt32(this.Buf, 0x2C); }
            set
            {
                if (value == B4_2C) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x2C);
                WriteData();
                OnPropertyChanged("B4_2C");
            }
        }
        public int B4_30
        {
            get { return BitConverter.ToInt32(this.Buf, 0x30); }
            set
            {
                if (value == B4_30) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x30);
                WriteData();
                OnPropertyChanged("B4_30");
            }
        }
        public int B4_34
        {
            get { return BitConverter.ToInt32(this.Buf, 0x34); }
            set
            {
                if (value == B4_34) return;
                BitConverter.GetBytes(value).CopyTo(this.Buf, 0x34);
                WriteData();
                OnPropertyChanged("B4_34");
            }
        }

        // 補助プロパティ
        public string AddressHex { get { return this.Address.ToString("X8"); } }
        public PointerListType2 ChihouList { get { return PointerListType2.Create(PtrChihouList); } }
        public string StrChihouList
        {
            get
            {
                var list = ChihouList;
                return list == null ? string.Empty : list.GetNameListString();
            }
        }

        public Chihou(int address, int id)
        {
            this.ID = id;
            this.Address = address;
            SetData();
        }

        void SetData()
        {
            this.Buf = Tool.Debug.ReadProcessMemory(Process.Handle, this.Address, ChihouTable.Size);
        }

        public void WriteData()
        {
            if (Process.Open() == IntPtr.Zero) return;
            Tool.Debug.WriteProcessMemory(Process.Handle, this.Address, this.Buf);
        }

        // 変更イベント
        public static void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
