/*
 * Describes the treasure grid as an ordered list of column entries, each binding a property with a
 * header and an initial sort direction. Some entries add a combo source, a check-box type or a
 * collapsed start. It follows the same pattern as the other column settings: the constructor
 * numbers entries by position, and a static count gives the number of frozen leading columns.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows;

namespace N14PK.Browse
{
    public class ColumnSettingKahou
    {
        public static int FrozenColumnCount //FrozenColumnCountは定数なので、定数をプロパティで参照できるようにした
        {
            get
            {
                return _FrozenColumnCount;
            }
        }

        /// <summary>
        /// Combo sources are read from Reference each time an instance is constructed. Only ID,
        /// 保有勢力 and AddressHex set IsReadOnly=true, and 保有武将 sets it false explicitly. The Bt*_44
        /// entries use the CHECK type. Bt4_44 through Bt7_44 and the three 未使用? fields start
        /// collapsed; every other column starts visible.
        /// </summary>
        public List<ColumnSettingItem> ColumnSettingList = new List<ColumnSettingItem>()
        {
		    		new ColumnSettingItem() { Property="ID", Header="ID", IsAscending=true, IsReadOnly=true },

								new ColumnSettingItem() { Property="Name", Header="名称", IsAscending=true },
								new ColumnSettingItem() { Property="Yomi", Header="読み", IsAscending=true },
								new ColumnSettingItem() { Property="SyuruiName", Header="種類", IsAscending=true, ColType=ColumnSettingItem.ColumnType.COMBO, ComboSource = Reference.KAHOU_SYURUI_NAME },
						  		new ColumnSettingItem() { Property="SyuruiSyousaiID", Header="種類詳細？", IsAscending=true },
						  		new ColumnSettingItem() { Property="ToukyuuName", Header="等級", IsAscending=false, ColType=ColumnSettingItem.ColumnType.COMBO, ComboSource=Reference.KAHOU_TOUKYUU_NAME },

						  		new ColumnSettingItem() { Property="HoyuuSeiryokuName", Header="保有勢力", IsAscending=true, IsReadOnly=true },
						  		new ColumnSettingItem() { Property="HoyuuBusyouName", Header="保有武将", IsAscending=true, IsReadOnly=false, ColType=ColumnSettingItem.ColumnType.COMBO, ComboSource=Reference.BusyouTbl.ChichiYoufuHaHaHaigusyaNameArray },
						  		new ColumnSettingItem() { Property="Bt0_44", Header="b0.44", IsAscending=false, ColType=ColumnSettingItem.ColumnType.CHECK },
						  		new ColumnSettingItem() { Property="Bt1_44", Header="b1.44", IsAscending=false, ColType=ColumnSettingItem.ColumnType.CHECK },
						  		new ColumnSettingItem() { Property="SanchiName", Header="産地", IsAscending=true, ColType=ColumnSettingItem.ColumnType.COMBO, ComboSource=Reference.KAHOU_SANCHI_NAME },
						  		new ColumnSettingItem() { Property="Bt4_44", Header="b4.44", IsAscending=false, ColType=ColumnSettingItem.ColumnType.CHECK ,Visibility=Visibility.Collapsed},
						  		new ColumnSettingItem() { Property="Bt5_44", Header="b5.44", IsAscending=false, ColType=ColumnSettingItem.ColumnType.CHECK ,Visibility=Visibility.Collapsed},
						  		new ColumnSettingItem() { Property="Bt6_44", Header="b6.44", IsAscending=false, ColType=ColumnSettingItem.ColumnType.CHECK ,Visibility=Visibility.Collapsed},
						  		new ColumnSettingItem() { Property="Bt7_44", Header="b7.44", IsAscending=false, ColType=ColumnSettingItem.ColumnType.CHECK ,Visibility=Visibility.Collapsed},
						  		new ColumnSettingItem() { Property="B1_45", Header="45 未使用?", IsAscending=false, IsReadOnly=true ,Visibility=Visibility.Collapsed},
						  		new ColumnSettingItem() { Property="B1_46", Header="46 未使用?", IsAscending=false, IsReadOnly=true ,Visibility=Visibility.Collapsed},
						  		new ColumnSettingItem() { Property="B1_47", Header="47 未使用?", IsAscending=false, IsReadOnly=true ,Visibility=Visibility.Collapsed},
								new ColumnSettingItem() { Property="AddressHex", Header="アドレス", IsAscending=true, IsReadOnly=true }
        };

        public ColumnSettingKahou()
        {
            // The list holds 19 entries, so positions run 0 to 18; for example 産地 gets 10 and
            // AddressHex gets 18.
            for (int i = 0; i < ColumnSettingList.Count; i++)
            {
                ColumnSettingList[i].ID = i;
                ColumnSettingList[i].Index = i;
            }
        }

        /// <summary>
        /// Counted from the start of ColumnSettingList, 2 freezes ID and 名称; adding an entry
        /// between them would change which column is frozen.
        /// </summary>
        private static int _FrozenColumnCount = 2;
    }
}
