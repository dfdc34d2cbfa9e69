/*
 * Describes the army-group grid as an ordered list of column entries. Each entry names a bound
 * property, a header and an initial sort direction, and may also mark the column read-only, give
 * it a combo source or start it collapsed. Each construction builds a new list, and the
 * constructor then stamps every entry with its position, so list order alone decides column
 * numbering. A separate static count, shared by all instances, says how many leading columns stay
 * frozen.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows;

namespace N14PK.Browse
{
    public class ColumnSettingGundan
    {
        public static int FrozenColumnCount //FrozenColumnCountは定数なので、定数をプロパティで参照できるようにした
        {
            get
            {
                return _FrozenColumnCount;
            }
        }

        /// <summary>
        /// This is an instance field initializer, so each construction creates fresh items and
        /// reads Reference.HoushinTbl.NameArray at that moment, before the constructor body runs.
        /// Only 方針 and the numeric fields from 金銭 through 58.4B lack IsReadOnly=true. The four
        /// list-string columns start collapsed while their matching count columns stay visible.
        /// </summary>
        public List<ColumnSettingItem> ColumnSettingList = new List<ColumnSettingItem>()
        {
		    		new ColumnSettingItem() { Property="ID", Header="ID", IsAscending=true, IsReadOnly=true },
								new ColumnSettingItem() { Property="SeiryokuName", Header="勢力", IsAscending=true, IsReadOnly=true },	//多分入力しても状況不変

								new ColumnSettingItem() { Property="GundanchouName", Header="軍団長", IsAscending=true, IsReadOnly=true },
								new ColumnSettingItem() { Property="HoushinName", Header="方針", IsAscending=true, ColType=ColumnSettingItem.ColumnType.COMBO, ComboSource=Reference.HoushinTbl.NameArray },
								new ColumnSettingItem() { Property="Kinsen", Header="金銭", IsAscending=false },
								new ColumnSettingItem() { Property="Hyourou", Header="兵糧", IsAscending=false },
								new ColumnSettingItem() { Property="Teppou", Header="鉄砲", IsAscending=false },
								new ColumnSettingItem() { Property="Gunba", Header="軍馬", IsAscending=false },
								new ColumnSettingItem() { Property="B4_54", Header="54.4B", IsAscending=false },
								new ColumnSettingItem() { Property="B4_58", Header="58.4B", IsAscending=false },
								new ColumnSettingItem() { Property="HonkyoName", Header="本拠", IsAscending=true, IsReadOnly=true },	//本拠データは拠点リストに存在
								new ColumnSettingItem() { Property="SeiryokuName2", Header="勢力2", IsAscending=true, IsReadOnly=true },
								new ColumnSettingItem() { Property="CntKyotenList_08", Header="拠点1数", IsAscending=false, IsReadOnly=true },
								new ColumnSettingItem() { Property="StrKyotenList_08", Header="拠点リスト1", IsAscending=false, IsReadOnly=true, Visibility=Visibility.Collapsed },
								new ColumnSettingItem() { Property="CntKyotenList_14", Header="拠点2数", IsAscending=false, IsReadOnly=true },
								new ColumnSettingItem() { Property="StrKyotenList_14", Header="拠点リスト2", IsAscending=false, IsReadOnly=true, Visibility=Visibility.Collapsed },
								new ColumnSettingItem() { Property="CntKyotenList_5C", Header="支配拠点数", IsAscending=false, IsReadOnly=true },
								new ColumnSettingItem() { Property="StrKyotenList_5C", Header="支配拠点リスト", IsAscending=false, IsReadOnly=true, Visibility=Visibility.Collapsed },
								new ColumnSettingItem() { Property="CntBusyouList_68", Header="武将数", IsAscending=false, IsReadOnly=true },
								new ColumnSettingItem() { Property="StrBusyouList_68", Header="武将リスト", IsAscending=false, IsReadOnly=true, Visibility=Visibility.Collapsed },
																new ColumnSettingItem() { Property="AddressHex", Header="アドレス", IsAscending=true, IsReadOnly=true }
        };

        public ColumnSettingGundan()
        {
            for (int i = 0; i < ColumnSettingList.Count; i++)
            {
                // ID and Index both take the list position, so AddressHex, the 21st entry, gets
                // 20; inserting an entry shifts every later one by one.
                ColumnSettingList[i].ID = i;
                ColumnSettingList[i].Index = i;
            }
        }

        /// <summary>
        /// Counted from the start of ColumnSettingList, 3 spans ID, 勢力 and 軍団長, so reordering those
        /// entries changes which columns are frozen.
        /// </summary>
        private static int _FrozenColumnCount = 3;
    }
}
