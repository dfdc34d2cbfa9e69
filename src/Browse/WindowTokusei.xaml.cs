/*
 * Shows one check box per trait for BusyouData, checked from its TokuseiFlags when the window
 * loads. OK copies the check box states into a fresh copy of TokuseiFlags and assigns that array
 * back once, which writes the record to the game; 閉じる discards the changes. The window closes at
 * once when BusyouData or the trait table is missing.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace N14PK.Browse
{
	/// <summary>
	/// WindowTokusei.xaml の相互作用ロジック
	/// </summary>
	public partial class WindowTokusei : Window
	{
		/// <summary>
		/// 特性のCheckBoxを保持（Tagに特性ID）
		/// </summary>
		private List<CheckBox> checkBoxList = new List<CheckBox>();

		public Busyou BusyouData { get; set; }

		public WindowTokusei()
		{
			InitializeComponent();
		}

		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			if (BusyouData == null || Reference.TokuseiTbl == null)
			{
				this.Close();
				return;
			}

			bool[] flags = BusyouData.TokuseiFlags;

			// DataArray is in sort-ID order; IDs outside the flag array and unnamed records are
			// skipped.
			foreach (Tokusei tokusei in Reference.TokuseiTbl.DataArray)
			{
				if (tokusei == null || tokusei.ID < 0 || flags.Length <= tokusei.ID || string.IsNullOrEmpty(tokusei.Name))
				{
					continue;
				}

				CheckBox checkBox = new CheckBox();
				checkBox.Content = tokusei.Name;
				checkBox.Tag = tokusei.ID;
				checkBox.IsChecked = flags[tokusei.ID];
				checkBox.Width = 120;
				checkBox.Margin = new Thickness(3);
				checkBoxList.Add(checkBox);
				WrapPanelTokusei.Children.Add(checkBox);
			}

			StatusBarItem1.Content = BusyouData.Sei + BusyouData.Mei;
		}

		private void ButtonOK_Click(object sender, RoutedEventArgs e)
		{
			if (BusyouData != null)
			{
				// 未表示の特性は元の値のまま
				bool[] flags = BusyouData.TokuseiFlags;
				foreach (CheckBox checkBox in checkBoxList)
				{
					flags[(int)checkBox.Tag] = (checkBox.IsChecked == true);
				}
				BusyouData.TokuseiFlags = flags;
			}

			// ウィンドウを閉じる
			this.Close();
		}

		private void ButtonClose_Click(object sender, RoutedEventArgs e)
		{
			// ウィンドウを閉じる
			this.Close();
		}
	}
}
