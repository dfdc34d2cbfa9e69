/*
 * Wraps one policy record that lives in the game's memory, keeping a local copy of its bytes in
 * Buf. The constructor copies HoushinTable.Size bytes from the record's address, and every
 * property getter reads straight out of that copy. Every setter first changes Buf, then pushes the
 * whole buffer back to the same address with WriteData, then raises PropertyChanged, so a bound
 * view shows the value that was just written. GetTitle and ToString produce a matching
 * tab-separated header and row, while BufToString dumps the raw bytes instead.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using Tool;


namespace N14PK
{
    public class Houshin : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        public static void OnPropertyChanged(object sender, PropertyChangedEventArgs e) { }

        /// <summary>
        /// The delegate is copied to a local so the null check and the call use the same set of
        /// subscribers; with no subscribers nothing is raised.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }


        /// <summary>
        /// Holds the record's bytes. The fixed offsets below reach 0x1F, so HoushinTable.Size must
        /// be at least 0x20. Assigning a new array does not touch the game until WriteData runs.
        /// </summary>
        public byte[] Buf { get; set; }

        /// <summary>
        /// The record's position in the table: HoushinTable passes the loop index i, from 0 to
        /// Count - 1.
        /// </summary>
        public int ID { get; private set; }

        /// <summary>
        /// Absolute address of the record inside the game process, used for both reading and
        /// writing.
        /// </summary>
        public int Address { get; private set; }

        /// <summary>
        /// Both read the first four bytes: MagicInt as an Int32 and Magic as hyphen-separated hex
        /// pairs such as "0A-00-1F-00".
        /// </summary>
        public int MagicInt { get { return BitConverter.ToInt32(Buf, 0); } }
        public string Magic { get { return BitConverter.ToString(Buf, 0, 4); } }
        /// <summary>
        /// The name takes the 13 bytes at offsets 4 through 0x10, ending just before the first byte
        /// field at 0x11.
        /// </summary>
        public string Name
        {
            get { return Text.BytesToString(Buf, 4, 13); }
            set
            {
                if (value == Name) { return; }
                // An empty value is refused, but the change is still raised so a bound edit box
                // reloads and shows the stored name again.
                if (String.IsNullOrEmpty(value)) { OnPropertyChanged("Name"); return; }

                // The value is converted to a 13-byte field and copied over offsets 4 to 0x10,
                // then the whole record is written back.
                byte[] buf = Text.StringToBytes(value, 13);
                buf.CopyTo(Buf, 4);
                WriteData();
                OnPropertyChanged("Name");
            }
        }
        /// <summary>
        /// Each of these fifteen properties maps one byte at offsets 0x11 to 0x1F. Setting the
        /// value it already holds returns early, so no memory write and no change notification
        /// happen.
        /// </summary>
        public byte B1_11 { get { return Buf[0x11]; } set { if (value == B1_11) { return; } Buf[0x11] = value; this.WriteData(); OnPropertyChanged("B1_11"); } }
        public byte B1_12 { get { return Buf[0x12]; } set { if (value == B1_12) { return; } Buf[0x12] = value; this.WriteData(); OnPropertyChanged("B1_12"); } }
        public byte B1_13 { get { return Buf[0x13]; } set { if (value == B1_13) { return; } Buf[0x13] = value; this.WriteData(); OnPropertyChanged("B1_13"); } }
        public byte B1_14 { get { return Buf[0x14]; } set { if (value == B1_14) { return; } Buf[0x14] = value; this.WriteData(); OnPropertyChanged("B1_14"); } }
        public byte B1_15 { get { return Buf[0x15]; } set { if (value == B1_15) { return; } Buf[0x15] = value; this.WriteData(); OnPropertyChanged("B1_15"); } }
        public byte B1_16 { get { return Buf[0x16]; } set { if (value == B1_16) { return; } Buf[0x16] = value; this.WriteData(); OnPropertyChanged("B1_16"); } }
        public byte B1_17 { get { return Buf[0x17]; } set { if (value == B1_17) { return; } Buf[0x17] = value; this.WriteData(); OnPropertyChanged("B1_17"); } }
        public byte B1_18 { get { return Buf[0x18]; } set { if (value == B1_18) { return; } Buf[0x18] = value; this.WriteData(); OnPropertyChanged("B1_18"); } }
        public byte B1_19 { get { return Buf[0x19]; } set { if (value == B1_19) { return; } Buf[0x19] = value; this.WriteData(); OnPropertyChanged("B1_19"); } }
        public byte B1_1A { get { return Buf[0x1A]; } set { if (value == B1_1A) { return; } Buf[0x1A] = value; this.WriteData(); OnPropertyChanged("B1_1A"); } }
        public byte B1_1B { get { return Buf[0x1B]; } set { if (value == B1_1B) { return; } Buf[0x1B] = value; this.WriteData(); OnPropertyChanged("B1_1B"); } }
        public byte B1_1C { get { return Buf[0x1C]; } set { if (value == B1_1C) { return; } Buf[0x1C] = value; this.WriteData(); OnPropertyChanged("B1_1C"); } }
        public byte B1_1D { get { return Buf[0x1D]; } set { if (value == B1_1D) { return; } Buf[0x1D] = value; this.WriteData(); OnPropertyChanged("B1_1D"); } }
        public byte B1_1E { get { return Buf[0x1E]; } set { if (value == B1_1E) { return; } Buf[0x1E] = value; this.WriteData(); OnPropertyChanged("B1_1E"); } }
        public byte B1_1F { get { return Buf[0x1F]; } set { if (value == B1_1F) { return; } Buf[0x1F] = value; this.WriteData(); OnPropertyChanged("B1_1F"); } }


        /// <summary>
        /// Address as eight upper-case hex digits, for example 0x0012AB40 gives "0012AB40".
        /// </summary>
        public string AddressHex { get { return this.Address.ToString("X8"); } }


        /// <summary>
        /// The bytes are read immediately, so the process handle and the 方針 index entry must
        /// already be loaded before any record is built.
        /// </summary>
        public Houshin(int address, int id)
        {
            this.ID = id;
            this.Address = address;

            this.SetData();
        }


        private void SetData()
        {
            // The read uses Process.Handle directly, with no Process.Open check.
            this.Buf = Debug.ReadProcessMemory(Process.Handle, this.Address, HoushinTable.Size);
        }


        public void WriteData()
        {
            // When Process.Open returns IntPtr.Zero the write is skipped silently, so an edit then
            // exists only in Buf.
            if (Process.Open() == IntPtr.Zero) { return; }

            Debug.WriteProcessMemory(Process.Handle, this.Address, this.Buf);
        }


        /// <summary>
        /// The column order here must match ToString, so that exported rows line up under these
        /// headings.
        /// </summary>
        public static string GetTitle()
        {
            string title = string.Empty;
            char separator = '\t';

            title += "ID" + separator;

            title += "アドレス" + separator;

            title += "MAGIC" + separator;

            title += "名称" + separator;

            title += "11" + separator;

            title += "12" + separator;

            title += "13" + separator;

            title += "14" + separator;

            title += "15" + separator;

            title += "16" + separator;

            title += "17" + separator;

            title += "18" + separator;

            title += "19" + separator;

            title += "1A" + separator;

            title += "1B" + separator;

            title += "1C" + separator;

            title += "1D" + separator;

            title += "1E" + separator;

            title += "1F" + separator;

            // Every heading is followed by a tab, so the last character is dropped to leave no
            // empty trailing column.
            title = title.Remove(title.Length - 1);


            return title;
        }


        public override string ToString()
        {
            string text = string.Empty;
            string separator = "\t";

            text += this.ID.ToString() + separator;

            text += this.Address.ToString("X8") + separator;

            text += this.Magic + separator;

            text += this.Name + separator;

            // A zero byte becomes an empty cell rather than "00"; for example 0x0A is written as
            // "0A" and 0 as a blank field.
            text += (this.B1_11 != 0) ? this.B1_11.ToString("X2") + separator : separator;

            text += (this.B1_12 != 0) ? this.B1_12.ToString("X2") + separator : separator;

            text += (this.B1_13 != 0) ? this.B1_13.ToString("X2") + separator : separator;

            text += (this.B1_14 != 0) ? this.B1_14.ToString("X2") + separator : separator;

            text += (this.B1_15 != 0) ? this.B1_15.ToString("X2") + separator : separator;

            text += (this.B1_16 != 0) ? this.B1_16.ToString("X2") + separator : separator;

            text += (this.B1_17 != 0) ? this.B1_17.ToString("X2") + separator : separator;

            text += (this.B1_18 != 0) ? this.B1_18.ToString("X2") + separator : separator;

            text += (this.B1_19 != 0) ? this.B1_19.ToString("X2") + separator : separator;

            text += (this.B1_1A != 0) ? this.B1_1A.ToString("X2") + separator : separator;

            text += (this.B1_1B != 0) ? this.B1_1B.ToString("X2") + separator : separator;

            text += (this.B1_1C != 0) ? this.B1_1C.ToString("X2") + separator : separator;

            text += (this.B1_1D != 0) ? this.B1_1D.ToString("X2") + separator : separator;

            text += (this.B1_1E != 0) ? this.B1_1E.ToString("X2") + separator : separator;

            text += (this.B1_1F != 0) ? this.B1_1F.ToString("X2") + separator : separator;

            text = text.Remove(text.Length - 1);


            return text;
        }


        /// <summary>
        /// A type of 1 writes every byte as two hex digits, and any other value writes it in
        /// decimal; for example 255 becomes "FF" or "255". The magic and name bytes appear raw.
        /// </summary>
        public string BufToString(int type)
        {
            string text = string.Empty;
            string separator = "\t";

            text += this.ID.ToString() + separator;

            text += string.Format("{0:X8}", this.Address) + separator;

            foreach (var x in this.Buf)
            {
                if (type == 1)
                {
                    text += string.Format("{0:X2}", x) + separator;
                }
                else
                {
                    text += x.ToString() + separator;
                }
            }
            text = text.Remove(text.Length - 1);


            return text;
        }
    }
}
