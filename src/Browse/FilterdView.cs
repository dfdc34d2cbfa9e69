/*
 * Applies faction and status filters to the data-grid views and builds the status-bar text. Each
 * ListCollectionView setter stores the view in its field and in a fixed slot of
 * ListCollectionViewArray. For the eight faction-filtered views, the setter then reapplies the
 * filter through Refresh. Changing the selected faction, the faction condition or the status
 * condition calls Refresh for the affected views. Refresh assigns the matching FilterCallback,
 * which rejects rows with missing links and then asks CheckSeiryoku (and CheckMibun for officers).
 * The faction choice is shared with Reference through SelectedSeiryokuID and
 * SelectedSeiryokuAddress.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows ;
using System.Windows.Controls;
using System.Windows.Data;
using System.Runtime.CompilerServices;
using System.ComponentModel;


namespace N14PK.Browse
{
	/// <summary>
	/// Every setter raises PropertyChanged only when the value actually changes. Assigning the
	/// value a property already holds does nothing, not even a refresh.
	/// </summary>
	[SuppressMessage("Microsoft.Design", "CA1010:CollectionsShouldImplementGenericInterface")]
	public class FilterdView : INotifyPropertyChanged
	{
		/// <summary>
		/// Starts with faction condition 選, status condition 通常 and no faction selected. The array
		/// length comes from Main.DataGridCount, which must already be at least 24 because the view
		/// setters write slots 0 to 23.
		/// </summary>
		public FilterdView()
		{
			_seiryokuJouken = Reference.RadioSeiryoku.選;
			_mibunJouken = Reference.RadioMibun.通常;
			// -1 in both fields means no faction. The index setter ignores a value equal to the
			// current one, so an initial assignment of -1 does nothing.
			_selectedSeiryokuID = -1;
			_selectedSeiryokuIndex = -1;
			ListCollectionViewArray = new ListCollectionView[Main.DataGridCount];
		}

		#region	ListCollectionView用

		/// <summary>
		/// Backing fields for the views. Each is also held in ListCollectionViewArray at the slot
		/// its setter writes.
		/// </summary>
		private ListCollectionView _listCollectionViewBusyou;
		private ListCollectionView _listCollectionViewKyoten;
		private ListCollectionView _listCollectionViewKukaku;
		private ListCollectionView _listCollectionViewSeiryoku;
		private ListCollectionView _listCollectionViewGundan;
		private ListCollectionView _listCollectionViewButai;
		private ListCollectionView _listCollectionViewTatemono;
		private ListCollectionView _listCollectionViewKahou;
		private ListCollectionView _listCollectionViewKokujin;
		private ListCollectionView _listCollectionViewYousyo;
		private ListCollectionView _listCollectionViewKaidou;
		private ListCollectionView _listCollectionViewShisetsu;
		private ListCollectionView _listCollectionViewSeisaku;
		private ListCollectionView _listCollectionViewSenpou;
		private ListCollectionView _listCollectionViewTokusei;
		private ListCollectionView _listCollectionViewSeichouType;
		private ListCollectionView _listCollectionViewChihou;
		private ListCollectionView _listCollectionViewKuni;
		private ListCollectionView _listCollectionViewKouka;
		private ListCollectionView _listCollectionViewHoushin;
		private ListCollectionView _listCollectionViewGunryaku;
		private ListCollectionView _listCollectionViewJoukaku;
		private ListCollectionView _listCollectionViewKyotenName;
		private ListCollectionView _listCollectionViewParam;

		public ListCollectionView ListCollectionViewBusyou
		{
			get { return this._listCollectionViewBusyou; }
			set {
				if (value != this._listCollectionViewBusyou)
				{
					// The field and the array slot are stored before Refresh runs. Refresh reads
					// the view back through this property, and RefreshStatusBar reads the array.
					// In the other order the old view would be filtered and a stale slot counted.
					this._listCollectionViewBusyou = value;
					this.ListCollectionViewArray[0] = value;
					this.Refresh(Reference.DataName.武将);
					this.OnPropertyChanged("ListCollectionViewBusyou");
				}
			}
		}
		public ListCollectionView ListCollectionViewKyoten
		{
			get { return this._listCollectionViewKyoten; }
			set {
				if (value != this._listCollectionViewKyoten)
				{
					this._listCollectionViewKyoten = value;
					this.ListCollectionViewArray[1] = value;
					this.Refresh(Reference.DataName.拠点);
					this.OnPropertyChanged("ListCollectionViewKyoten");
				}
			}
		}
		public ListCollectionView ListCollectionViewKukaku
		{
			get { return this._listCollectionViewKukaku; }
			set {
				if (value != this._listCollectionViewKukaku)
				{
					this._listCollectionViewKukaku = value;
					this.ListCollectionViewArray[2] = value;
					this.Refresh(Reference.DataName.区画);
					this.OnPropertyChanged("ListCollectionViewKukaku");
				}
			}
		}
		/// <summary>
		/// Views without a FilterCallback, such as this one, only fill their array slot. They are
		/// never filtered and always show every row.
		/// </summary>
		public ListCollectionView ListCollectionViewSeiryoku
		{
			get { return this._listCollectionViewSeiryoku; }
			set {
				if (value != this._listCollectionViewSeiryoku)
				{
					this._listCollectionViewSeiryoku = value;
					this.ListCollectionViewArray[3] = value;
					this.OnPropertyChanged("ListCollectionViewSeiryoku");
				}
			}
		}
		public ListCollectionView ListCollectionViewGundan
		{
			get { return this._listCollectionViewGundan; }
			set {
				if (value != this._listCollectionViewGundan)
				{
					this._listCollectionViewGundan = value;
					this.ListCollectionViewArray[4] = value;
					this.OnPropertyChanged("ListCollectionViewGundan");
				}
			}
		}
		public ListCollectionView ListCollectionViewButai
		{
			get { return this._listCollectionViewButai; }
			set {
				if (value != this._listCollectionViewButai)
				{
					this._listCollectionViewButai = value;
					this.ListCollectionViewArray[5] = value;
					this.Refresh(Reference.DataName.部隊);
					this.OnPropertyChanged("ListCollectionViewButai");
				}
			}
		}
		public ListCollectionView ListCollectionViewTatemono
		{
			get { return this._listCollectionViewTatemono; }
			set {
				if (value != this._listCollectionViewTatemono)
				{
					this._listCollectionViewTatemono = value;
					this.ListCollectionViewArray[6] = value;
					this.Refresh(Reference.DataName.建物);
					this.OnPropertyChanged("ListCollectionViewTatemono");
				}
			}
		}
		public ListCollectionView ListCollectionViewKahou
		{
			get { return this._listCollectionViewKahou; }
			set {
				if (value != this._listCollectionViewKahou)
				{
					this._listCollectionViewKahou = value;
					this.ListCollectionViewArray[7] = value;
					this.OnPropertyChanged("ListCollectionViewKahou");
				}
			}
		}
		public ListCollectionView ListCollectionViewKokujin
		{
			get { return this._listCollectionViewKokujin; }
			set {
				if (value != this._listCollectionViewKokujin)
				{
					this._listCollectionViewKokujin = value;
					this.ListCollectionViewArray[8] = value;
					this.Refresh(Reference.DataName.国人衆);
					this.OnPropertyChanged("ListCollectionViewKokujin");
				}
			}
		}
		public ListCollectionView ListCollectionViewYousyo
		{
			get { return this._listCollectionViewYousyo; }
			set {
				if (value != this._listCollectionViewYousyo)
				{
					this._listCollectionViewYousyo = value;
					this.ListCollectionViewArray[9] = value;
					this.Refresh(Reference.DataName.要所);
					this.OnPropertyChanged("ListCollectionViewYousyo");
				}
			}
		}
		public ListCollectionView ListCollectionViewKaidou
		{
			get { return this._listCollectionViewKaidou; }
			set {
				if (value != this._listCollectionViewKaidou)
				{
					this._listCollectionViewKaidou = value;
					this.ListCollectionViewArray[10] = value;
					this.Refresh(Reference.DataName.街道);
					this.OnPropertyChanged("ListCollectionViewKaidou");
				}
			}
		}
		public ListCollectionView ListCollectionViewShisetsu
		{
			get { return this._listCollectionViewShisetsu; }
			set {
				if (value != this._listCollectionViewShisetsu)
				{
					this._listCollectionViewShisetsu = value;
					this.ListCollectionViewArray[11] = value;
					this.OnPropertyChanged("ListCollectionViewShisetsu");
				}
			}
		}
		public ListCollectionView ListCollectionViewSeisaku
		{
			get { return this._listCollectionViewSeisaku; }
			set {
				if (value != this._listCollectionViewSeisaku)
				{
					this._listCollectionViewSeisaku = value;
					this.ListCollectionViewArray[12] = value;
					this.OnPropertyChanged("ListCollectionViewSeisaku");
				}
			}
		}
		public ListCollectionView ListCollectionViewSenpou
		{
			get { return this._listCollectionViewSenpou; }
			set {
				if (value != this._listCollectionViewSenpou)
				{
					this._listCollectionViewSenpou = value;
					this.ListCollectionViewArray[13] = value;
					this.OnPropertyChanged("ListCollectionViewSenpou");
				}
			}
		}
		public ListCollectionView ListCollectionViewTokusei
		{
			get { return this._listCollectionViewTokusei; }
			set {
				if (value != this._listCollectionViewTokusei)
				{
					this._listCollectionViewTokusei = value;
					this.ListCollectionViewArray[14] = value;
					this.OnPropertyChanged("ListCollectionViewTokusei");
				}
			}
		}
		public ListCollectionView ListCollectionViewSeichouType
		{
			get { return this._listCollectionViewSeichouType; }
			set {
				if (value != this._listCollectionViewSeichouType)
				{
					this._listCollectionViewSeichouType = value;
					this.ListCollectionViewArray[15] = value;
					this.OnPropertyChanged("ListCollectionViewSeichouType");
				}
			}
		}
		public ListCollectionView ListCollectionViewChihou
		{
			get { return this._listCollectionViewChihou; }
			set {
				if (value != this._listCollectionViewChihou)
				{
					this._listCollectionViewChihou = value;
					this.ListCollectionViewArray[16] = value;
					this.OnPropertyChanged("ListCollectionViewChihou");
				}
			}
		}
		public ListCollectionView ListCollectionViewKuni
		{
			get { return this._listCollectionViewKuni; }
			set {
				if (value != this._listCollectionViewKuni)
				{
					this._listCollectionViewKuni = value;
					this.ListCollectionViewArray[17] = value;
					this.OnPropertyChanged("ListCollectionViewKuni");
				}
			}
		}
		public ListCollectionView ListCollectionViewKouka
		{
			get { return this._listCollectionViewKouka; }
			set {
				if (value != this._listCollectionViewKouka)
				{
					this._listCollectionViewKouka = value;
					this.ListCollectionViewArray[18] = value;
					this.OnPropertyChanged("ListCollectionViewKouka");
				}
			}
		}
		public ListCollectionView ListCollectionViewHoushin
		{
			get { return this._listCollectionViewHoushin; }
			set {
				if (value != this._listCollectionViewHoushin)
				{
					this._listCollectionViewHoushin = value;
					this.ListCollectionViewArray[19] = value;
					this.OnPropertyChanged("ListCollectionViewHoushin");
				}
			}
		}
		public ListCollectionView ListCollectionViewGunryaku
		{
			get { return this._listCollectionViewGunryaku; }
			set {
				if (value != this._listCollectionViewGunryaku)
				{
					this._listCollectionViewGunryaku = value;
					this.ListCollectionViewArray[20] = value;
					this.OnPropertyChanged("ListCollectionViewGunryaku");
				}
			}
		}
		public ListCollectionView ListCollectionViewJoukaku
		{
			get { return this._listCollectionViewJoukaku; }
			set {
				if (value != this._listCollectionViewJoukaku)
				{
					this._listCollectionViewJoukaku = value;
					this.ListCollectionViewArray[21] = value;
					this.OnPropertyChanged("ListCollectionViewJoukaku");
				}
			}
		}
		public ListCollectionView ListCollectionViewKyotenName
		{
			get { return this._listCollectionViewKyotenName; }
			set {
				if (value != this._listCollectionViewKyotenName)
				{
					this._listCollectionViewKyotenName = value;
					this.ListCollectionViewArray[22] = value;
					this.OnPropertyChanged("ListCollectionViewKyotenName");
				}
			}
		}
		public ListCollectionView ListCollectionViewParam
		{
			get { return this._listCollectionViewParam; }
			set {
				if (value != this._listCollectionViewParam)
				{
					this._listCollectionViewParam = value;
					this.ListCollectionViewArray[23] = value;
					this.OnPropertyChanged("ListCollectionViewParam");
				}
			}
		}


		/// <summary>
		/// RefreshStatusBar indexes this by Main.SelectedTabIndex, so the slot for the current tab
		/// index is the one counted. A slot whose setter has not run stays null and yields no
		/// status text.
		/// </summary>
		public ListCollectionView[] ListCollectionViewArray { get; private set; }
		#endregion

		#region 勢力ComboBox用

		/// <summary>
		/// SelectedSeiryokuIndex treats a combo position as a position in
		/// Reference.SeiryokuTbl.SeiryokuIDList, so this list must be in the same order.
		/// </summary>
		private List<string> _seiryokuNameList;
		public List<string> SeiryokuNameList
		{
			get { return this._seiryokuNameList; }
			set
			{
				if (value != this._seiryokuNameList)
				{
					this._seiryokuNameList = value;
					this.OnPropertyChanged("SeiryokuNameList");
				}
			}
		}

		/// <summary>
		/// The faction ID that CheckSeiryoku compares against; -1 means no faction.
		/// </summary>
		private int _selectedSeiryokuID;
		private int _selectedSeiryokuIndex;
		public int SelectedSeiryokuIndex
		{
			get { return this._selectedSeiryokuIndex; }
			set
			{
				if (value != this._selectedSeiryokuIndex)
				{
					this._selectedSeiryokuIndex = value;
					// A real position is turned into its faction ID directly.
					if (-1 != value)
					{
						this._selectedSeiryokuID = Reference.SeiryokuTbl.SeiryokuIDList[value];
					}
					else
					{
						// A value of -1 tries to keep the faction already recorded in Reference.
						// With SeiryokuIDList [3, 7, 12] and Reference.SelectedSeiryokuID 7, idx
						// is 1, so the index becomes 1 and the ID stays 7. If the ID is not in the
						// list, the index stays -1 and the ID becomes -1.
						int idx = Reference.SeiryokuTbl.SeiryokuIDList.FindIndex(d=>d==Reference.SelectedSeiryokuID);
						if (-1 != idx)
						{
							this._selectedSeiryokuIndex = idx;
							this._selectedSeiryokuID = Reference.SelectedSeiryokuID;
						}
						else
						{
							this._selectedSeiryokuID = -1;
						}
					}

					// The address must be written before the refreshes below, because
					// FilterCallbackKokujin compares against Reference.SelectedSeiryokuAddress
					// rather than the ID.
					Reference.SelectedSeiryokuID = this._selectedSeiryokuID;
					Reference.SelectedSeiryokuAddress = Reference.SeiryokuTbl.GetAddressByID(this._selectedSeiryokuID);
					// All eight filtered views must already be assigned here, since Refresh sets
					// Filter on each without a null check.
					this.Refresh(Reference.DataName.武将);
					this.Refresh(Reference.DataName.拠点);
					this.Refresh(Reference.DataName.区画);
					this.Refresh(Reference.DataName.建物);
					this.Refresh(Reference.DataName.部隊);
					this.Refresh(Reference.DataName.国人衆);
					this.Refresh(Reference.DataName.要所);
					this.Refresh(Reference.DataName.街道);
					this.OnPropertyChanged("SelectedSeiryokuIndex");
				}
			}
		}

		#endregion
		#region 勢力RadioButton用

		private Reference.RadioSeiryoku _seiryokuJouken;
		/// <summary>
		/// Picks which CheckSeiryoku branch applies. Changing it re-filters the same eight views as
		/// a faction change, so all of them must be assigned.
		/// </summary>
		public Reference.RadioSeiryoku SeiryokuJouken
		{
			get { return this._seiryokuJouken; }
			set
			{
				if (this._seiryokuJouken != value)
				{
					this._seiryokuJouken = value;
					this.Refresh(Reference.DataName.武将);
					this.Refresh(Reference.DataName.拠点);
					this.Refresh(Reference.DataName.区画);
					this.Refresh(Reference.DataName.建物);
					this.Refresh(Reference.DataName.部隊);
					this.Refresh(Reference.DataName.国人衆);
					this.Refresh(Reference.DataName.要所);
					this.Refresh(Reference.DataName.街道);
					this.OnPropertyChanged("SeiryokuJouken");
				}
			}
		}

		private Reference.RadioMibun _mibunJouken;
		/// <summary>
		/// Only the officer view depends on this condition, so only that view is re-filtered.
		/// </summary>
		public Reference.RadioMibun MibunJouken
		{
			get { return this._mibunJouken; }
			set
			{
				if (this._mibunJouken != value)
				{
					this._mibunJouken = value;
					this.Refresh(Reference.DataName.武将);
					this.OnPropertyChanged("MibunJouken");
				}
			}
		}
		#endregion
		private string _status;
		/// <summary>
		/// Status-bar text, written by RefreshStatusBar.
		/// </summary>
		public string Status
		{
			get { return this._status; }
			set
			{
				if (this._status != value)
				{
					this._status = value;
					this.OnPropertyChanged("Status");
				}
			}
		}

		#region Filter


		/// <summary>
		/// フィルター呼出。データを更新した場合はこの関数を呼出ます。
		/// </summary>
		public void Refresh()
		{
			// Every filtered view is re-filtered, then the status line is rebuilt for the visible tab.
			this.Refresh(Reference.DataName.武将);
			this.Refresh(Reference.DataName.拠点);
			this.Refresh(Reference.DataName.区画);
			this.Refresh(Reference.DataName.建物);
			this.Refresh(Reference.DataName.部隊);
			this.Refresh(Reference.DataName.国人衆);
			this.Refresh(Reference.DataName.要所);
			this.Refresh(Reference.DataName.街道);
			this.RefreshStatusBar((Reference.DataName)Main.SelectedTabIndex);
		}
		/// <summary>
		/// フィルター呼出。データを更新した場合はこの関数を呼出ます。
		/// </summary>
		public void Refresh(Reference.DataName tabName)
		{
			// Assigning Filter makes the ListCollectionView run the callback over every item
			// again, even when the same callback is reassigned. This is how new data or new
			// conditions take effect.
			switch (tabName)
			{
			case Reference.DataName.武将:this.ListCollectionViewBusyou.Filter = this.FilterCallbackBusyou;break;
			case Reference.DataName.拠点:this.ListCollectionViewKyoten.Filter = this.FilterCallbackKyoten;break;
			case Reference.DataName.区画:this.ListCollectionViewKukaku.Filter = this.FilterCallbackKukaku;break;
			case Reference.DataName.部隊:this.ListCollectionViewButai.Filter = this.FilterCallbackButai;break;
			case Reference.DataName.建物:this.ListCollectionViewTatemono.Filter = this.FilterCallbackTatemono;break;
			case Reference.DataName.国人衆:this.ListCollectionViewKokujin.Filter = this.FilterCallbackKokujin;break;
			case Reference.DataName.要所:this.ListCollectionViewYousyo.Filter = this.FilterCallbackYousyo;break;
			case Reference.DataName.街道:this.ListCollectionViewKaidou.Filter = this.FilterCallbackKaidou;break;
			}

			// The DataName's integer value is compared with the current tab index, so the status
			// line is rebuilt only when the refreshed view is the visible one.
			if ((int)tabName == Main.SelectedTabIndex)
			{
				this.RefreshStatusBar((Reference.DataName)Main.SelectedTabIndex);
			}
		}
		public void RefreshStatusBar(Reference.DataName tabName)
		{
			// A year or month of zero is shown as '?'.
			string nen = Reference.DateNen != 0 ? Reference.DateNen.ToString() : "?";
			string tsuki = Reference.DateTsuki != 0 ? Reference.DateTsuki.ToString() : "?";

			// Count comes from the filtered view, so the status shows the number of rows that
			// passed the filter.
			if (null != this.ListCollectionViewArray[Main.SelectedTabIndex])
			{
				this.Status = string.Format(Reference.ScenarioName + " " +  nen + "年 " + tsuki + "月 表示データ数:"
				                            +this.ListCollectionViewArray[Main.SelectedTabIndex].Count);
			}
		}


		/// <summary>
		/// Officers with MibunSyousaiID -1 are always rejected. Every other officer must pass both
		/// the faction check and the status check.
		/// </summary>
		private bool FilterCallbackBusyou(object obj)
		{
			bool result = false;
			Busyou busyou = obj as Busyou;
			if (null == busyou)
			{
				return false;
			}

			if ((int)Reference.MibunSyousaiName.無し == busyou.MibunSyousaiID)
			{
				return false;
			}
			// A negative SeiryokuID falls back to GundanSeiryokuID. The base faction is looked up
			// from PtrKyotenSeiryoku, where 0 gives -1. With two IDs, either may match under 選,
			// while under 無 both must be -1.
			int seiryokuID = 0 <= busyou.SeiryokuID ? busyou.SeiryokuID : busyou.GundanSeiryokuID;
			int kyotenSeiryokuID = 0 != busyou.PtrKyotenSeiryoku ?
								   Reference.SeiryokuTbl[busyou.PtrKyotenSeiryoku].ID : -1;

			if (this.CheckSeiryoku(seiryokuID, kyotenSeiryokuID) && this.CheckMibun(busyou))
			{
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}

		private bool FilterCallbackKyoten(object obj)
		{
			bool result = false;
			Kyoten kyoten = obj as Kyoten;
			if (null == kyoten)
			{
				return false;
			}

			// Bases whose PtrGundan is 0 are never listed, whatever the conditions.
			if (0 == kyoten.PtrGundan)
			{
				return false;
			}

			if (this.CheckSeiryoku(kyoten.KyotenSeiryokuID))
			{
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}


		private bool FilterCallbackKukaku(object obj)
		{
			bool result = false;
			Kukaku kukaku = obj as Kukaku;
			if (null == kukaku)
			{
				return false;
			}

			if (this.CheckSeiryoku(kukaku.SeiryokuID))
			{
				// Under 選, 他 and 無, a row must also have IsKakuchouzumi set. Only 全 shows rows
				// where it is false.
				if (this.SeiryokuJouken == Reference.RadioSeiryoku.全 || kukaku.IsKakuchouzumi)
				{
					result = true;
				}
			}
			else
			{
				result = false;
			}
			return result;
		}

		private bool FilterCallbackButai(object obj)
		{
			bool result = false;
			Butai butai = obj as Butai;
			if (null == butai)
			{
				return false;
			}

			// Units with PtrSyozokuKyoten 0 are never listed; the rest are judged by
			// GundanSeiryokuID.
			if (0 == butai.PtrSyozokuKyoten)
			{
				return false;
			}


			if (this.CheckSeiryoku(butai.GundanSeiryokuID))
			{
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}

		private bool FilterCallbackTatemono(object obj)
		{
			bool result = false;
			Tatemono tatemono = obj as Tatemono;
			if (null == tatemono)
			{
				return false;
			}
			// Buildings have no pre-check; only KyotenSeiryokuID decides.
			if (this.CheckSeiryoku(tatemono.KyotenSeiryokuID))
			{
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}

		private bool FilterCallbackKokujin(object obj)
		{
			bool result = false;
			Kokujin kokujin = obj as Kokujin;
			if (null == kokujin)
			{
				return false;
			}

			// Unlike the other callbacks, this one compares faction addresses, not IDs. The selected
			// address is matched against the pointer fields, where 0 means no faction.
			int selectedSeiryokuAddress = Reference.SelectedSeiryokuAddress;

			switch (this.SeiryokuJouken)
			{
			case Reference.RadioSeiryoku.選:
				// 選 needs a selected faction whose address equals PtrSyozokuSeiryoku.
				result = -1 != selectedSeiryokuAddress && selectedSeiryokuAddress == kokujin.PtrSyozokuSeiryoku;
				break;
			case Reference.RadioSeiryoku.他:
				// 他 needs a selected faction and a nonzero PtrSyozokuSeiryoku that differs from
				// it.
				result = -1 != selectedSeiryokuAddress
				         && 0 != kokujin.PtrSyozokuSeiryoku
				         && selectedSeiryokuAddress != kokujin.PtrSyozokuSeiryoku;
				break;
			case Reference.RadioSeiryoku.無:
				// 無 is narrower here than in CheckSeiryoku. The row must have no faction (0) and
				// list the selected faction's address in one of its six PtrShijiSeiryoku fields.
				if (0 == kokujin.PtrSyozokuSeiryoku
				    && (selectedSeiryokuAddress == kokujin.PtrShijiSeiryoku1
				        || selectedSeiryokuAddress == kokujin.PtrShijiSeiryoku2
				        || selectedSeiryokuAddress == kokujin.PtrShijiSeiryoku3
				        || selectedSeiryokuAddress == kokujin.PtrShijiSeiryoku4
				        || selectedSeiryokuAddress == kokujin.PtrShijiSeiryoku5
				        || selectedSeiryokuAddress == kokujin.PtrShijiSeiryoku6))
				{
					result = true;
				}
				else
				{
					result = false;
				}
				break;
			case Reference.RadioSeiryoku.全:
				result = true;
				break;
			}
			return result;
		}

		private bool FilterCallbackYousyo(object obj)
		{
			bool result = false;
			Yousyo yousyo = obj as Yousyo;
			if (null == yousyo)
			{
				return false;
			}
			// Yousyo holds only a faction address, so it is converted to an ID before
			// CheckSeiryoku.
			int seiryokuID	= Reference.SeiryokuTbl.GetIDByAddress(yousyo.PtrKyotenSeiryoku);

			if (this.CheckSeiryoku(seiryokuID))
			{
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}

		private bool FilterCallbackKaidou(object obj)
		{
			bool result = false;
			Kaidou kaidou = obj as Kaidou;
			if (null == kaidou)
			{
				return false;
			}

			// Roads with PtrYousyo1 0 are never listed. For the rest, both end factions are
			// checked, so under 選 a road shows if either end belongs to the selected faction.
			if (0 == kaidou.PtrYousyo1)
			{
				return false;
			}

			if (this.CheckSeiryoku(kaidou.KyotenSeiryokuID1, kaidou.KyotenSeiryokuID2))
			{
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}

		#region	util
		/// <summary>
		/// int.MinValue marks that there is no second ID, so a real ID equal to int.MinValue would
		/// be read as absent.
		/// </summary>
		private bool CheckSeiryoku(int seiryokuID)
		{
			return this.CheckSeiryoku(seiryokuID, int.MinValue);
		}

		/// <summary>
		/// 選 matches the selected ID, 他 matches any ID other than -1 and the selected one, 無
		/// matches -1, and 全 matches everything. With two IDs, 選 and 他 pass if either ID passes,
		/// and 無 passes only if both are -1. Example under 他 with selected ID 5: (5, -1) gives
		/// false and (5, 8) gives true. With no faction selected (-1), 選 matches only -1, the same
		/// rows as 無.
		/// </summary>
		private bool CheckSeiryoku(int seiryokuID1, int seiryokuID2)
		{
			bool result = false;
			switch (this.SeiryokuJouken)
			{
			case Reference.RadioSeiryoku.選:
				if (int.MinValue == seiryokuID2)
				{
					result = seiryokuID1 == this._selectedSeiryokuID;
				}
				else
				{
					result = seiryokuID1 == this._selectedSeiryokuID
						|| seiryokuID2 == this._selectedSeiryokuID;
				}
				break;
			case Reference.RadioSeiryoku.他:
				if (int.MinValue == seiryokuID2)
				{
					result = -1 != seiryokuID1 && seiryokuID1 != this._selectedSeiryokuID;
				}
				else
				{
					result = (-1 != seiryokuID1 && seiryokuID1 != this._selectedSeiryokuID)
						  || (-1 != seiryokuID2 && seiryokuID2 != this._selectedSeiryokuID);
				}
				break;
			case Reference.RadioSeiryoku.無:
				if (int.MinValue == seiryokuID2)
				{
					result = -1 == seiryokuID1;
				}
				else
				{
					result = -1 == seiryokuID1 && -1 == seiryokuID2;
				}
				break;
			case Reference.RadioSeiryoku.全:
				result = true;
				break;
			}
			return result;
		}
		/// <summary>
		/// Each status condition accepts a set of MibunSyousaiID values: 生前 9, 成人前 8, 浪人 7, 捕虜 6,
		/// 通常 0, 1, 2, 4 or 5, 他 11 or 12, and 全 any. Officers with 3 therefore show only under 全.
		/// -1 never reaches here because FilterCallbackBusyou rejects it first.
		/// </summary>
		private bool CheckMibun(Busyou busyou)
		{
			bool result = false;
			switch (this.MibunJouken)
			{
			case Reference.RadioMibun.生前:	result = (int)Reference.MibunSyousaiName.生前 == busyou.MibunSyousaiID;				break;
			case Reference.RadioMibun.成人前:result = busyou.MibunSyousaiID == (int)Reference.MibunSyousaiName.成人前;				break;
			case Reference.RadioMibun.浪人:	result = busyou.MibunSyousaiID == (int)Reference.MibunSyousaiName.浪人;				break;
			case Reference.RadioMibun.捕虜:	result = busyou.MibunSyousaiID == (int)Reference.MibunSyousaiName.捕虜;				break;
			// 姫 also accepts any officer with IsHime set, whatever the ID, so such an officer can
			// appear under two conditions.
			case Reference.RadioMibun.姫:	result = busyou.MibunSyousaiID == (int)Reference.MibunSyousaiName.姫 || busyou.IsHime; break;
			case Reference.RadioMibun.通常:	result = busyou.MibunSyousaiID == (int)Reference.MibunSyousaiName.大名 || (int)Reference.MibunSyousaiName.隠居 == busyou.MibunSyousaiID
												  || (int)Reference.MibunSyousaiName.軍団長 == busyou.MibunSyousaiID || (int)Reference.MibunSyousaiName.家臣 == busyou.MibunSyousaiID
												  || (int)Reference.MibunSyousaiName.謹慎 == busyou.MibunSyousaiID;
				break;
			case Reference.RadioMibun.他:	result = busyou.MibunSyousaiID == (int)Reference.MibunSyousaiName.他 || (int)Reference.MibunSyousaiName.国人衆 == busyou.MibunSyousaiID; break;
			case Reference.RadioMibun.全:	result = true;										   break;
			}
			return result;
		}

		#endregion
		#endregion
		#region INotifyPropertyChanged メンバ
		
		public event PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(string propertyName)
		{
			// The handler is copied to a local first, so an unsubscribe between the null check and
			// the call cannot leave it null.
			PropertyChangedEventHandler handler = this.PropertyChanged;
			if (handler != null )
			{
				handler( this, new PropertyChangedEventArgs( propertyName ) );
			}
		}
		#endregion
	}
}
