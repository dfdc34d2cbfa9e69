/*
 * Builds three fixed column layouts: one for officers, one for castles and one for map districts.
 * Each layout is an ordered list of ColumnSettingItem entries. Every entry names a bound property,
 * a header and an initial sort direction, and may add read-only, hidden, check-box or drop-down
 * settings. Each layout class pairs a static frozen-column count, shared by all its instances,
 * with a per-instance list that is rebuilt on every construction. The constructor then numbers the
 * entries by position, so list order alone decides each column's ID and Index. Drop-down entries
 * take their choices from Reference members, which are read at the moment the list is built.
 */
using System.Collections.Generic;
using System.Windows;

namespace N14PK.Browse
{

    //-------------------------------------------------------------------------------
    public class ColumnSettingBusyou
    {

        //表示固定の列数
        public static int FrozenColumnCountArray
        {
            // The count is read-only from outside because there is no setter and the backing field
            // is private. This class never reassigns the field, so callers always get the value
            // set at type initialisation.
            get { return _FrozenColumnCountArray; }
        }
        /// <summary>
        /// Counted from the start of the list order that the constructor numbers, 4 covers ID,
        /// GundanName, Name and KyotenName, which leaves Syozai as the first column outside the
        /// block. Moving an entry into or out of the first four positions changes which columns the
        /// count covers, with no change needed here. Because the field is static, one value serves
        /// every ColumnSettingBusyou instance.
        /// </summary>
        private static int _FrozenColumnCountArray = 4;

        /// <summary>
        /// This is a field initializer, so it runs on every construction before the constructor
        /// body. Each instance therefore owns a new list of new item objects, and changing one
        /// instance's items leaves another instance untouched. ComboSource is set from whatever
        /// each Reference member returns at that moment. Chichi, Youfu, Haigusya and Haha all take
        /// it from the same ChichiYoufuHaHaHaigusyaNameArray, and Kuni and ToujouKuni share
        /// KuniTbl.NameArray. Haha and MibunSyousai keep a combo source even though they are
        /// read-only, while Mibun is the editable one. Property is a plain string, so the compiler
        /// does not catch a renamed member here. Entries that omit IsReadOnly, ColType or
        /// Visibility get ColumnSettingItem's own defaults.
        /// </summary>
        public List<ColumnSettingItem> ColumnSettingList = new List<ColumnSettingItem>()
        {
            new ColumnSettingItem(){ Property="ID",                 Header="ID",             IsAscending=true,  IsReadOnly=true },
            new ColumnSettingItem(){ Property="GundanName",         Header="所属",           IsAscending=true,  IsReadOnly=false, ColType=ColumnSettingItem.ColumnType.COMBO, ComboSource=Reference.GundanTbl.NameArray },
            new ColumnSettingItem(){ Property="Name",               Header="名前",           IsAscending=true,  IsReadOnly=true },
            new ColumnSettingItem(){ Property="KyotenName",         Header="拠点",           IsAscending=true,  IsReadOnly=false, ColType=ColumnSettingItem.ColumnType.COMBO, ComboSource=Reference.YousyoTbl.KyotenNameArray },
            new ColumnSettingItem(){ Property="Syozai",             Header="所在",           IsAscending=true,  IsReadOnly=true },

            new ColumnSettingItem(){ Property="Sei",                Header="姓",             IsAscending=true,                           Visibility=Visibility.Collapsed },
            new ColumnSettingItem(){ Property="Mei",                Header="名",             IsAscending=true,                           Visibility=Visibility.Collapsed },
            new ColumnSettingItem(){ Property="SeiYomi",            Header="姓読み",         IsAscending=true,                           Visibility=Visibility.Collapsed },
            new ColumnSettingItem(){ Property="MeiYomi",            Header="名読み",         IsAscending=true,                           Visibility=Visibility.Collapsed },
            new ColumnSettingItem(){ Property="Mei2",               Header="名2",            IsAscending=true,                           Visibility=Visibility.Collapsed },

            new ColumnSettingItem(){ Property="MeiYomi2",           Header="名2読み",        IsAscending=true,                           Visibility=Visibility.Collapsed },
            new ColumnSettingItem(){ Property="KetsuzokuID",        Header="血族",           IsAscending=true, },
            new ColumnSettingItem(){ Property="Chichi",             Header="実父",           IsAscending=true,  IsReadOnly=false, ColType=ColumnSettingItem.ColumnType.COMBO, ComboSource=Reference.BusyouTbl.ChichiYoufuHaHaHaigusyaNameArray },
            new ColumnSettingItem(){ Property="Youfu",              Header="養父",           IsAscending=true,  IsReadOnly=false, ColType=ColumnSettingItem.ColumnType.COMBO, ComboSource=Reference.BusyouTbl.ChichiYoufuHaHaHaigusyaNameArray },
            new ColumnSettingItem(){ Property="Haigusya",           Header="配偶者",         IsAscending=true,  IsReadOnly=false, ColType=ColumnSettingItem.ColumnType.COMBO, ComboSource=Reference.BusyouTbl.ChichiYoufuHaHaHaigusyaNameArray },

            new ColumnSettingItem(){ Property="Haha",               Header="母",             IsAscending=true,  IsReadOnly=true,                          Visibility=Visibility.Collapsed , ColType=ColumnSettingItem.ColumnType.COMBO, ComboSource=Reference.BusyouTbl.ChichiYoufuHaHaHaigusyaNameArray },
            new ColumnSettingItem(){ Property="StrShinaiList",      Header="親愛武将",       IsAscending=true,  IsReadOnly=true,                          Visibility=Visibility.Collapsed },
            new ColumnSettingItem(){ Property="StrKenoList",        Header="嫌悪武将",       IsAscending=true,  IsReadOnly=true,                          Visibility=Visibility.Collapsed },
            new ColumnSettingItem(){ Property="MibunSyousai",       Header="身分",           IsAscending=true,  IsReadOnly=true,  ColType=ColumnSettingItem.ColumnType.COMBO, ComboSource=Reference.MIBUN_SYOUSAI_NAME },
            new ColumnSettingItem(){ Property="Mibun",              Header="状態",Tip="ゲーム内で表示される身分",           IsAscending=true,  IsReadOnly=false,  ColType=ColumnSettingItem.ColumnType.COMBO, ComboSource=Reference.MIBUN_NAME },

            new ColumnSettingItem(){ Property="IsIchimon",          Header="一門",           IsAscending=false, IsReadOnly=true, ColType=ColumnSettingItem.ColumnType.CHECK },
            new ColumnSettingItem(){ Property="IsJousyu",           Header="城主",           IsAscending=false, ColType=ColumnSettingItem.ColumnType.CHECK },
            new ColumnSettingItem(){ Property="IsBugyou",           Header="奉行",           IsAscending=false, ColType=ColumnSettingItem.ColumnType.CHECK },
            new ColumnSettingItem(){ Property="IsJosei",            Header="女性",           IsAscending=false, ColType=ColumnSettingItem.ColumnType.CHECK },
            new ColumnSettingItem(){ Property="Nenrei",             Header="年齢",           IsAscending=true,  },

            new ColumnSettingItem(){ Property="Yomei",              Header="余命",           IsAscending=true,  },
            new ColumnSettingItem(){ Property="Shikan",             Header="仕官",           IsAscending=false, },
            new ColumnSettingItem(){ Property="Seinen",             Header="生年",           IsAscending=true,                            Visibility=Visibility.Collapsed },
            new ColumnSettingItem(){ Property="Toujounen",          Header="登場年",         IsAscending=true,  },
            new ColumnSettingItem(){ Property="Botsunen",           Header="没年",           IsAscending=true,                            Visibility=Visibility.Collapsed },

            new ColumnSettingItem(){ Property="ShikanNen",          Header="仕官年",         IsAscending=true,                            Visibility=Visibility.Collapsed },
            new ColumnSettingItem(){ Property="ChuuseiDisp",        Header="忠誠",           IsAscending=true,  IsReadOnly=true,  },
            new ColumnSettingItem(){ Property="HitsuyouChuusei",    Header="必要忠誠",       IsAscending=false, },
            new ColumnSettingItem(){ Property="ChuuseiHoseiGoukei", Header="忠誠補正計",     IsAscending=true,  IsReadOnly=true,                          Visibility=Visibility.Collapsed },
            new ColumnSettingItem(){ Property="Hanshin",            Header="叛心",           IsAscending=false, },

            new ColumnSettingItem(){ Property="Syugi",              Header="主義",           IsAscending=false,  },
            new ColumnSettingItem(){ Property="Souzou",             Header="創造",           IsAscending=false,                           Visibility=Visibility.Collapsed },
            new ColumnSettingItem(){ Property="Shidou",             Header="士道",           IsAscending=true,  ColType=ColumnSettingItem.ColumnType.COMBO, ComboSource=Reference.SHIDOU_NAME },
            new ColumnSettingItem(){ Property="TousotsuGoukei",     Header="統率",           IsAscending=false,  },
            new ColumnSettingItem(){ Property="BuyuuGoukei",        Header="武勇",           IsAscending=false,  },
            
            new ColumnSettingItem(){ Property="ChiryakuGoukei",     Header="知略",           IsAscending=false,  },
            new ColumnSettingItem(){ Property="SeijiGoukei",        Header="政治",           IsAscending=false,  },
            new ColumnSettingItem(){ Property="Tousotsu",           Header="統率基礎",       IsAscending=false,                           Visibility=Visibility.Collapsed },
            new ColumnSettingItem(){ Property="Buyuu",              Header="武勇基礎",       IsAscending=false,                           Visibility=Visibility.Collapsed },
            new ColumnSettingItem(){ Property="Chiryaku",           Header="知略基礎",       IsAscending=false,                           Visibility=Visibility.Collapsed },

            new ColumnSettingItem(){ Property="Seiji",              Header="政治基礎",       IsAscending=false,                           Visibility=Visibility.Collapsed },
            new ColumnSettingItem(){ Property="TousotsuKeiken",     Header="統率経験",       IsAscending=false,                           Visibility=Visibility.Collapsed },
            new ColumnSettingItem(){ Property="BuyuuKeiken",        Header="武勇経験",       IsAscending=false,                           Visibility=Visibility.Collapsed },
            new ColumnSettingItem(){ Property="ChiryakuKeiken",     Header="知略経験",       IsAscending=false,                           Visibility=Visibility.Collapsed },
            new ColumnSettingItem(){ Property="SeijiKeiken",        Header="政治経験",       IsAscending=false,                           Visibility=Visibility.Collapsed },

            new ColumnSettingItem(){ Property="StrSenpouList",      Header="戦法",           IsAscending=true,ColType=ColumnSettingItem.ColumnType.COMBO, ComboSource=Reference.SenpouTbl.NameArray },
            new ColumnSettingItem(){ Property="Tokuseisuu",         Header="特性数",         IsAscending=false,IsReadOnly=true,  },
            new ColumnSettingItem(){ Property="Kahou",              Header="家宝",           IsAscending=false,IsReadOnly=false, ColType=ColumnSettingItem.ColumnType.COMBO, ComboSource=Reference.KahouTbl.NameArray },
            new ColumnSettingItem(){ Property="Syoubyou",           Header="傷病",           IsAscending=false,  ColType=ColumnSettingItem.ColumnType.COMBO, ComboSource=Reference.SYOUBYOU_NAME },
            new ColumnSettingItem(){ Property="Kuni",               Header="国1", Tip="使われ方不明",              IsAscending=true ,ColType=ColumnSettingItem.ColumnType.COMBO, ComboSource=Reference.KuniTbl.NameArray },

            new ColumnSettingItem(){ Property="ToujouKuni",         Header="登場国",         IsAscending=true ,ColType=ColumnSettingItem.ColumnType.COMBO, ComboSource=Reference.KuniTbl.NameArray },
            new ColumnSettingItem(){ Property="SeiryokuName",       Header="勢力",           IsAscending=true ,IsReadOnly=true  },
            new ColumnSettingItem(){ Property="Kaku",               Header="格",             IsAscending=false, ColType=ColumnSettingItem.ColumnType.COMBO, ComboSource=Reference.BUSYOU_KAKU_NAME },
            new ColumnSettingItem(){ Property="SeichouType",        Header="成長型",         IsAscending=true, ColType=ColumnSettingItem.ColumnType.COMBO, ComboSource=Reference.SeichouTypeTbl.NameArray },
            new ColumnSettingItem(){ Property="IsByoushi",          Header="病死",           IsAscending=false , ColType=ColumnSettingItem.ColumnType.CHECK },

            new ColumnSettingItem(){ Property="IsInkyo",            Header="隠居",           IsAscending=false,IsReadOnly=true , ColType=ColumnSettingItem.ColumnType.CHECK },
            new ColumnSettingItem(){ Property="Aisyou",             Header="相性",           IsAscending=true  },
            new ColumnSettingItem(){ Property="Shinkou",            Header="信仰",           IsAscending=true, ColType=ColumnSettingItem.ColumnType.COMBO, ComboSource=Reference.SHINKOU_NAME },
            new ColumnSettingItem(){ Property="Syutsuji",           Header="出自",           IsAscending=true, ColType=ColumnSettingItem.ColumnType.COMBO, ComboSource=Reference.SYUTSUJI_NAME },
            new ColumnSettingItem(){ Property="KaoguraID1",         Header="顔ID1",          IsAscending=true },

            new ColumnSettingItem(){ Property="KaoguraID2",         Header="顔ID2",          IsAscending=true },
            new ColumnSettingItem(){ Property="IsLLKao" ,           Header="LL顔",           IsAscending=false, ColType=ColumnSettingItem.ColumnType.CHECK },
            new ColumnSettingItem(){ Property="KoeType",            Header="声タイプ",       IsAscending=true, ColType=ColumnSettingItem.ColumnType.COMBO, ComboSource=Reference.KOE_TYPE_NAME },
            new ColumnSettingItem(){ Property="AddressHex",         Header="アドレス",       IsAscending=true, IsReadOnly=true  },
        };







        //-------------------------------------------------------------------------------
        public ColumnSettingBusyou()
        {
            // Field initializers have already filled ColumnSettingList when this body runs. The
            // loop therefore sees all 69 officer entries and numbers them 0 through 68 in the
            // order they are written: ID gets 0, Name gets 2 and AddressHex, the last entry, gets
            // 68. Only items present at this point are numbered. Anything a caller appends to the
            // public list later keeps whatever ID and Index ColumnSettingItem starts with.
            for(int i=0 ; i<ColumnSettingList.Count ; i++)
            {
                // ID is the entry's position in the initializer, not anything derived from its
                // Property string. Inserting an entry mid-list shifts the ID of every entry after
                // it. For example, a new entry placed at position 5 would push Sei from 5 to 6 and
                // AddressHex from 68 to 69.
                ColumnSettingList[i].ID = i;
                // Index receives the same position as ID, so the two agree for every entry right
                // after construction. Nothing else in this class writes either one afterwards.
                ColumnSettingList[i].Index = i;
            }
        }
    }




    //-------------------------------------------------------------------------------
    public class ColumnSettingKyoten
    {

        //表示固定の列数
        public static int FrozenColumnCountArray
        {
            // The property has no setter and is static, so callers read it through the type name,
            // as ColumnSettingKyoten.FrozenColumnCountArray, without needing an instance. The
            // value is the same however many castle layouts exist.
            get { return _FrozenColumnCountArray; }
        }
        /// <summary>
        /// Counted from the start of the list, 4 covers ID, Name, ShisetsuName and GundanName, so
        /// Yomi is the first column outside the block. GundanName sits fourth here but second in
        /// the officer layout, so the same count of 4 freezes a different set of properties in each
        /// class.
        /// </summary>
        private static int _FrozenColumnCountArray = 4;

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







    //-------------------------------------------------------------------------------
    public class ColumnSettingKukaku
    {
        //表示固定の列数
        public static int FrozenColumnCountArray
        {
            // This returns the private static field unchanged. ColumnSettingList is rebuilt for
            // each instance, but this value exists once for the whole type.
            get { return _FrozenColumnCountArray; }
        }
        /// <summary>
        /// 6 is the largest of the three counts. Counted from the start of the list, it covers ID2,
        /// GundanName, KuniName, KyotenName1, KukakuID and ShisetsuName. So the first drop-down
        /// column falls inside the block, and the next entry, KensetsuchuuShisetsuName, falls just
        /// outside it.
        /// </summary>
        private static int _FrozenColumnCountArray = 6;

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
