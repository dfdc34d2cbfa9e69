/*
 * Builds the ordered list of grid column definitions for the trait table and exposes a fixed
 * leading-column count through a static property. Each entry pairs a data field with a Japanese
 * header, a default sort direction and optional read-only, hidden or drop-down settings. A field
 * initializer creates the list per instance, and the constructor then numbers every entry by its
 * position, hidden entries included. Several entries set Visibility to Collapsed, which is why
 * this file imports System.Windows.
 */
using System;
using System.Collections.Generic;
using System.Windows;

namespace N14PK.Browse
{
	/// <summary>
	/// Instances are independent: each carries its own 53-entry list, while the static count below
	/// is shared by all of them.
	/// </summary>
	public class ColumnSettingTokusei
	{
		//期待値3 4 配列数4となるようにする

		private static int _FrozenColumnCount = 3;

		/// <summary>
		/// Returns 3, matching the first three entries ID, Name and HelpText2, all of which stay
		/// visible. Nothing in this class reassigns the private backing field, and there is no
		/// setter.
		/// </summary>
		public static int FrozenColumnCount
		{
			get
			{
				return _FrozenColumnCount;
			}
		}



		/// <summary>
		/// Entry order fixes numbering: ID 0, Name 1, HelpText2 2, the collapsed HelpText1 and Yomi
		/// 3 and 4, the trait-name columns 5 to 9, B1_AA through B1_B2 10 to 18, and the collapsed
		/// SortID 19. B2_B4 through B2_F2 follow at 20 to 51, with names advancing by 2 for 32
		/// entries, and AddressHex is last at 52. KaiTokuseiName and HanTokuseiName are drop-downs
		/// over the trait table's own NameArray. JouiTokuseiName is read-only and collapsed
		/// instead.
		/// </summary>
		public List<ColumnSettingItem> ColumnSettingList = new List<ColumnSettingItem>()
		{
			// B1_00 ID ヘッダ
			// 0 ～ AA の間に各名称がある。切替表示対象
			
			new ColumnSettingItem()
			{Property = "ID"			, Header = "ID"		, IsAscending = true, IsReadOnly = true },
			new ColumnSettingItem()
			{Property = "Name"			, Header = "名称"	, IsAscending = true },
			new ColumnSettingItem()
			{Property = "HelpText2"		, Header = "ヘルプテキスト2"	, IsAscending = true },
			new ColumnSettingItem()
			{Property = "HelpText1"		, Header = "ヘルプテキスト1"	, IsAscending = true, Visibility = Visibility.Collapsed },
			new ColumnSettingItem()
			{Property = "Yomi"			, Header = "読み"	, IsAscending = true, Visibility = Visibility.Collapsed },
			new ColumnSettingItem()
			{Property = "KaiTokuseiName"		, Header = "下位特性"	, IsAscending = false, ColType = ColumnSettingItem.ColumnType.COMBO, ComboSource = Reference.TokuseiTbl.NameArray },
			new ColumnSettingItem()
			{Property = "JouiTokuseiName"		, Header = "上位特性"	, IsAscending = false, IsReadOnly = true, Visibility = Visibility.Collapsed },
			new ColumnSettingItem()
			{Property = "HanTokuseiName"		, Header = "反特性"	, IsAscending = false, ColType = ColumnSettingItem.ColumnType.COMBO, ComboSource = Reference.TokuseiTbl.NameArray },
			new ColumnSettingItem()
			{Property = "KeitouName"		, Header = "系統"	, IsAscending = true, ColType = ColumnSettingItem.ColumnType.COMBO, ComboSource = Reference.TOKUSEI_KEITOU_NAME },
			new ColumnSettingItem()
			{Property = "KakuName"		, Header = "格付"	, IsAscending = false, ColType = ColumnSettingItem.ColumnType.COMBO, ComboSource = Reference.TOKUSEI_KAKU_NAME },
			new ColumnSettingItem()
			{Property = "B1_AA"			, Header = "AA"		, IsAscending = false },

			// 個別
			// AB～AD=  理解困難な数値
			// AE=兵数
			// AF=発動率
			// B0=経験値

			new ColumnSettingItem()
			{Property = "B1_AB"			, Header = "AB"			, IsAscending = false },
			new ColumnSettingItem()
			{Property = "B1_AC"			, Header = "AC"			, IsAscending = false },
			new ColumnSettingItem()
			{Property = "B1_AD"			, Header = "兵数"		, IsAscending = false },
			new ColumnSettingItem()
			{Property = "B1_AE"			, Header = "条件"		, IsAscending = false },
			new ColumnSettingItem()
			{Property = "B1_AF"			, Header = "発動率"	, IsAscending = false },
			new ColumnSettingItem()
			{Property = "B1_B0"			, Header = "B0"		, IsAscending = false },
			new ColumnSettingItem()
			{Property = "B1_B1"			, Header = "B1"		, IsAscending = false },
			new ColumnSettingItem()
			{Property = "B1_B2"			, Header = "B2"		, IsAscending = false },
			new ColumnSettingItem()
			{Property = "SortID"			, Header = "ソートID"	, IsAscending = false, Visibility = Visibility.Collapsed},

			// B2_00=使い道
			// B2_C6=陣、C8=挟撃
			// B2_CE=CE.2B、 B2_D0～F2=87-AF

			new ColumnSettingItem()
			{Property = "B2_B4"			, Header = "B4.2B"			, IsAscending = false },
			new ColumnSettingItem()
			{Property = "B2_B6"			, Header = "腰兵糧"			, IsAscending = false },
			new ColumnSettingItem()
			{Property = "B2_B8"			, Header = "攻撃1"			, IsAscending = false },
			new ColumnSettingItem()
			{Property = "B2_BA"			, Header = "守備1"			, IsAscending = false },
			new ColumnSettingItem()
			{Property = "B2_BC"			, Header = "攻撃2"			, IsAscending = false },
			new ColumnSettingItem()
			{Property = "B2_BE"			, Header = "守備2"			, IsAscending = false },
			new ColumnSettingItem()
			{Property = "B2_C0"			, Header = "移動"			, IsAscending = false },
			new ColumnSettingItem()
			{Property = "B2_C2"			, Header = "形態"			, IsAscending = false },
			new ColumnSettingItem()
			{Property = "B2_C4"			, Header = "士気"			, IsAscending = false },
			new ColumnSettingItem()
			{Property = "B2_C6"			, Header = "陣"				, IsAscending = false },
			new ColumnSettingItem()
			{Property = "B2_C8"			, Header = "挟撃"			, IsAscending = false },
			new ColumnSettingItem()
			{Property = "B2_CA"			, Header = "行動"			, IsAscending = false },
			new ColumnSettingItem()
			{Property = "B2_CC"			, Header = "混乱"			, IsAscending = false },
			new ColumnSettingItem()
			{Property = "B2_CE"			, Header = "CE.2B"			, IsAscending = false , Visibility = Visibility.Collapsed},
			new ColumnSettingItem()
			{Property = "B2_D0"			, Header = "B0.2B"			, IsAscending = false , Visibility = Visibility.Collapsed},
			new ColumnSettingItem()
			{Property = "B2_D2"			, Header = "D2.2B"			, IsAscending = false , Visibility = Visibility.Collapsed},
			new ColumnSettingItem()
			{Property = "B2_D4"			, Header = "D4.2B"			, IsAscending = false , Visibility = Visibility.Collapsed},
			new ColumnSettingItem()
			{Property = "B2_D6"			, Header = "D6.2B"			, IsAscending = false , Visibility = Visibility.Collapsed},
			new ColumnSettingItem()
			{Property = "B2_D8"			, Header = "D8.2B"			, IsAscending = false , Visibility = Visibility.Collapsed},
			new ColumnSettingItem()
			{Property = "B2_DA"			, Header = "DA.2B"			, IsAscending = false , Visibility = Visibility.Collapsed},
			new ColumnSettingItem()
			{Property = "B2_DC"			, Header = "DC.2B"			, IsAscending = false , Visibility = Visibility.Collapsed},
			new ColumnSettingItem()
			{Property = "B2_DE"			, Header = "DE.2B"			, IsAscending = false , Visibility = Visibility.Collapsed},
			new ColumnSettingItem()
			{Property = "B2_E0"			, Header = "E0.2B"			, IsAscending = false , Visibility = Visibility.Collapsed},
			new ColumnSettingItem()
			{Property = "B2_E2"			, Header = "E2.2B"			, IsAscending = false , Visibility = Visibility.Collapsed},
			new ColumnSettingItem()
			{Property = "B2_E4"			, Header = "E4.2B"			, IsAscending = false , Visibility = Visibility.Collapsed},
			new ColumnSettingItem()
			{Property = "B2_E6"			, Header = "E6.2B"			, IsAscending = false , Visibility = Visibility.Collapsed},
			new ColumnSettingItem()
			{Property = "B2_E8"			, Header = "E8.2B"			, IsAscending = false , Visibility = Visibility.Collapsed},
			new ColumnSettingItem()
			{Property = "B2_EA"			, Header = "EA.2B"			, IsAscending = false , Visibility = Visibility.Collapsed},
			new ColumnSettingItem()
			{Property = "B2_EC"			, Header = "EC.2B"			, IsAscending = false , Visibility = Visibility.Collapsed},
			new ColumnSettingItem()
			{Property = "B2_EE"			, Header = "EE.2B"			, IsAscending = false , Visibility = Visibility.Collapsed},
			new ColumnSettingItem()
			{Property = "B2_F0"			, Header = "F0.2B"			, IsAscending = false , Visibility = Visibility.Collapsed},
			new ColumnSettingItem()
			{Property = "B2_F2"			, Header = "F2.2B"			, IsAscending = false , Visibility = Visibility.Collapsed},
			new ColumnSettingItem()
			{Property = "AddressHex"	, Header = "アドレス"		, IsAscending = true  , IsReadOnly = true },
		};

		// 入力誤りを防ぐコンストラクタ

		public ColumnSettingTokusei()
		{
			//IDとIndexを加える
			for (int i = 0; i < this.ColumnSettingList.Count; i++)
			{
				// Collapsed entries are numbered like visible ones, so hiding a column changes no
				// numbers here. Removing an entry renumbers everything after it; deleting Yomi,
				// for example, would move KaiTokuseiName from 5 to 4.
				this.ColumnSettingList[i].ID = i;
				// Set from the same counter as ID, so the two values are equal for every entry
				// after construction.
				this.ColumnSettingList[i].Index = i;
			}
		}
	}
}
