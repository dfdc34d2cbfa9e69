/*
 * Builds the fixed column layout for castles.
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
    public class ColumnSettingKyoten
    {

        //表示固定の列数
        public static int FrozenColumnCount
        {
            // The property has no setter and is static, so callers read it through the type name,
            // as ColumnSettingKyoten.FrozenColumnCount, without needing an instance. The
            // value is the same however many castle layouts exist.
            get { return _FrozenColumnCount; }
        }
        /// <summary>
        /// Counted from the start of the list, 4 covers ID, Name, ShisetsuName and GundanName, so
        /// Yomi is the first column outside the block. GundanName sits fourth here but second in
        /// the officer layout, so the same count of 4 freezes a different set of properties in each
        /// class.
        /// </summary>
        private static int _FrozenColumnCount = 4;

        /// <summary>
        /// In the castle layout, the leading identity and name columns all set IsReadOnly=true.
        /// Current and maximum economy values come in pairs, and only the maximums are locked
        /// explicitly. The seven Joukaku columns share JoukakuTbl.NameArray as their drop-down
        /// source. Every B1_, B2_ and B4_ entry is hidden and has no combo source. From
        /// CntHouiButaiList onward every entry is read-only and comes as a Cnt entry followed by a
        /// Str entry, with a few counts visible and every Str entry hidden. GundanName carries a
        /// combo source even though it is read-only here, unlike its editable counterpart in the
        /// officer layout.
        /// </summary>
        public List<ColumnSettingItem> ColumnSettingList = new List<ColumnSettingItem>()
        {
            new ColumnSettingItem(){ Property="ID",                        Header="ID",             IsAscending=true,  IsReadOnly=true },
            new ColumnSettingItem(){ Property="Name",                      Header="拠点",           IsAscending=true,  IsReadOnly=true },
            new ColumnSettingItem(){ Property="ShisetsuName",              Header="種類",           IsAscending=true,  IsReadOnly=true },
            new ColumnSettingItem(){ Property="GundanName",                Header="所属",           IsAscending=true,  IsReadOnly=true, ColType=ColumnSettingItem.ColumnType.COMBO, ComboSource=Reference.GundanTbl.NameArray },
            new ColumnSettingItem(){ Property="Yomi",                      Header="読み",           IsAscending=true,  IsReadOnly=true },

            new ColumnSettingItem(){ Property="KuniName",                  Header="国",             IsAscending=true,  IsReadOnly=true },
            new ColumnSettingItem(){ Property="JousyuName",                Header="城主",           IsAscending=true,  IsReadOnly=true },
            new ColumnSettingItem(){ Property="BugyouName",                Header="奉行",           IsAscending=true,  IsReadOnly=true },
            new ColumnSettingItem(){ Property="Heisuu",                    Header="兵数",           IsAscending=false },
            new ColumnSettingItem(){ Property="Jinkou",                    Header="人口",           IsAscending=false },

            new ColumnSettingItem(){ Property="Tamichuu",                  Header="民忠",           IsAscending=false},
            new ColumnSettingItem(){ Property="TaikyuuNow",                Header="耐久",           IsAscending=false},
            new ColumnSettingItem(){ Property="TaikyuuMax",                Header="耐久MAX",        IsAscending=false},
            new ColumnSettingItem(){ Property="Shiki",                     Header="士気",           IsAscending=false},
            new ColumnSettingItem(){ Property="KokudakaNow",               Header="石高",           IsAscending=false},

            new ColumnSettingItem(){ Property="KokudakaMax",               Header="石高MAX",        IsAscending=false, IsReadOnly=true},
            new ColumnSettingItem(){ Property="SyougyouNow",               Header="商業",           IsAscending=false},
            new ColumnSettingItem(){ Property="SyougyouMax",               Header="商業MAX",        IsAscending=false, IsReadOnly=true},
            new ColumnSettingItem(){ Property="HeisyaNow",                 Header="兵舎",           IsAscending=false},
            new ColumnSettingItem(){ Property="HeisyaMax",                 Header="兵舎MAX",        IsAscending=false, IsReadOnly=true},

            new ColumnSettingItem(){ Property="Joukaku1Name",              Header="城郭:天守",      IsAscending=false, ColType=ColumnSettingItem.ColumnType.COMBO, ComboSource=Reference.JoukakuTbl.NameArray },
            new ColumnSettingItem(){ Property="Joukaku2Name",              Header="城郭:城門",      IsAscending=false, ColType=ColumnSettingItem.ColumnType.COMBO, ComboSource=Reference.JoukakuTbl.NameArray },
            new ColumnSettingItem(){ Property="Joukaku3Name",              Header="城郭:塀",        IsAscending=false, ColType=ColumnSettingItem.ColumnType.COMBO, ComboSource=Reference.JoukakuTbl.NameArray },
            new ColumnSettingItem(){ Property="Joukaku4Name",              Header="城郭:出丸",      IsAscending=false, ColType=ColumnSettingItem.ColumnType.COMBO, ComboSource=Reference.JoukakuTbl.NameArray },
            new ColumnSettingItem(){ Property="Joukaku5Name",              Header="城郭:矢倉",      IsAscending=false, ColType=ColumnSettingItem.ColumnType.COMBO, ComboSource=Reference.JoukakuTbl.NameArray },

            new ColumnSettingItem(){ Property="Joukaku6Name",              Header="城郭:曲輪",      IsAscending=false, ColType=ColumnSettingItem.ColumnType.COMBO, ComboSource=Reference.JoukakuTbl.NameArray },
            new ColumnSettingItem(){ Property="Joukaku7Name",              Header="城郭:施設",      IsAscending=false, ColType=ColumnSettingItem.ColumnType.COMBO, ComboSource=Reference.JoukakuTbl.NameArray },
            new ColumnSettingItem(){ Property="B4_0108",                   Header="108.4B",         IsAscending=false, Visibility=Visibility.Collapsed },
            new ColumnSettingItem(){ Property="B4_010C",                   Header="10C.4B",         IsAscending=false, Visibility=Visibility.Collapsed },
            new ColumnSettingItem(){ Property="B4_0110",                   Header="110.4B",         IsAscending=false, Visibility=Visibility.Collapsed },

            new ColumnSettingItem(){ Property="B4_0114",                   Header="114.4B",         IsAscending=false, Visibility=Visibility.Collapsed },
            new ColumnSettingItem(){ Property="B4_0118",                   Header="118.4B",         IsAscending=false, Visibility=Visibility.Collapsed },
            new ColumnSettingItem(){ Property="B4_011C",                   Header="11C.4B",         IsAscending=false, Visibility=Visibility.Collapsed },
            new ColumnSettingItem(){ Property="B4_0120",                   Header="120.4B",         IsAscending=false, Visibility=Visibility.Collapsed },
            new ColumnSettingItem(){ Property="B4_0124",                   Header="124.4B",         IsAscending=false, Visibility=Visibility.Collapsed },

            new ColumnSettingItem(){ Property="B4_0128",                   Header="128.4B",         IsAscending=false, Visibility=Visibility.Collapsed },
            new ColumnSettingItem(){ Property="B4_012C",                   Header="12C.4B",         IsAscending=false, Visibility=Visibility.Collapsed },
            new ColumnSettingItem(){ Property="B2_0130",                   Header="130.2B",         IsAscending=false, Visibility=Visibility.Collapsed },
            new ColumnSettingItem(){ Property="B2_0132",                   Header="132.2B",         IsAscending=false, Visibility=Visibility.Collapsed },
            new ColumnSettingItem(){ Property="B1_0134",                   Header="134",            IsAscending=false, Visibility=Visibility.Collapsed },

            new ColumnSettingItem(){ Property="B1_0135",                   Header="135",            IsAscending=false, Visibility=Visibility.Collapsed },
            new ColumnSettingItem(){ Property="B1_0136",                   Header="136",            IsAscending=false, Visibility=Visibility.Collapsed },
            new ColumnSettingItem(){ Property="B1_0137",                   Header="137",            IsAscending=false, Visibility=Visibility.Collapsed },
            new ColumnSettingItem(){ Property="B1_0138",                   Header="138",            IsAscending=false, Visibility=Visibility.Collapsed },
            new ColumnSettingItem(){ Property="B1_0139",                   Header="139",            IsAscending=false, Visibility=Visibility.Collapsed },

            new ColumnSettingItem(){ Property="B1_013A",                   Header="13A",            IsAscending=false, Visibility=Visibility.Collapsed },
            new ColumnSettingItem(){ Property="B1_013B",                   Header="13B",            IsAscending=false, Visibility=Visibility.Collapsed },
            new ColumnSettingItem(){ Property="B2_013C",                   Header="13C.2B",         IsAscending=false, Visibility=Visibility.Collapsed },
            new ColumnSettingItem(){ Property="B2_013E",                   Header="13E.2B",         IsAscending=false, Visibility=Visibility.Collapsed },
            new ColumnSettingItem(){ Property="B2_0140",                   Header="140.2B",         IsAscending=false, Visibility=Visibility.Collapsed },

            new ColumnSettingItem(){ Property="B2_0142",                   Header="142.2B",         IsAscending=false, Visibility=Visibility.Collapsed },
            new ColumnSettingItem(){ Property="B2_0144",                   Header="144.2B",         IsAscending=false, Visibility=Visibility.Collapsed },
            new ColumnSettingItem(){ Property="B2_0146",                   Header="146.2B",         IsAscending=false, Visibility=Visibility.Collapsed },
            new ColumnSettingItem(){ Property="B2_0148",                   Header="148.2B",         IsAscending=false, Visibility=Visibility.Collapsed },
            new ColumnSettingItem(){ Property="B2_014A",                   Header="14A.2B",         IsAscending=false, Visibility=Visibility.Collapsed },

            new ColumnSettingItem(){ Property="CntHouiButaiList",          Header="包囲",           IsAscending=false, IsReadOnly=true },
            new ColumnSettingItem(){ Property="StrHouiButaiList",          Header="包囲部隊リスト", IsAscending=false, IsReadOnly=true,  Visibility=Visibility.Collapsed,},
            new ColumnSettingItem(){ Property="CntList_0030",              Header="CntList30",      IsAscending=false, IsReadOnly=true,  Visibility=Visibility.Collapsed,},
            new ColumnSettingItem(){ Property="StrNyuujouKanouButaiList",  Header="List30",         IsAscending=false, IsReadOnly=true,  Visibility=Visibility.Collapsed,},
            new ColumnSettingItem(){ Property="CntList_0044",              Header="CntList44",      IsAscending=false, IsReadOnly=true,  Visibility=Visibility.Collapsed,},

            new ColumnSettingItem(){ Property="StrList_0044",              Header="List44",         IsAscending=false, IsReadOnly=true,  Visibility=Visibility.Collapsed,},
            new ColumnSettingItem(){ Property="CntSyutsujinButaiList",     Header="出陣",           IsAscending=false, IsReadOnly=true },
            new ColumnSettingItem(){ Property="StrSyutsujinButaiList",     Header="出陣部隊リスト", IsAscending=false, IsReadOnly=true,    Visibility=Visibility.Collapsed },
            new ColumnSettingItem(){ Property="CntNinmuBusyouList",        Header="任務",           IsAscending=false, IsReadOnly=true,  Visibility=Visibility.Collapsed },
            new ColumnSettingItem(){ Property="StrNinmuBusyouList",        Header="任務武将リスト", IsAscending=false, IsReadOnly=true,  Visibility=Visibility.Collapsed },

            new ColumnSettingItem(){ Property="CntList_0068",              Header="CntList68",      IsAscending=false, IsReadOnly=true,  Visibility=Visibility.Collapsed },
            new ColumnSettingItem(){ Property="StrList_0068",              Header="List68",         IsAscending=false, IsReadOnly=true,  Visibility=Visibility.Collapsed },
            new ColumnSettingItem(){ Property="CntKoudouKanouBusyouList",  Header="行動可能",       IsAscending=false, IsReadOnly=true },
            new ColumnSettingItem(){ Property="StrKoudouKanouBusyouList",  Header="行動可能リスト", IsAscending=false, IsReadOnly=true,  Visibility=Visibility.Collapsed },
            new ColumnSettingItem(){ Property="CntList_0080",              Header="CntList80",      IsAscending=false, IsReadOnly=true,  Visibility=Visibility.Collapsed },

            new ColumnSettingItem(){ Property="StrList_0080",              Header="List80",         IsAscending=false, IsReadOnly=true,   Visibility=Visibility.Collapsed },
            new ColumnSettingItem(){ Property="CntRouninList",             Header="浪人",           IsAscending=false, IsReadOnly=true },
            new ColumnSettingItem(){ Property="StrRouninList",             Header="浪人リスト",     IsAscending=false, IsReadOnly=true,  Visibility=Visibility.Collapsed },
            new ColumnSettingItem(){ Property="CntList_0098",              Header="CntList98",      IsAscending=false,  IsReadOnly=true,  Visibility=Visibility.Collapsed },
            new ColumnSettingItem(){ Property="StrBusyouList_0098",        Header="List98",         IsAscending=false,  IsReadOnly=true,  Visibility=Visibility.Collapsed },

            new ColumnSettingItem(){ Property="CntBusyouList_00A4",        Header="周辺部隊",       IsAscending=false, IsReadOnly=true },
            new ColumnSettingItem(){ Property="StrBusyouList_00A4",        Header="周辺部隊リスト", IsAscending=false, IsReadOnly=true, Visibility=Visibility.Collapsed },
            new ColumnSettingItem(){ Property="CntTatemonoList",           Header="建物",           IsAscending=false, IsReadOnly=true, Visibility=Visibility.Collapsed },
            new ColumnSettingItem(){ Property="StrTatemonoList",           Header="建物リスト",     IsAscending=false, IsReadOnly=true, Visibility=Visibility.Collapsed },
            new ColumnSettingItem(){ Property="AddressHex",                Header="アドレス",       IsAscending=true,  IsReadOnly=true  },
        };







        //-------------------------------------------------------------------------------
        public ColumnSettingKyoten()
        {
            // The loop numbers the 80 castle entries 0 through 79, so AddressHex, the last in the
            // list, gets 79. Each instance has its own list, so a second ColumnSettingKyoten
            // numbers its own fresh items and leaves the first instance's items unchanged.
            for(int i=0 ; i<ColumnSettingList.Count ; i++)
            {
                // Numbering follows the order in which entries are written, so adding a B1_ entry
                // among the hidden ones shifts the ID of every Cnt and Str entry after it, and of
                // AddressHex.
                ColumnSettingList[i].ID = i;
                // Index starts equal to ID here too. This constructor is the only code in the
                // class that writes either value.
                ColumnSettingList[i].Index = i;
            }
        }
    }
}
