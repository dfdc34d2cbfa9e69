/*
 * Wraps one name-change record read from game memory at a given address, exposing its fields as
 * read-only properties decoded at fixed offsets. Nothing here changes the buffer or writes it
 * back. For export, ToString resolves the stored addresses into names through Reference.BusyouTbl
 * and Reference.KaimeiTbl, so those tables must be loaded before a dump, and GetTitle supplies
 * matching headers. BufToString gives a raw per-byte row instead.
 */
using System;
using System.Collections.Generic;
using Tool;

namespace N14PK
{
    public class Kaimei
    {
        #region プロパティ

        /// <summary>
        /// Public and settable, unlike the road record's buffer, but nothing in this class writes
        /// it back to the game.
        /// </summary>
        public Byte[] Buf { get; set; }
        public Int32 ID { get; private set; }
        public Int32 Address { get; private set; }//アドレス
        public Int32 MagicInt { get { return BitConverter.ToInt32(Buf, 0); } }
        public String Magic { get { return BitConverter.ToString(Buf, 0x00, 4); } }
        /// <summary>
        /// Sei, Mei, SeiYomi and MeiYomi are fixed-width text fields laid end to end: 11 bytes from
        /// 0x04 end at 0x0F, 11 from 0x0F end at 0x1A, 19 from 0x1A end at 0x2D, and 19 from 0x2D
        /// end at 0x40, where Nen begins.
        /// </summary>
        public String Sei { get { return Text.BytesToString(Buf, 0x04, 11); } }
        public String Mei { get { return Text.BytesToString(Buf, 0x0F, 11); } }
        public String SeiYomi { get { return Text.BytesToString(Buf, 0x1A, 19); } }
        public String MeiYomi { get { return Text.BytesToString(Buf, 0x2D, 19); } }
        public Int32 Nen { get { return BitConverter.ToInt32(Buf, 0x40); } }
        public Int32 Ptr_44 { get { return BitConverter.ToInt32(Buf, 0x44); } }
        /// <summary>
        /// BusyouAddress and YoufuAddress hold addresses that ToString turns into names through
        /// BusyouTbl.
        /// </summary>
        public Int32 BusyouAddress { get { return BitConverter.ToInt32(Buf, 0x48); } }
        public Int32 YoufuAddress { get { return BitConverter.ToInt32(Buf, 0x4C); } }
        /// <summary>
        /// ToString treats Ptr_50 and Ptr_54 as addresses of other records in Reference.KaimeiTbl.
        /// </summary>
        public Int32 Ptr_50 { get { return BitConverter.ToInt32(Buf, 0x50); } }
        public Int32 Ptr_54 { get { return BitConverter.ToInt32(Buf, 0x54); } }
        public Int32 Int_58 { get { return BitConverter.ToInt32(Buf, 0x58); } }
        public Int32 Int_5C { get { return BitConverter.ToInt32(Buf, 0x5C); } }
        public Int32 Int_60 { get { return BitConverter.ToInt32(Buf, 0x60); } }

        #endregion

        #region コンストラクタ
        public Kaimei(Int32 address, Int32 id)
        {
            ID = id;
            Address = address;
            SetData();
        }
        #endregion

        #region データのセット
        /// <summary>
        /// メモリからデータを読み込み
        /// </summary>
        void SetData()
        {
            // Memory is read once at construction; later property reads use only Buf.
            Buf = Debug.ReadProcessMemory(Process.Handle, Address, KaimeiTable.Size);
        }
        #endregion

        #region ToString
        /// <summary>
        /// ファイルに書き込む際に、列のタイトルを設定するメソッド
        /// </summary>
        /// <returns></returns>
        public static String GetTitle()
        {
            // Twenty headers, one per cell that ToString writes and in the same order, so a new
            // field must be added to both.
            String str = String.Empty;
            Char b = '\t';
            str += "ID" + b;//ID
            str += "アドレス" + b;//アドレス
            str += "MAGIC" + b;//MAGIC
            str += "姓" + b;
            str += "名" + b;
            str += "姓読み" + b;
            str += "名読み" + b;
            str += "年" + b;
            str += "Ptr_44" + b;
            str += "武将" + b;
            str += "養父" + b;
            str += "Ptr_50" + b;
            str += "Ptr_54" + b;
            str += "Int_58" + b;
            str += "Int_5C" + b;
            str += "Int_60" + b;
            str += "64h" + b;
            str += "65h" + b;
            str += "66h" + b;
            str += "67h" + b;
            //末尾のタブを削除
            str = str.Remove(str.Length - 1);
            return str;
        }

        /// <summary>
        /// ファイルに書き込む際の文字列表記
        /// </summary>
        /// <returns></returns>
        public override String ToString()
        {
            String str = String.Empty;
            String b = "\t";
            str += ID.ToString() + b;
            str += String.Format("{0:X8}", Address) + b;
            str += Magic + b;
            str += Sei + b;
            str += Mei + b;
            str += SeiYomi + b;
            str += MeiYomi + b;
            // Zero numbers and pointers give empty cells, so only fields that are set show a
            // value.
            str += Nen != 0 ? Nen.ToString() + b : b;
            str += Ptr_44 != 0 ? Ptr_44.ToString("X8") + b : b;
            // The next two cells depend on Reference.BusyouTbl and the two after them on
            // Reference.KaimeiTbl.
            str += Reference.BusyouTbl.GetNameByAddress(BusyouAddress) + b;
            str += Reference.BusyouTbl.GetNameByAddress(YoufuAddress) + b;
            // A non-zero pointer prints the referenced record's Sei and Mei joined with no
            // separator.
            str += Ptr_50 != 0 ? Reference.KaimeiTbl[Ptr_50].Sei + Reference.KaimeiTbl[Ptr_50].Mei + b : b;
            str += Ptr_54 != 0 ? Reference.KaimeiTbl[Ptr_54].Sei + Reference.KaimeiTbl[Ptr_54].Mei + b : b;
            str += Int_58 != 0 ? Int_58.ToString() + b : b;
            str += Int_5C != 0 ? Int_5C.ToString() + b : b;
            str += Int_60 != 0 ? Int_60.ToString() + b : b;
            // The last four bytes are always printed as two-digit hex, zero or not, so Buf must be
            // at least 0x68 bytes long.
            str += Buf[0x64].ToString("X2") + b;
            str += Buf[0x65].ToString("X2") + b;
            str += Buf[0x66].ToString("X2") + b;
            str += Buf[0x67].ToString("X2") + b;
            //末尾のタブを削除
            str = str.Remove(str.Length - 1);
            return str;
        }
        /// <summary>
        /// デバッグ用 Bufの値が何を指しているのか調べるためのもの
        /// type 0:10進数 1:16進数
        /// </summary>
        /// <returns></returns>
        public String BufToString(Int32 type)
        {
            String str = String.Empty;
            Char b = '\t';
            str += ID.ToString() + b;
            str += String.Format("{0:X8}", Address) + b;
            // Every byte from offset 0 is written; type 1 gives hex and any other value decimal.
            foreach (Byte buf in Buf)
            {
                if (type == 1)
                    str += String.Format("{0:X2}", buf) + b;
                else
                    str += buf.ToString() + b;
            }
            str = str.Remove(str.Length - 1);
            return str;
        }
        #endregion
    }
}
