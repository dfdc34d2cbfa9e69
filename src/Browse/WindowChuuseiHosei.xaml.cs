/*
 * Fills a fixed grid of name and value label pairs from BusyouData when the window loads, then
 * writes a one-line summary to the status bar. BusyouData must be set before the window is shown,
 * because Window_Loaded reads it without a null check.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace N14PK.Browse
{
	/// <summary>
	/// WindowChuuseiHosei.xaml の相互作用ロジック
	/// </summary>
	public partial class WindowChuuseiHosei : Window
	{
		/// <summary>
		/// 忠誠補正のLabel(名称)を配列で保持
		/// </summary>
		public Label[] LabelChuuseiHoseiNameArray { get; private set; }

		/// <summary>
		/// 忠誠補正のLabel(補正値)を配列で保持
		/// </summary>
		public Label[] LabelChuuseiHoseiValueArray { get; private set; }

		public Busyou BusyouData { get; set; }

		public WindowChuuseiHosei()
		{
			InitializeComponent();
		}

		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			// 忠誠補正
			LabelChuuseiHoseiNameArray = (Label[])Tool.Control.GetControlArrayByName(this, "LabelChuuseiHoseiName");
			LabelChuuseiHoseiValueArray = (Label[])Tool.Control.GetControlArrayByName(this, "LabelChuuseiHoseiValue");

			// The loop uses the same i for both label arrays, Reference.CHUUSEI_HOSEI_NAME and
			// BusyouData.ChuuseiHoseiArray, so each needs at least as many entries as the
			// name-label array.
			for (int i = 0; i < LabelChuuseiHoseiNameArray.Length; i++)
			{
				LabelChuuseiHoseiNameArray[i].Content = Reference.CHUUSEI_HOSEI_NAME[i] + ":";
				LabelChuuseiHoseiNameArray[i].HorizontalContentAlignment = HorizontalAlignment.Right;

				sbyte value = BusyouData.ChuuseiHoseiArray[i];
				// A zero value shows as blank; otherwise the format always adds a sign, so 3 shows
				// "+3" and -2 shows "-2".
				LabelChuuseiHoseiValueArray[i].Content = (value == 0) ? string.Empty : value.ToString("+#0;-#0;#0");
				if (value < 0)
				{
					LabelChuuseiHoseiValueArray[i].Foreground = Brushes.Red;
				}
				else if (0 < value)
				{
					LabelChuuseiHoseiValueArray[i].Foreground = Brushes.Blue;
				}
				else
				{
					LabelChuuseiHoseiValueArray[i].Foreground = Brushes.Black;
				}
			}

			// 補正合計が入りきらなくなるの防止
			int chuuseiHoseiGoukei = BusyouData.ChuuseiHoseiGoukei;
			bool isOver = false;
			// A total of -14 shows as "-10(-14)": the clamped value first, then the raw value in
			// parentheses. A total within ±10 shows no parentheses.
			if (chuuseiHoseiGoukei < -10)
			{
				chuuseiHoseiGoukei = -10;
				isOver = true;
			}
			else if (10 < chuuseiHoseiGoukei)
			{
				chuuseiHoseiGoukei = 10;
				isOver = true;
			}

			// Loyalty is shown as Chuusei minus HitsuyouChuusei with a sign, so 80 and 70 give
			// "+10".
			StatusBarItem1.Content = BusyouData.Sei + BusyouData.Mei + "  忠誠: " + (BusyouData.Chuusei - BusyouData.HitsuyouChuusei).ToString("+#0;-#0;#0") + "  (補正合計:" + chuuseiHoseiGoukei.ToString("+#0;-#0;#0") + (isOver ? "(" + BusyouData.ChuuseiHoseiGoukei.ToString("+#0;-#0;#0") + ")" : string.Empty) + ", 必要忠誠:" + BusyouData.HitsuyouChuusei.ToString() + ")";
		}

		private void ButtonClose_Click(object sender, RoutedEventArgs e)
		{
			// ウィンドウを閉じる
			this.Close();
		}
	}
}
