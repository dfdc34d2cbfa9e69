/*
 * Reads one 16-byte entry of the game's index address table, located at
 * Reference.PtrIndexAddressTableBegin plus 16 times the ID. The first two words bound an array of
 * 4-byte pointers to data records. From them SetData derives the record count, the size of one
 * record, and the addresses of the first and last records, which other tables then use. GetTitle,
 * ToString and BufToString format the entry as tab-separated text.
 */
using System;
using System.Collections.Generic;

using Tool;


namespace N14PK
{
    /// <summary>
    /// IndexAddress.
    /// </summary>
    public class IndexAddress
    {
        /// <summary>
        /// One entry is four Int32 words.
        /// </summary>
        public static readonly int Size = 0x00000010;


        public byte[] Buf { get; set; }
        
        public int ID { get; private set; }

        public int Address { get; private set; }

        public int PtrBegin { get { return BitConverter.ToInt32(Buf, 0x00); } }

        public int PtrEnd { get { return BitConverter.ToInt32(Buf, 0x04); } }

        public int Ptr08 { get { return BitConverter.ToInt32(Buf, 0x08); } }

        public int Ptr0C { get { return BitConverter.ToInt32(Buf, 0x0C); } }

        public int Count { get; private set; }

        public int DataSize { get; private set; }

        public int PtrFirstData { get; private set; }

        public int PtrLastData { get; private set; }


        public IndexAddress(int id)
        {
            this.ID = id;
            // For example, ID 7 is read from the table start + 0x70.
            this.Address = Reference.PtrIndexAddressTableBegin + IndexAddress.Size * id;
            this.Buf = Debug.ReadProcessMemory(Process.Handle, Address, IndexAddress.Size, false);

            this.SetData();
        }


        private void SetData()
        {
            // An entry whose first pointer is 0 keeps Count, DataSize, PtrFirstData and
            // PtrLastData at 0.
            if (this.PtrBegin != 0)
            {
                // Each slot of the pointer array is 4 bytes; for example PtrBegin 0x1000 and
                // PtrEnd 0x1010 give 4 records.
                this.Count = (this.PtrEnd - this.PtrBegin) / 4;

                var buf = Debug.ReadProcessMemory(Process.Handle, this.PtrBegin, 8, false);
                this.PtrFirstData = BitConverter.ToInt32(buf, 0x0);
                // The record size is taken as the gap between the first two record pointers, for
                // example 0x5000 and 0x5040 give 0x40. This treats all records as contiguous and
                // of equal size.
                this.DataSize = BitConverter.ToInt32(buf, 0x4) - BitConverter.ToInt32(buf, 0x0);

                // The last pointer sits in the final 4-byte slot, just before PtrEnd.
                buf = Debug.ReadProcessMemory(Process.Handle, this.PtrEnd - 4, 4, false);
                this.PtrLastData = BitConverter.ToInt32(buf, 0x0);
            }
        }


        public static string GetTitle()
        {
            string title = string.Empty;
            char separator = '\t';

            title += "ID" + separator;

            title += "アドレス" + separator;

            title += "IDX開始" + separator;

            title += "IDX終了" + separator;

            title += "Ptr08" + separator;

            title += "Ptr0C" + separator;

            title += "データ数" + separator;

            title += "データサイズ" + separator;

            title += "Ptr先頭データ" + separator;

            title += "Ptr末尾データ" + separator;

            title += "Ptr先頭データ10進" + separator;

            title = title.Remove(title.Length - 1);


            return title;
        }


        public override string ToString()
        {
            string text = string.Empty;
            char separator = '\t';

            text += this.ID.ToString() + separator;

            text += string.Format("{0:X8}", this.Address) + separator;

            text += string.Format("{0:X8}", this.PtrBegin) + separator;

            text += string.Format("{0:X8}", this.PtrEnd) + separator;

            text += string.Format("{0:X8}", this.Ptr08) + separator;

            text += string.Format("{0:X8}", this.Ptr0C) + separator;

            text += this.Count.ToString() + separator;
            text += this.DataSize.ToString() + separator;
            text += this.PtrFirstData.ToString("X8") + separator;
            text += this.PtrLastData.ToString("X8") + separator;
            // The first data address is repeated in decimal.
            text += this.PtrFirstData.ToString() + separator;

            text = text.Remove(text.Length - 1);


            return text;
        }


        public  string BufToString()
        {
            string text = string.Empty;
            char separator = '\t';

            text += this.ID.ToString() + separator;

            text += this.Address.ToString("X2") + separator;

            foreach (var x in this.Buf)
            {
                text += x.ToString("X2") + separator;
            }

            text = text.Remove(text.Length - 1);


            return text;
        }
    }
}
