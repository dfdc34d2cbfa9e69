/*
 * Loads the troop records from entry 6 of the index address table into an array and answers
 * lookups against it. The slots are read either one after another or with Parallel.For followed
 * by a sort on ID, and the finders scan DataArray linearly by Address.
 */
namespace N14PK
{
	using System;
	using System.Collections.Generic;
	using System.Threading.Tasks;

	public class ButaiTable
	{
		#region static

		public static int IndexTableAddress => Reference.IndexAddressTbl[(int)IndexAddressTable.Index.部隊].PtrBegin;
		public static int Count => Reference.IndexAddressTbl[(int)IndexAddressTable.Index.部隊].Count;
		public static int Size => Reference.IndexAddressTbl[(int)IndexAddressTable.Index.部隊].DataSize;

		#endregion

		#region プロパティ

		public Butai[] DataArray { get; set; }

		#endregion

		#region Finder

		/// <summary>
		/// Returns the record at that address, or null when none has it.
		/// </summary>
		public Butai this[int address]
		{
			get { return Array.Find(DataArray, d => d.Address == address); }
		}

		/// <summary>
		/// 部隊アドレスから部隊名を取得: empty for 0, eight hex digits for an unknown address.
		/// </summary>
		public string GetNameByAddress(int address)
		{
			if (address == 0)
				return string.Empty;

			var data = Array.Find(DataArray, d => d.Address == address);
			if (data != null)
				return data.Name;
			return address.ToString("X8");
		}

		#endregion

		#region コンストラクタ

		public ButaiTable()
		{
			SetData(Reference.IsMultiThread);
		}

		#endregion

		#region データ取得

		private void SetData(bool isMultiThread)
		{
			var list = new List<Butai>();

			if (isMultiThread)
			{
				Parallel.For(0, Count, delegate (int i)
				{
					SetDataArray(ref list, i);
				});

				// 並び替え
				list.Sort(delegate (Butai d1, Butai d2)
				{
					return d1.ID - d2.ID;
				});
			}
			else
			{
				for (int i = 0; i < Count; i++)
				{
					SetDataArray(ref list, i);
				}
			}

			DataArray = list.ToArray();
		}

		private void SetDataArray(ref List<Butai> list, int i)
		{
			var address = Reference.IndexAddressTbl[(int)IndexAddressTable.Index.部隊].PtrFirstData + (Size * i);
			var data = new Butai(address, i);
			data.PropertyChanged += Butai.OnPropertyChanged;
			lock (list)
			{
				list.Add(data);
			}
		}

		#endregion
	}
}
