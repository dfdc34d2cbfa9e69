/*
 * Builds the ordered list of grid column definitions for the policy table and exposes a fixed
 * leading-column count through a static property. Each entry pairs a data field name with a
 * Japanese header, a default sort direction and optional read-only or drop-down settings. A field
 * initializer fills the list when an instance is created. The constructor then walks the list once
 * and stamps each entry with its position as both ID and Index, so list order alone decides
 * numbering. Text and name columns sort ascending, the numeric B1_ columns sort descending, and
 * only ID and AddressHex are read-only.
 */
using System;
using System.Collections.Generic;

namespace N14PK.Browse
{
	/// <summary>
	/// Each instance owns its own list and its own ColumnSettingItem objects. The static count
	/// below is shared by all instances, and constructing an instance does not change it.
	/// </summary>
	public class ColumnSettingSeisaku
	{
		//期待値2 3 配列数4となるようにする

		private static int _FrozenColumnCount = 2;

		/// <summary>
		/// Returns the private static value 2, which no code in this class ever reassigns. It
		/// matches the first two list entries, ID and Name.
		/// </summary>
		public static int FrozenColumnCount
		{
			get
			{
				// There is no setter, so outside code can read the count but cannot change it.
				return _FrozenColumnCount;
			}
		}

		/// <summary>
		/// This initializer runs before the constructor body, so every new instance gets fresh
		/// items whose ID and Index stay unset until the loop below runs. Entry order is column
		/// order across 81 entries: ID at 0, the six text columns at 1 to 6, Hiyou through
		/// SyugiName at 7 to 12, B1_111 through B1_153 at 13 to 79, and AddressHex last at 80. The
		/// two COMBO columns take their choices from Reference when the object is built:
		/// ZenteiSeisakuName from SeisakuTbl.NameArray and SyugiName from SEISAKU_SYUGI_NAME.
		/// </summary>
		public List<ColumnSettingItem> ColumnSettingList = new List<ColumnSettingItem>()
		{
			// B1_00 ID ヘッダ
			// 0 ～ 18h 名称登録
			
			new ColumnSettingItem()
			{Property = "ID"				, Header = "ID"		, IsAscending = true, IsReadOnly = true },
			new ColumnSettingItem()
			{Property = "Name"				, Header = "名称"	, IsAscending = true },
			new ColumnSettingItem()
			{Property = "Yomi"				, Header = "読み"	, IsAscending = true },
			new ColumnSettingItem()
			{Property = "Riten1"			, Header = "利点1"	, IsAscending = true },
			new ColumnSettingItem()
			{Property = "Riten2"			, Header = "利点2"	, IsAscending = true },
			new ColumnSettingItem()
			{Property = "Ketten1"			, Header = "欠点1"	, IsAscending = true },
			new ColumnSettingItem()
			{Property = "Ketten2"			, Header = "欠点2"	, IsAscending = true },

			// 個別
			// 19～46 テキスト
			//   4A～4D　名称では無いが、experimental
			// 47～ 58h 数値
			//   4A 政策数こちらに移動。-Zを反映させるため、今回から除いた。。
			// B2_00～55 特異なもの AddressHex
			// 59～7d B4/B5  数値配列

			new ColumnSettingItem()
			{Property = "Hiyou"				, Header = "費用"			, IsAscending = true },
			new ColumnSettingItem()
			{Property = "Souzouseilowerlimit", Header = "創造性下限"	, IsAscending = true },
			new ColumnSettingItem()
			{Property = "SouzouseiUpperlimit", Header = "創造性上限"	, IsAscending = true },
			new ColumnSettingItem()
			{Property = "ZenteiSeisakuName"	, Header = "前提政策"		, IsAscending = true    , ColType = ColumnSettingItem.ColumnType.COMBO, ComboSource = Reference.SeisakuTbl.NameArray},
			new ColumnSettingItem()
			{Property = "SenyouKetsuzokuID"	, Header = "専用血族"		, IsAscending = true},
			new ColumnSettingItem()
			{Property = "SyugiName"			, Header = "主義"			, IsAscending = true    , ColType = ColumnSettingItem.ColumnType.COMBO, ComboSource = Reference.SEISAKU_SYUGI_NAME},

			//B1_11 石高

			new ColumnSettingItem()
			{Property = "B1_111"			, Header = "石高"			, IsAscending = false},
			new ColumnSettingItem()
			{Property = "B1_112"			, Header = "商業"			, IsAscending = false},
			new ColumnSettingItem()
			{Property = "B1_113"			, Header = "兵舎"			, IsAscending = false},
			new ColumnSettingItem()
			{Property = "B1_114"			, Header = "収穫"			, IsAscending = false},
			new ColumnSettingItem()
			{Property = "B1_115"			, Header = "収入"			, IsAscending = false},
			new ColumnSettingItem()
			{Property = "B1_116"			, Header = "国人兵"			, IsAscending = false},
			new ColumnSettingItem()
			{Property = "B1_117"			, Header = "117"			, IsAscending = false},
			new ColumnSettingItem()
			{Property = "B1_118"			, Header = "懐柔"			, IsAscending = false},
			new ColumnSettingItem()
			{Property = "B1_119"			, Header = "包囲時の士気"	, IsAscending = false},
			new ColumnSettingItem()
			{Property = "B1_11A"			, Header = "11A"			, IsAscending = false},
			new ColumnSettingItem()
			{Property = "B1_11B"			, Header = "人口"			, IsAscending = false},
			new ColumnSettingItem()
			{Property = "B1_11C"			, Header = "最大領民兵(*10%)"		, IsAscending = false},
			new ColumnSettingItem()
			{Property = "B1_11D"			, Header = "本城最大常備兵(*10%)"	, IsAscending = false},
			new ColumnSettingItem()
			{Property = "B1_11E"			, Header = "最大民忠"				, IsAscending = false},
			new ColumnSettingItem()
			{Property = "B1_11F"			, Header = "石高制限解除(兵農分離？)"	, IsAscending = false},
			new ColumnSettingItem()
			{Property = "B1_120"			, Header = "120"					, IsAscending = false},
			new ColumnSettingItem()
			{Property = "B1_121"			, Header = "取引価格(%)"				, IsAscending = false},
			new ColumnSettingItem()
			{Property = "B1_122"			, Header = "商人(堺)"				, IsAscending = false},
			new ColumnSettingItem()
			{Property = "B1_123"			, Header = "商人(南蛮)"				, IsAscending = false},
			new ColumnSettingItem()
			{Property = "B1_124"			, Header = "一揆発生率"				, IsAscending = false},
			new ColumnSettingItem()
			{Property = "B1_125"			, Header = "港収入"					, IsAscending = false},
			new ColumnSettingItem()
			{Property = "B1_126"			, Header = "126"					, IsAscending = false},
			new ColumnSettingItem()
			{Property = "B1_127"			, Header = "127"					, IsAscending = false},
			new ColumnSettingItem()
			{Property = "B1_128"			, Header = "忠誠補正(能力主義)"		, IsAscending = false},
			new ColumnSettingItem()
			{Property = "B1_129"			, Header = "忠誠補正(指出検地)"		, IsAscending = false},
			new ColumnSettingItem()
			{Property = "B1_12A"			, Header = "忠誠補正(所領安堵)"		, IsAscending = false},
			new ColumnSettingItem()
			{Property = "B1_12B"			, Header = "12B"					, IsAscending = false},
			new ColumnSettingItem()
			{Property = "B1_12C"			, Header = "外交収入(%)"				, IsAscending = false},
			new ColumnSettingItem()
			{Property = "B1_12D"			, Header = "12D"					, IsAscending = false},
			new ColumnSettingItem()
			{Property = "B1_12E"			, Header = "12E"					, IsAscending = false},
			new ColumnSettingItem()
			{Property = "B1_12F"			, Header = "12F"					, IsAscending = false},
			new ColumnSettingItem()
			{Property = "B1_130"			, Header = "130"					, IsAscending = false},
			new ColumnSettingItem()
			{Property = "B1_131"			, Header = "外交制限解除(遠交近攻策)"	, IsAscending = false},
			new ColumnSettingItem()
			{Property = "B1_132"			, Header = "近工作"					, IsAscending = false},
			new ColumnSettingItem()
			{Property = "B1_133"			, Header = "遠工作"					, IsAscending = false},
			new ColumnSettingItem()
			{Property = "B1_134"			, Header = "134"					, IsAscending = false},
			new ColumnSettingItem()
			{Property = "B1_135"			, Header = "惣無事令"				, IsAscending = false},
			new ColumnSettingItem()
			{Property = "B1_136"			, Header = "馬鉄配備攻撃増"			, IsAscending = false},
			new ColumnSettingItem()
			{Property = "B1_137"			, Header = "馬鉄未配攻撃減"			, IsAscending = false},
			new ColumnSettingItem()
			{Property = "B1_138"			, Header = "騎馬配備攻撃増"			, IsAscending = false},
			new ColumnSettingItem()
			{Property = "B1_139"			, Header = "騎馬未配攻撃減"			, IsAscending = false},
			new ColumnSettingItem()
			{Property = "B1_13A"			, Header = "鉄砲配備攻撃増"			, IsAscending = false},
			new ColumnSettingItem()
			{Property = "B1_13B"			, Header = "鉄砲未配攻撃減"			, IsAscending = false},
			new ColumnSettingItem()
			{Property = "B1_13C"			, Header = "13C"					, IsAscending = false},
			new ColumnSettingItem()
			{Property = "B1_13D"			, Header = "13D"					, IsAscending = false},
			new ColumnSettingItem()
			{Property = "B1_13E"			, Header = "支城最大常備兵(*10%)"	, IsAscending = false},
			new ColumnSettingItem()
			{Property = "B1_13F"			, Header = "忠誠補正(創造)"			, IsAscending = false},
			new ColumnSettingItem()
			{Property = "B1_140"			, Header = "忠誠補正(中道)"			, IsAscending = false},
			new ColumnSettingItem()
			{Property = "B1_141"			, Header = "忠誠補正(保守)"			, IsAscending = false},
			new ColumnSettingItem()
			{Property = "B1_142"			, Header = "陣効果"					, IsAscending = false},
			new ColumnSettingItem()
			{Property = "B1_143"			, Header = "経験補正"				, IsAscending = false},
			new ColumnSettingItem()
			{Property = "B1_144"			, Header = "兵糧補給効率"			, IsAscending = false},
			new ColumnSettingItem()
			{Property = "B1_145"			, Header = "労力補正(%)"				, IsAscending = false},
			new ColumnSettingItem()
			{Property = "B1_146"			, Header = "146"					, IsAscending = false},
			new ColumnSettingItem()
			{Property = "B1_147"			, Header = "147"					, IsAscending = false},
			new ColumnSettingItem()
			{Property = "B1_148"			, Header = "行軍影響"				, IsAscending = false},
			new ColumnSettingItem()
			{Property = "B1_149"			, Header = "朝廷工作上昇量"			, IsAscending = false},
			new ColumnSettingItem()
			{Property = "B1_14A"			, Header = "密談効果上昇量1"		, IsAscending = false},
			new ColumnSettingItem()
			{Property = "B1_14B"			, Header = "軍団長の軍略効果上昇量"	, IsAscending = false},
			new ColumnSettingItem()
			{Property = "B1_14C"			, Header = "直轄軍団の統治範囲"		, IsAscending = false},
			new ColumnSettingItem()
			{Property = "B1_14D"			, Header = "捕縛登用"				, IsAscending = false},
			new ColumnSettingItem()
			{Property = "B1_14E"			, Header = "14E"					, IsAscending = false},
			new ColumnSettingItem()
			{Property = "B1_14F"			, Header = "14F"					, IsAscending = false},
			new ColumnSettingItem()
			{Property = "B1_150"			, Header = "150"					, IsAscending = false},
			new ColumnSettingItem()
			{Property = "B1_151"			, Header = "151"					, IsAscending = false},
			new ColumnSettingItem()
			{Property = "B1_152"			, Header = "152"					, IsAscending = false},
			new ColumnSettingItem()
			{Property = "B1_153"			, Header = "153"					, IsAscending = false},
			new ColumnSettingItem()
			{Property = "AddressHex"		, Header = "アドレス"			, IsAscending = true, IsReadOnly = true },
		};

		// 入力誤りを防ぐコンストラクタ

		public ColumnSettingSeisaku()
		{
			//IDとIndexを加える
			for (int i = 0; i < this.ColumnSettingList.Count; i++)
			{
				// Position i becomes the ID, so the numbers follow the initializer order exactly.
				// Inserting an entry after Hiyou, for example, would move Souzouseilowerlimit from
				// 8 to 9 and push every later entry up by one, with AddressHex going from 80 to
				// 81.
				this.ColumnSettingList[i].ID = i;
				// Index is set from the same counter, so Index equals ID for every entry once
				// construction ends.
				this.ColumnSettingList[i].Index = i;
			}
		}
	}
}
