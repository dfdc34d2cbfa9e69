/*
 * Defines the data used by the viewer: a settings record, a short sort history, a radio-button
 * converter and a bindable filter choice. SortHistory keeps entries newest first and caps them at
 * Max, which is 1 by default or 1 to 5 if set through the constructor. EnumBooleanConverter
 * returns true when the bound enum value matches the member named by the converter parameter.
 * Converting back a checked button parses that name into the target enum type; an unchecked one
 * changes nothing. RadioJouken raises PropertyChanged
 * so that a binding through the converter sees changes to RSeiryoku.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Data;
using System.Windows;

namespace N14PK.Browse
{
	public class Settings
	{
		public string Version { get; set; }
		public string MyVersion { get; set; }
		public int PtrTableBeginAddres { get; set; }
		public int Top { get; set; }
		public int Left { get; set; }
		public int Width { get; set; }
		public int Height { get; set; }
		public int[][] ColumnSettingID { get; set; }
		public int[][] ColumnSettingDisplayIndex { get; set; }
		public int[][] ColumnSettingWidth { get; set; }
		public Visibility[][] ColumnSettingVisibility { get; set; }
	}

	/// <summary>
	/// 下敷様ソート用データ
	/// </summary>
	public class SortHistoryData
	{
		public int ColmunID { get; set; }
		public ListSortDirection Direction { get; set; }
	}

	/// <summary>
	/// ソート履歴
	/// </summary>
	public class SortHistory
	{
		/// <summary>
		/// Index 0 is always the most recently saved entry.
		/// </summary>
		List<SortHistoryData> SortHistoryList { get; set; }

		/// <summary>
		/// 記述可能な最大数
		/// </summary>
		public int Max { get; set; }

		/// <summary>
		/// 現在記述数
		/// </summary>
		public int Count
		{
			get { return SortHistoryList.Count; }
		}

		public SortHistory()
		{
			SortHistoryList = new List<SortHistoryData>();
			Max = 1;
		}

		/// <summary>
		/// Values outside 1 to 5 are ignored and Max stays at 1, so SortHistory(7) keeps only one
		/// entry.
		/// </summary>
		public SortHistory(int i)
			: this()
		{
			if (0 < i && i <= 5)
			{
				Max = i;
			}
		}

		/// <summary>
		/// 指定場所データを参照する
		/// </summary>
		/// <param name="i">参照場所0-4</param>
		/// <returns>参照データ</returns>
		public SortHistoryData this[int i]
		{
			// An index out of range returns null instead of throwing, so callers can read
			// positions up to Max - 1 without checking Count first.
			get { return (0 <= i && i < SortHistoryList.Count) ? SortHistoryList[i] : null; }
		}

		/// <summary>
		/// ソート情報を追加する
		/// </summary>
		/// <param name="data">追加するソート情報</param>
		public void Save(SortHistoryData data)
		{
			// 同一列ならばそれを削除してから
			if (SortHistoryList.Count != 0 && SortHistoryList[0].ColmunID == data.ColmunID)
			{
				// Only the newest entry is compared, so an older entry for the same column stays
				// in the list.
				SortHistoryList.RemoveAt(0);
			}

			// 先頭に登録
			SortHistoryList.Insert(0, data);

			// 最大数を超える分は削除
			while (Max < Count)
			{
				// Trims from the tail: with Max 2, saving C onto [A, B] gives [C, A, B] and then
				// [C, A].
				SortHistoryList.RemoveAt(Count - 1);
			}
		}
	}

	/// <summary>
	/// ラジオボタン変換クラス
	/// </summary>
	public class EnumBooleanConverter : IValueConverter
	{
		/// <summary>
		/// ラジオボタンのどれが選択されているかを判定し、True/Falseを返す
		/// </summary>
		public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			string parameterString = parameter as string;

			if (parameterString == null)
			{
				return DependencyProperty.UnsetValue;
			}

			// A value that is not a named member of its enum gives UnsetValue, so no radio button
			// shows as selected.
			if (System.Enum.IsDefined(value.GetType(), value) == false)
			{
				return DependencyProperty.UnsetValue;
			}

			// The parameter must be a member name of value's enum type, because Enum.Parse throws
			// otherwise.
			object parameterValue = System.Enum.Parse(value.GetType(), parameterString);

			return parameterValue.Equals(value);
		}

		// Trueの場合、該当するラジオボタンが選択されたものであるため、設定対象の列挙型の値を返す
		public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			string parameterString = parameter as string;

			if (parameterString == null)
			{
				return DependencyProperty.UnsetValue;
			}

			if (!(value is bool) || (bool)value == false)
			{
				return Binding.DoNothing;
			}

			return System.Enum.Parse(targetType, parameterString);
		}
	}

	/// <summary>
	/// 武将検索用データクラス
	/// </summary>
	public class RadioJouken : INotifyPropertyChanged
	{
		/// <summary>
		/// 勢力情報
		/// </summary>
		public enum RadioSeiryoku
		{
			選 = 0,
			他 = 1,
			無 = 2,
			全 = 3,
		}

		public RadioJouken()
		{
		}

		/// <summary>
		/// 勢力
		/// </summary>
		public RadioSeiryoku _rSeiryoku = RadioSeiryoku.全;
		public RadioSeiryoku RSeiryoku
		{
			get { return _rSeiryoku; }
			set
			{
				// The event is raised only on a real change, so assigning the current value again
				// notifies nobody.
				if (_rSeiryoku != value)
				{
					_rSeiryoku = value;
					this.OnPropertyChanged("RSeiryoku");
				}
			}
		}

		// 通知を受け取るために必要
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// 通知
		/// </summary>
		protected virtual void OnPropertyChanged(string propertyName)
		{
			// The handler is copied to a local first, so a handler removed between the null check
			// and the call cannot cause a null invocation.
			PropertyChangedEventHandler handler = PropertyChanged;

			if (handler != null)
			{
				handler(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
