/*
 * Builds the fixed column layout for officers.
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
    public class ColumnSettingBusyou
    {

        //表示固定の列数
        public static int FrozenColumnCount
        {
            // The count is read-only from outside because there is no setter and the backing field
            // is private. This class never reassigns the field, so callers always get the value
            // set at type initialisation.
            get { return _FrozenColumnCount; }
        }
        /// <summary>
        /// Counted from the start of the list order that the constructor numbers, 4 covers ID,
        /// GundanName, Name and KyotenName, which leaves Syozai as the first column outside the
        /// block. Moving an entry into or out of the first four positions changes which columns the
        /// count covers, with no change needed here. Because the field is static, one value serves
        /// every ColumnSettingBusyou instance.
        /// </summary>
        private static int _FrozenColumnCount = 4;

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
}
