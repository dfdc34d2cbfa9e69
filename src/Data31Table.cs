/*
 * Loads every entry of index-table slot 31 as a Data31 record, each taken from consecutive memory
 * after the slot's first-data pointer, and exports them as Shift_JIS tab-separated text. The
 * constructor fills DataArray once, and lookups then search it by game-memory address. Count and
 * Size are read from Reference.IndexAddressTbl on each access.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace N14PK
{
	public class Data31Table
	{
		public static int IndexTableAddress
		{
			get { return Reference.IndexAddressTbl[(int)IndexAddressTable.Index.DATA31].PtrBegin; }
		}

		public static int Count
		{
			get { return Reference.IndexAddressTbl[(int)IndexAddressTable.Index.DATA31].Count; }
		}

		public static int Size
		{
			get { return Reference.IndexAddressTbl[(int)IndexAddressTable.Index.DATA31].DataSize; }
		}

		private Data31[] DataArray { get; set; }

        /// <summary>
        /// The key is a memory address, not a position; the result is null when no record has that
        /// address.
        /// </summary>
        public Data31 this[int address]{
            get
            {
                return Array.Find(DataArray, d => d.Address == address);
            }
            
        }

        public int GetIndexByAddress(int address)
        {
            return Array.FindIndex(DataArray, d => d.Address == address);
        }

        public int GetIDByAddress(int address)
        {
            // Zero is treated as an empty pointer and gives -1, the same result as an address that
            // matches no record.
            if (address == 0)
            {
                return -1;
            }
            Data31 d = Array.Find(DataArray, d2 => d2.Address == address);
            if (d != null)
            {
                return d.ID;
            }
            return -1;
        }

		public Data31Table()
		{
			SetData();
		}
		private void SetData()
		{
			SetData(false);
		}
		private void SetData(bool isMultiThread)
		{
			{
				List<Data31> list = new List<Data31>();
				if (isMultiThread)
				{
					Parallel.For(0, Count, delegate(int i)
					{
						this.SetDataArray(ref list, i);
					});
					// Parallel.For adds records in no fixed order, so they are sorted back by ID;
					// the loop below already adds them in ID order.
					list.Sort((Data31 d1, Data31 d2) => d1.ID - d2.ID);
				}
				else
				{
					for (int i = 0; i < Count; i++)
					{
						this.SetDataArray(ref list, i);
					}
				}
				this.DataArray = list.ToArray();
			}
		}
		private void SetDataArray(ref List<Data31> list, int i)
		{
			// Entries are contiguous: with Size 0x20, entry 3 starts at PtrFirstData + 0x60, and
			// its position becomes its ID.
			int address = Reference.IndexAddressTbl[(int)IndexAddressTable.Index.DATA31].PtrFirstData + Data31Table.Size * i;
			Data31 data = new Data31(address, i);
			data.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(Data31.OnPropertyChanged);
			lock (list)
			{
				list.Add(data);
			}
		}
		public void WriteDataToText(string fileName)
		{
			this.WriteDataToText(fileName, 0);
		}
		/// <summary>
		/// Type 0 writes a header row and then each record's ToString; any other type writes no
		/// header and passes type to BufToString. An existing file is overwritten.
		/// </summary>
		public void WriteDataToText(string fileName, int type)
		{
			System.IO.StreamWriter streamWriter = new System.IO.StreamWriter(fileName, false, System.Text.Encoding.GetEncoding("shift_jis"));
			if (type == 0)
			{
				streamWriter.WriteLine(Data31.GetTitle());
			}
			Data31[] dataArray = this.DataArray;
			for (int i = 0; i < dataArray.Length; i++)
			{
				Data31 data = dataArray[i];
				if (type == 0)
				{
					streamWriter.WriteLine(data.ToString());
				}
				else
				{
					streamWriter.WriteLine(data.BufToString(type));
				}
			}
			streamWriter.Close();
		}
	}
}
