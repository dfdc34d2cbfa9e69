/*
 * Builds the fixed column layout for map districts.
 * The layout is an ordered list of ColumnSettingItem entries. Every entry names a bound property,
 * a header and an initial sort direction, and may add read-only, hidden, check-box or drop-down
 * settings. The class pairs a static frozen-column count, shared by all its instances, with a
 * per-instance list that is rebuilt on every construction. The constructor then numbers the
 * entries by position, so list order alone decides each column's ID and Index. Drop-down entries
 * take their choices from Reference members, which are read at the moment the list is built.
 */
using System.Collections.Generic;
using System.Windows;

namespace N14PK.Browse
{
    //-------------------------------------------------------------------------------
    public class ColumnSettingKukaku
    {
        //表示固定の列数
        public static int FrozenColumnCount
        {
            // This returns the private static field unchanged. ColumnSettingList is rebuilt for
            // each instance, but this value exists once for the whole type.
            get { return _FrozenColumnCount; }
        }
        /// <summary>
        /// 6 is the largest of the three counts. Counted from the start of the list, it covers ID2,
        /// GundanName, KuniName, KyotenName1, KukakuID and ShisetsuName. So the first drop-down
        /// column falls inside the block, and the next entry, KensetsuchuuShisetsuName, falls just
        /// outside it.
        /// </summary>
        private static int _FrozenColumnCount = 6;

        /// <summary>
        /// The first district entry binds ID2 under the header ID, so here the header and the
        /// property name differ. ShisetsuName and KensetsuchuuShisetsuName share
        /// ShisetsuTbl.KukakuyouNameArray, and the second of them is read-only. The three Max
        /// values set IsReadOnly=false explicitly, the three RankHosei values are locked, and the
        /// RankBase values take the default. Bt30_148, IsKakuchouzumi and the ten Rinsetsu entries
        /// are check boxes. B2_138 and B2_13A are the only visible B2_ entries, and B2_13A alone
        /// has a descriptive header.
        /// </summary>
        public List<ColumnSettingItem> ColumnSettingList = new List<ColumnSettingItem>()
        {
            new ColumnSettingItem(){ Property="ID2",            Header="ID",             IsAscending=true,  IsReadOnly=true },
            new ColumnSettingItem(){ Property="GundanName",     Header="所属",           IsAscending=true,  IsReadOnly=true },
            new ColumnSettingItem(){ Property="KuniName",       Header="国",             IsAscending=true,  IsReadOnly=true },
            new ColumnSettingItem(){ Property="KyotenName1",    Header="拠点",           IsAscending=true,  IsReadOnly=true },
            new ColumnSettingItem(){ Property="KukakuID",       Header="区画",           IsAscending=true,  IsReadOnly=true },

            new ColumnSettingItem(){ Property="ShisetsuName",             Header="施設",           IsAscending=true , ColType=ColumnSettingItem.ColumnType.COMBO, ComboSource=Reference.ShisetsuTbl.KukakuyouNameArray },
            new ColumnSettingItem(){ Property="KensetsuchuuShisetsuName", Header="建設中",         IsAscending=true , ColType=ColumnSettingItem.ColumnType.COMBO, ComboSource=Reference.ShisetsuTbl.KukakuyouNameArray, IsReadOnly=true },

            new ColumnSettingItem(){ Property="B1_01C",         Header="1C",               IsAscending=true,  Visibility=Visibility.Collapsed },
            new ColumnSettingItem(){ Property="B1_01D",         Header="1D",               IsAscending=true,  Visibility=Visibility.Collapsed },
            new ColumnSettingItem(){ Property="PosX",           Header="PosX",             IsAscending=true,   Visibility=Visibility.Collapsed },

            new ColumnSettingItem(){ Property="PosY",           Header="PosY",             IsAscending=true,  Visibility=Visibility.Collapsed },
            new ColumnSettingItem(){ Property="KokudakaMax",    Header="石高Max",          IsAscending=false,  IsReadOnly=false },
            new ColumnSettingItem(){ Property="SyougyouMax",    Header="商業Max",          IsAscending=false,  IsReadOnly=false },
            new ColumnSettingItem(){ Property="HeisyaMax",      Header="兵舎Max",          IsAscending=false,  IsReadOnly=false },
            new ColumnSettingItem(){ Property="KukakuBase",             Header="区画基本値",           IsAscending=false},

            new ColumnSettingItem(){ Property="KokudakaRankBase",        Header="石基本R",           IsAscending=false},
            new ColumnSettingItem(){ Property="SyougyouRankBase",        Header="商基本R",            IsAscending=false},
            new ColumnSettingItem(){ Property="HeisyaRankBase",          Header="兵基本R",          IsAscending=false},
            new ColumnSettingItem(){ Property="KokudakaRankHosei",       Header="石補正R",          IsAscending=false,   IsReadOnly=true},
            new ColumnSettingItem(){ Property="SyougyouRankHosei",       Header="商補正R",          IsAscending=false,   IsReadOnly=true},

            new ColumnSettingItem(){ Property="HeisyaRankHosei",         Header="兵補正R",          IsAscending=false,   IsReadOnly=true},
            new ColumnSettingItem(){ Property="Bt30_148",         Header="b30.148",          IsAscending=false,  IsReadOnly=false, ColType=ColumnSettingItem.ColumnType.CHECK },
            new ColumnSettingItem(){ Property="IsKakuchouzumi",         Header="拡張済",          IsAscending=false,  IsReadOnly=false, ColType=ColumnSettingItem.ColumnType.CHECK },
            new ColumnSettingItem(){ Property="Rinsetsu1",              Header="隣接1",            IsAscending=false, ColType=ColumnSettingItem.ColumnType.CHECK },
            new ColumnSettingItem(){ Property="Rinsetsu2",              Header="隣接2",            IsAscending=false, ColType=ColumnSettingItem.ColumnType.CHECK },

            new ColumnSettingItem(){ Property="Rinsetsu3",              Header="隣接3",            IsAscending=false, ColType=ColumnSettingItem.ColumnType.CHECK },
            new ColumnSettingItem(){ Property="Rinsetsu4",              Header="隣接4",            IsAscending=false, ColType=ColumnSettingItem.ColumnType.CHECK },
            new ColumnSettingItem(){ Property="Rinsetsu5",              Header="隣接5",            IsAscending=false, ColType=ColumnSettingItem.ColumnType.CHECK },
            new ColumnSettingItem(){ Property="Rinsetsu6",              Header="隣接6",            IsAscending=false, ColType=ColumnSettingItem.ColumnType.CHECK },
            new ColumnSettingItem(){ Property="Rinsetsu7",              Header="隣接7",            IsAscending=false, ColType=ColumnSettingItem.ColumnType.CHECK },

            new ColumnSettingItem(){ Property="Rinsetsu8",              Header="隣接8",            IsAscending=false, ColType=ColumnSettingItem.ColumnType.CHECK },
            new ColumnSettingItem(){ Property="Rinsetsu9",              Header="隣接9",            IsAscending=false, ColType=ColumnSettingItem.ColumnType.CHECK },
            new ColumnSettingItem(){ Property="Rinsetsu10",              Header="隣接10",           IsAscending=false, ColType=ColumnSettingItem.ColumnType.CHECK },
            new ColumnSettingItem(){ Property="B2_136",         Header="136.2B",           IsAscending=true,  Visibility=Visibility.Collapsed },
            new ColumnSettingItem(){ Property="B2_138",         Header="138.2B",           IsAscending=true,  },

            new ColumnSettingItem(){ Property="B2_13A",         Header="資源(施設ID)",           IsAscending=true,  },
            new ColumnSettingItem(){ Property="B2_13C",         Header="13C.2B",           IsAscending=true,  Visibility=Visibility.Collapsed },
            new ColumnSettingItem(){ Property="PosX2",          Header="PosX2",            IsAscending=true,  Visibility=Visibility.Collapsed },
            new ColumnSettingItem(){ Property="PosY2",          Header="PosY2",            IsAscending=true,  Visibility=Visibility.Collapsed },
            new ColumnSettingItem(){ Property="B2_142",         Header="142.2B",           IsAscending=true,  Visibility=Visibility.Collapsed },

            new ColumnSettingItem(){ Property="B2_144",         Header="144.2B",           IsAscending=true,  Visibility=Visibility.Collapsed },
            new ColumnSettingItem(){ Property="B2_146",         Header="146.2B",           IsAscending=true,  Visibility=Visibility.Collapsed },
            new ColumnSettingItem(){ Property="AddressHex",     Header="アドレス",       IsAscending=true,  IsReadOnly=true  },
        };








        //-------------------------------------------------------------------------------
        public ColumnSettingKukaku()
        {
            // The loop numbers the 43 district entries 0 through 42, so ID2 gets 0, ShisetsuName
            // gets 5 and AddressHex gets 42. The loop makes no check for duplicate Property
            // strings, so IDs stay unique by position even if two entries named the same property.
            for(int i=0 ; i<ColumnSettingList.Count ; i++)
            {
                // Because ID comes from position, Rinsetsu1 through Rinsetsu10 receive consecutive
                // IDs, 23 through 32. This holds only as long as they stay adjacent in the
                // initializer.
                ColumnSettingList[i].ID = i;
                // Index mirrors ID at construction. Any reordering applied later to one instance's
                // items does not reach other instances, because each instance has its own items.
                ColumnSettingList[i].Index = i;
            }
        }
    }
}
