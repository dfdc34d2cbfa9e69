// Builds a small game image in the stand-in's memory and loads the tables from it as
// Main.SetData does.
using System;
using System.Text;
using Tool;

namespace N14PK.Tests
{
    /// <summary>
    /// Each instance hands out memory upward from 0x00500000 in page-sized steps, while the index
    /// address table stays at the fixed Begin address.
    /// </summary>
    public class GameImage
    {
        public const int Begin = 0x00400000;
        private int next = 0x00500000;

        public GameImage()
        {
            // Reference finds the index address table through this address, so it has to be set
            // before Load builds any table.
            Reference.PtrIndexAddressTableBegin = Begin;
            // Every entry is empty until a table is added.
            Write(Begin, new byte[0x230]);
        }

        /// <summary>
        /// count slots of size bytes at consecutive addresses, listed by a pointer array that entry
        /// index points at. Returns the slots' addresses.
        /// </summary>
        public int[] AddTable(IndexAddressTable.Index index, int size, int count)
        {
            // The pointer array and the records each get their own page-rounded block; for
            // example, size 0x128 with count 2 needs 0x250 bytes and takes one page.
            int array = Alloc(count * 4);
            int first = Alloc(size * count);
            var pointers = new byte[count * 4];
            var addresses = new int[count];
            for (int i = 0; i < count; i++)
            {
                addresses[i] = first + size * i;
                BitConverter.GetBytes(addresses[i]).CopyTo(pointers, i * 4);
            }
            Write(array, pointers);
            // Each entry is 0x10 bytes at Begin + 0x10 * index: its first int is the start of the
            // pointer array and its second is the end, one past the last pointer.
            Write(Begin + 0x10 * (int)index, BitConverter.GetBytes(array));
            Write(Begin + 0x10 * (int)index + 4, BitConverter.GetBytes(array + count * 4));
            return addresses;
        }

        public void SetScenario(string name, byte[] dates)
        {
            // The name goes at offset 4 and the date bytes at 0x1C6 of this block, and the int at
            // Begin + 0x224 points to the block.
            int block = Alloc(0x1D2);
            Write(block + 4, Encoding.GetEncoding("shift_jis").GetBytes(name));
            Write(block + 0x1C6, dates);
            Write(Begin + 0x224, BitConverter.GetBytes(block));
        }

        public int Alloc(int size)
        {
            int address = next;
            // The size is rounded up to a multiple of 0x1000, so Alloc(0x20) advances by 0x1000
            // and Alloc(0x1001) by 0x2000, while Alloc(0) returns the same address as the next
            // call.
            next += (size + 0xFFF) & ~0xFFF;
            return address;
        }

        public static void Write(int address, byte[] data)
        {
            Debug.WriteProcessMemory(IntPtr.Zero, address, data);
        }

        /// <summary>
        /// The fields alternate an int offset and a value. A string becomes Shift_JIS bytes with no
        /// NUL, a short becomes two bytes and a byte becomes one, and any other value must be a
        /// boxed int of four bytes. Bytes not written stay zero, which ends each string.
        /// </summary>
        public static byte[] Record(int size, params object[] fields)
        {
            var buf = new byte[size];
            for (int i = 0; i < fields.Length; i += 2)
            {
                int offset = (int)fields[i];
                object value = fields[i + 1];
                byte[] bytes = value is string ? Encoding.GetEncoding("shift_jis").GetBytes((string)value)
                    : value is short ? BitConverter.GetBytes((short)value)
                    : value is byte ? new[] { (byte)value }
                    : BitConverter.GetBytes((int)value);
                bytes.CopyTo(buf, offset);
            }
            return buf;
        }

        /// <summary>
        /// The tables in Main.SetData's order.
        /// </summary>
        public static void Load()
        {
            // This table comes first because every later table reads its first address, count and
            // size from it.
            Reference.IndexAddressTbl = new IndexAddressTable();
            Reference.KyotenNameTbl = new KyotenNameTable();
            Reference.ShisetsuTbl = new ShisetsuTable();
            Reference.TatemonoTbl = new TatemonoTable();
            Reference.BusyouTbl = new BusyouTable();
            Reference.SeiryokuTbl = new SeiryokuTable();
            Reference.GundanTbl = new GundanTable();
            Reference.KyotenTbl = new KyotenTable();
            Reference.ButaiTbl = new ButaiTable();
            Reference.HoushinTbl = new HoushinTable();
            Reference.KokujinTbl = new KokujinTable();
            Reference.YousyoTbl = new YousyoTable();
            Reference.ChikeiTbl = new ChikeiTable();
            Reference.KahouTbl = new KahouTable();
            Reference.KuniTbl = new KuniTable();
            Reference.ChihouTbl = new ChihouTable();
            Reference.KaidouTbl = new KaidouTable();
            Reference.KaimeiTbl = new KaimeiTable();
            Reference.TokuseiTbl = new TokuseiTable();
            Reference.SeichouTypeTbl = new SeichouTypeTable();
            Reference.SenpouTbl = new SenpouTable();
            Reference.KoukaTbl = new KoukaTable();
            Reference.GunryakuTbl = new GunryakuTable();
            Reference.SeisakuTbl = new SeisakuTable();
            Reference.JoukakuTbl = new JoukakuTable();
            Reference.KukakuTbl = new KukakuTable();
            Reference.ParamTbl = new ParamTable();
        }
    }
}
