/*
 * Shows one check box per 役職 or 官位 trait (TokuseiTbl KeitouID 6 or 7), checked from the
 * TokuseiFlags of SeiryokuData's tousyu when the window loads. These are the traits that move with
 * the tousyu. OK copies the check box states into a fresh copy of the tousyu's TokuseiFlags and
 * assigns that array back once, which writes the record to the game; 閉じる discards the changes.
 * The window closes at once when SeiryokuData, its tousyu or the trait table is missing.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace N14PK.Browse
{
	/// <summary>
	/// WindowDenju.xaml の相互作用ロジック
	/// </summary>
	public partial class WindowDenju : Window
	{
		/// <summary>
		/// 特性のCheckBoxを保持（Tagに特性ID）
		/// </summary>
		private List<CheckBox> checkBoxList = new List<CheckBox>();

		/// <summary>
		/// 編集対象の当主
		/// </summary>
		private Busyou tousyu;

		public Seiryoku SeiryokuData { get; set; }

		public WindowDenju()
		{
			InitializeComponent();
		}

		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			if (SeiryokuData == null || SeiryokuData.PtrTousyu == 0 || Reference.BusyouTbl == null || Reference.TokuseiTbl == null)
			{
				this.Close();
				return;
			}

			tousyu = Reference.BusyouTbl[SeiryokuData.PtrTousyu];
			if (tousyu == null)
			{
				this.Close();
				return;
			}

			bool[] flags = tousyu.TokuseiFlags;

			// 役職(6)・官位(7)の特性のみ
			foreach (Tokusei tokusei in Reference.TokuseiTbl.DataArray)
			{
				if (tokusei == null || tokusei.ID < 0 || flags.Length <= tokusei.ID || string.IsNullOrEmpty(tokusei.Name))
				{
					continue;
				}
				if (tokusei.KeitouID != (int)Reference.TokuseiKeitouName.役職 && tokusei.KeitouID != (int)Reference.TokuseiKeitouName.官位)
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

			StatusBarItem1.Content = SeiryokuData.Name + "  当主: " + SeiryokuData.TousyuName;
		}

		private void ButtonOK_Click(object sender, RoutedEventArgs e)
		{
			if (tousyu != null)
			{
				// 未表示の特性は元の値のまま
				bool[] flags = tousyu.TokuseiFlags;
				foreach (CheckBox checkBox in checkBoxList)
				{
					flags[(int)checkBox.Tag] = (checkBox.IsChecked == true);
				}
				tousyu.TokuseiFlags = flags;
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
