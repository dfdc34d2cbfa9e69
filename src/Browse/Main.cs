/*
 * Holds static state shared with the view model, such as the current tab index, the grid count and
 * the selected faction, and loads all game tables from process memory. SetData opens the process,
 * builds the index address table, creates every data table into Reference's static fields, then
 * closes the process and returns true. It returns false when the process cannot be opened or the
 * index table start is not positive.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Runtime.CompilerServices;

// エイリアスによる名前の競合解消
using Forms = System.Windows.Forms;
using WPF = System.Windows;

namespace N14PK.Browse
{
	[SuppressMessage("Microsoft.Design", "CA1010:CollectionsShouldImplementGenericInterface")]
	public class Main
	{
		//----------------------------------
		// staticメンバ
		//----------------------------------
		public static int SelectedTabIndex = 0;
		/// <summary>
		/// FilterdView uses this to size ListCollectionViewArray, so it must be set to at least 24
		/// before a FilterdView is created.
		/// </summary>
		public static int DataGridCount = 0;
		public static DataGrid DataGridBusyou;
		public static int SelectedSeiryokuID = -1;
		public static int CheatSeiryokuID = -1;

		//----------------------------------
		// staticメソッド
		//----------------------------------

		//-----------データセット-------------

		public static ComboBox ComboBoxSeiryoku;
		public static SaveDataTable[] SaveDataTbl;


		//status bar用
		public static StatusBarItem StatusBarItem2;

		#region	メモリデータ取得
		/// <summary>
		/// IndexAddressTbl is created first, and its start address is checked before any other
		/// table is created. All tables are created before Process.Close.
		/// </summary>
		public static bool SetData()
		{
			//プロセスを取得
			if (IntPtr.Zero == Process.Open())
			{
				return false;
			}

			Reference.IndexAddressTbl	= new IndexAddressTable();
			// A start address of 0 or less stops loading before any data table is replaced, so the
			// tables already in Reference stay as they were.
			if (Reference.PtrIndexAddressTableBegin <= 0)
			{
				return false;
			}

			#region 表示データを取得。

			Reference.KyotenNameTbl 	= new KyotenNameTable();

			#region	街
			Reference.ShisetsuTbl		= new ShisetsuTable();
			Reference.TatemonoTbl		= new TatemonoTable();
			#endregion

			#region	武将
			Reference.BusyouTbl			= new BusyouTable();
			#endregion

			#region	勢力
			// FilterdView converts between faction IDs and addresses through this table, so
			// filtering depends on it being loaded.
			Reference.SeiryokuTbl		= new SeiryokuTable();
			#endregion

			#region	軍団
			Reference.GundanTbl			= new GundanTable();
			#endregion
			#region	拠点
			Reference.KyotenTbl			= new KyotenTable();
			#endregion
			#region	部隊
			Reference.ButaiTbl			= new ButaiTable();
			#endregion
			#region	方針
			Reference.HoushinTbl		= new HoushinTable();
			#endregion
			#region	国人衆
			Reference.KokujinTbl		= new KokujinTable();
			#endregion
			#region	要所
			Reference.YousyoTbl			= new YousyoTable();
			#endregion

			#region	地形
			Reference.ChikeiTbl			= new ChikeiTable();
			#endregion
			#region	家宝
			Reference.KahouTbl			= new KahouTable();
			#endregion
			#region	国
			Reference.KuniTbl			= new KuniTable();
			#endregion
			#region	地方
			Reference.ChihouTbl			= new ChihouTable();
			#endregion
			#region	街道
			Reference.KaidouTbl			= new KaidouTable();
			#endregion
			#region	街名
			Reference.KaimeiTbl			= new KaimeiTable();
			#endregion
			#region	特性
			Reference.TokuseiTbl		= new TokuseiTable();
			#endregion
			#region	成長タイプ
			Reference.SeichouTypeTbl	= new SeichouTypeTable();
			#endregion
			#region	戦法
			Reference.SenpouTbl			= new SenpouTable();
			#endregion
			#region	効果
			Reference.KoukaTbl			= new KoukaTable();
			#endregion
			#region	軍略
			Reference.GunryakuTbl		= new GunryakuTable();
			#endregion
			#region	生産
			Reference.SeisakuTbl		= new SeisakuTable();
			#endregion
			#region	条項
			Reference.JoukakuTbl		= new JoukakuTable();
			#endregion

			#region	区画
			Reference.KukakuTbl			= new KukakuTable();
			#endregion

			#region	パラメータ
			Reference.ParamTbl			= new ParamTable();
			#endregion

			#endregion

			//プロセスを開放
			Process.Close();


			return true;
		}
		#endregion

	}
}
