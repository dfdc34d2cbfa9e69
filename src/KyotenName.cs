/*
 * Mirrors one base-name record held in another process's memory. The constructor reads the record
 * into Buf, the Name and Yomi getters decode slices of that buffer, and their setters patch the
 * buffer and push the whole record back through WriteData. Buf is laid out as a 4-byte magic at
 * offset 0, a 13-byte name field at offset 4 and a 31-byte reading field at offset 17. ToString,
 * GetTitle and BufToString build tab-separated rows whose columns line up for text export.
 */
namespace N14PK
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using Tool;

    public class KyotenName : INotifyPropertyChanged
    {
        /// <summary>
        /// Raw copy of the record, KyotenNameTable.Size bytes long after construction; every
        /// property reads from it and WriteData sends it back whole.
        /// </summary>
        public byte[] Buf { get; set; }
        public int ID { get; private set; }
        public int Address { get; private set; }

        public int MagicInt // magic
        {
            get { return BitConverter.ToInt32(Buf, 0); }
        }

        /// <summary>
        /// The bytes are shown in hex joined by hyphens, so bytes 1, 2, 3, 4 give "01-02-03-04".
        /// </summary>
        public string Magic // magic
        {
            get { return BitConverter.ToString(Buf, 0, 4); }
        }

        public string Name
        {
            get
            {
                return Tool.Text.BytesToString(Buf, 4, 13);
            }
            set
            {
                // An unchanged value causes no memory write and no notification.
                if (Name == value) return;

                // Null or empty input leaves the buffer untouched but still raises the event, so a
                // bound view can reload the current name.
                if (string.IsNullOrEmpty(value))
                {
                    OnPropertyChanged("Name");
                    return;
                }

                // The encoded bytes are copied in from offset 4. The full record is then written
                // to the process before listeners are told of the change.
                byte[] s = Tool.Text.StringToBytes(value, 13);
                s.CopyTo(this.Buf, 4);
                WriteData();
                OnPropertyChanged("Name");
            }
        }

        public string Yomi
        {
            get
            {
                return Tool.Text.BytesToString(Buf, 17, 31);
            }
            set
            {
                if (Yomi == value) return;

                // Same rules as Name: empty input only re-notifies, and any other value overwrites
                // the field at offset 17 and is written back.
                if (string.IsNullOrEmpty(value))
                {
                    OnPropertyChanged("Yomi");
                    return;
                }

                byte[] s = Tool.Text.StringToBytes(value, 31);
                s.CopyTo(this.Buf, 17);
                WriteData();
                OnPropertyChanged("Yomi");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string AddressHex
        {
            get
            {
                return Address.ToString("X8");
            }
        }

        public KyotenName(int address, int id)
        {
            ID = id;
            Address = address;
            SetData();
        }

        private void SetData()
        {
            Buf = Tool.Debug.ReadProcessMemory(Process.Handle, Address, KyotenNameTable.Size);
        }

        public void WriteData()
        {
            // When the process cannot be opened, the change stays only in Buf.
            if (Process.Open() == IntPtr.Zero)
            {
                return;
            }

            Tool.Debug.WriteProcessMemory(Process.Handle, Address, Buf);
        }

        public static string GetTitle()
        {
            string s = string.Empty;
            char d = '\t';

            s += "ID" + d;
            s += "アドレス" + d;
            s += "MAGIC" + d;

            s += "名" + d;
            s += "読み" + d;

            // Drops the trailing tab. ToString and BufToString do the same, so no row ends in an
            // empty column.
            s = s.Remove(s.Length - 1);
            return s;
        }

        public override string ToString()
        {
            string s = string.Empty;
            string d = "\t";

            s += ID.ToString() + d;
            s += string.Format("{0:X8}", Address) + d;
            s += Magic + d;

            s += Name + d;
            s += Yomi + d;

            s = s.Remove(s.Length - 1);
            return s;
        }

        public string BufToString(int type)
        {
            string s = string.Empty;
            char d = '\t';

            s += ID.ToString() + d;
            s += string.Format("{0:X8}", Address) + d;

            foreach (byte b in Buf)
            {
                // Type 1 gives two-digit hex for each byte and any other value gives decimal, so
                // byte 255 becomes "FF" or "255".
                if (type == 1)
                {
                    s += string.Format("{0:X2}", b) + d;
                }
                else
                {
                    s += b.ToString() + d;
                }
            }

            s = s.Remove(s.Length - 1);
            return s;
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;   // Save to local temp to make it thread-safe
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

        public static void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {

        }
    }
}
