/*
 * Builds the Data32 records for index-table slot 32, one per entry, and writes them out as
 * Shift_JIS tab-separated text. Records are read in the constructor from contiguous memory that
 * starts at the slot's first-data pointer. After that, DataArray is searched by the address each
 * record was read from.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace N14PK
{
	public class Data32Table
	{
		public static int IndexTableAddress
		{
			get { return Reference.IndexAddressTbl[(int)IndexAddressTable.Index.DATA32].PtrBegin; }
		}

		public static int Count
		{
			get { return Reference.IndexAddressTbl[(int)IndexAddressTable.Index.DATA32].Count; }
		}

		public static int Size
		{
			get { return Reference.IndexAddressTbl[(int)IndexAddressTable.Index.DATA32].DataSize; }
		}

		private Data32[] DataArray { get; set; }

        /// <summary>
        /// The lookup is by memory address, not by index, and returns null when nothing matches.
        /// </summary>
        public Data32 this[int address]{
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
            // A zero address counts as no pointer and returns -1, the same as a failed match.
            if (address == 0)
            {
                return -1;
            }
            Data32 d = Array.Find(DataArray, d2 => d2.Address == address);
            if (d != null)
            {
                return d.ID;
            }
            return -1;
        }

		public Data32Table()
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
				List<Data32> list = new List<Data32>();
				if (isMultiThread)
				{
					Parallel.For(0, Count, delegate(int i)
					{
						this.SetDataArray(ref list, i);
					});
					// The parallel path adds records in thread order, so they are re-sorted by ID;
					// the sequential loop needs no sort.
					list.Sort((Data32 d1, Data32 d2) => d1.ID - d2.ID);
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
		private void SetDataArray(ref List<Data32> list, int i)
		{
			// With Size 0x10, entry 5 is read at PtrFirstData + 0x50, and its index i becomes its
			// ID.
			int address = Reference.IndexAddressTbl[(int)IndexAddressTable.Index.DATA32].PtrFirstData + Data32Table.Size * i;
			Data32 data = new Data32(address, i);
			data.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(Data32.OnPropertyChanged);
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
		/// Only type 0 gets a header row and ToString lines; other types write BufToString(type)
		/// rows with no header. The file is replaced, not appended.
		/// </summary>
		public void WriteDataToText(string fileName, int type)
		{
			System.IO.StreamWriter streamWriter = new System.IO.StreamWriter(fileName, false, System.Text.Encoding.GetEncoding("shift_jis"));
			if (type == 0)
			{
				streamWriter.WriteLine(Data32.GetTitle());
			}
			Data32[] dataArray = this.DataArray;
			for (int i = 0; i < dataArray.Length; i++)
			{
				Data32 data = dataArray[i];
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
