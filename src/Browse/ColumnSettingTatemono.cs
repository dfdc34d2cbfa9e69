/*
 * Describes the building grid in the same shape as the other column settings: an ordered list of
 * column entries plus a static frozen count. Most entries here expose raw fields named by offset
 * and width. The ones whose headers carry 0固定? start collapsed. Construction fills the list, and
 * the constructor then numbers each entry by its position, so list order is column order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows;

namespace N14PK.Browse
{
    public class ColumnSettingTatemono
    {
        /// <summary>
        /// Static and read through the class, so every instance and every grid using this setting
        /// sees the same count.
        /// </summary>
        public static int FrozenColumnCount //FrozenColumnCountは定数なので、定数をプロパティで参照できるようにした
        {
            get
            {
                return _FrozenColumnCount;
            }
        }

        /// <summary>
        /// Rebuilt with fresh items and fresh reads of Reference.YousyoTbl and
        /// Reference.ShisetsuTbl on every construction. Only ID, 所属, 国 and 拠点 set IsReadOnly=true,
        /// even though 拠点 also names a combo source. 施設 sets it false explicitly, and every later
        /// entry leaves it at ColumnSettingItem's default. Nine raw fields start collapsed: B1_14
        /// to B1_17, B2_1E and B1_25 to B1_27.
        /// </summary>
        public List<ColumnSettingItem> ColumnSettingList = new List<ColumnSettingItem>()
        {
		    		new ColumnSettingItem() { Property="ID", Header="ID", IsAscending=true, IsReadOnly=true },
								new ColumnSettingItem() { Property="GundanName", Header="所属", IsAscending=true, IsReadOnly=true },	//多分入力しても状況不変
								new ColumnSettingItem() { Property="KuniName", Header="国", IsAscending=true, IsReadOnly=true },	//多分入力しても状況不変

								new ColumnSettingItem() { Property="KyotenName", Header="拠点", IsAscending=true, IsReadOnly=true, ColType=ColumnSettingItem.ColumnType.COMBO, ComboSource=Reference.YousyoTbl.AllKyotenNameArray },
								new ColumnSettingItem() { Property="ShisetsuName", Header="施設", IsAscending=true, IsReadOnly=false, ColType=ColumnSettingItem.ColumnType.COMBO, ComboSource=Reference.ShisetsuTbl.NameArray },
								new ColumnSettingItem() { Property="TaikyuuNow", Header="現耐久", IsAscending=true },

								new ColumnSettingItem() { Property="B4_08", Header="08.4B", IsAscending=false },
								new ColumnSettingItem() { Property="B4_0C", Header="0C.4B", IsAscending=false },
								new ColumnSettingItem() { Property="CapPosX", Header="CapPosX", IsAscending=true },
								new ColumnSettingItem() { Property="CapPosY", Header="CapPosY", IsAscending=true },
								new ColumnSettingItem() { Property="B1_14", Header="14 0固定?", IsAscending=false ,Visibility=Visibility.Collapsed},
								new ColumnSettingItem() { Property="B1_15", Header="15 0固定?", IsAscending=false ,Visibility=Visibility.Collapsed},
								new ColumnSettingItem() { Property="B1_16", Header="16 0固定?", IsAscending=false ,Visibility=Visibility.Collapsed},
								new ColumnSettingItem() { Property="B1_17", Header="17 0固定?", IsAscending=false ,Visibility=Visibility.Collapsed},
								new ColumnSettingItem() { Property="B2_1E", Header="1E.2B 0固定?", IsAscending=false ,Visibility=Visibility.Collapsed},
								new ColumnSettingItem() { Property="B1_20", Header="20", IsAscending=false },
								new ColumnSettingItem() { Property="B1_21", Header="21", IsAscending=false },
								new ColumnSettingItem() { Property="B1_22", Header="22", IsAscending=false },
								new ColumnSettingItem() { Property="B1_23", Header="23", IsAscending=false },
								new ColumnSettingItem() { Property="B1_24", Header="24", IsAscending=false },
								new ColumnSettingItem() { Property="B1_25", Header="25 0固定?", IsAscending=false ,Visibility=Visibility.Collapsed},
								new ColumnSettingItem() { Property="B1_26", Header="26 0固定?", IsAscending=false ,Visibility=Visibility.Collapsed},
								new ColumnSettingItem() { Property="B1_27", Header="27 0固定?", IsAscending=false ,Visibility=Visibility.Collapsed},
								new ColumnSettingItem() { Property="B1_2C", Header="2C", IsAscending=false },
								new ColumnSettingItem() { Property="B1_2D", Header="2D", IsAscending=false },
								new ColumnSettingItem() { Property="B2_2E", Header="2E.2B", IsAscending=false },
																new ColumnSettingItem() { Property="AddressHex", Header="アドレス", IsAscending=true, IsReadOnly=true}
        };

        public ColumnSettingTatemono()
        {
            // Runs after the field initializer has built all 27 entries, so ID and Index run 0
            // through 26, with 現耐久 at 5 and AddressHex last at 26.
            for (int i = 0; i < ColumnSettingList.Count; i++)
            {
                ColumnSettingList[i].ID = i;
                ColumnSettingList[i].Index = i;
            }
        }

        /// <summary>
        /// 5 covers the first five entries, ID, 所属, 国, 拠点 and 施設. Inserting a column before 施設
        /// would push 施設 out of the frozen span.
        /// </summary>
        private static int _FrozenColumnCount = 5;
    }
}
