/*
 * Describes, for 国人衆 records, which grid columns exist and how each one behaves.
 * The constructor builds an ordered list of ColumnSettingItem entries, where list order is the
 * display order. It then numbers the entries by their position. Some entries take their drop-down
 * values from Reference tables at construction time, so those tables must be ready before this
 * class is created. A static frozen-column value of 2 sits beside the list, readable from outside
 * without creating an instance.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;

namespace N14PK.Browse
{
    // ====================================================================
    // ColumnSettingKokujinクラス
    // ====================================================================
    // 国人情報を表示するDataGridの列情報を扱う
    // ====================================================================
    public class ColumnSettingKokujin
    {
        /// <summary>
        /// Static and get-only, so every caller reads the same private value 2 whether or not an
        /// instance exists. In the list built below, positions 0 and 1 hold the ID and Name
        /// columns.
        /// </summary>
        public static int FrozenColumnCount { get { return _FrozenColumnCount; } }   // 情報列のIndex最大値
        /// <summary>
        /// Holds the columns in display order. The constructor replaces whatever this initializer
        /// created, and each entry's ID and Index end up equal to its position in this list.
        /// </summary>
        public List<ColumnSettingItem> ColumnSettingList = new List<ColumnSettingItem>();
        /// <summary>
        /// Builds 88 entries, positions 0 to 87, with AddressHex last at 87. Drop-down entries read
        /// their ComboSource when this runs, so Reference.SeiryokuTbl must already be set or the
        /// SeiryokuNameList access throws NullReferenceException. Paired StrList/CntList,
        /// StrButaiList/CntButaiList and StrKyotenList/CntKyotenList entries keep the Str column
        /// collapsed and the Cnt column visible. Properties not set in an initializer keep
        /// ColumnSettingItem's own defaults.
        /// </summary>
        public ColumnSettingKokujin()
        {
            // この順序で表示される
            // プロパティ, ヘッダー, 昇降区分

            ColumnSettingList = new List<ColumnSettingItem>()
            {
                new ColumnSettingItem() {Property = "ID",        Header = "ID",     IsAscending = true, IsReadOnly = true },
                new ColumnSettingItem() {Property = "Name",      Header = "名称",   IsAscending = true },
                new ColumnSettingItem() {Property = "Yomi",      Header = "読み",   IsAscending = true },
                new ColumnSettingItem() {Property = "TouryouName", Header = "頭領",  IsAscending = true, IsReadOnly = true },
                new ColumnSettingItem() {Property = "NamedTouryouName", Header = "取込武将", IsAscending = true, IsReadOnly = true },

                new ColumnSettingItem() {Property = "TokunouName", Header = "特能", IsAscending = true, ColType = ColumnSettingItem.ColumnType.COMBO, ComboSource = Reference.KOKUJIN_TOKUNOU_NAME },
                new ColumnSettingItem() {Property = "Heisuu", Header = "兵数", IsAscending = true },
                new ColumnSettingItem() {Property = "HeisuuMax", Header = "最大兵数", IsAscending = true },

                new ColumnSettingItem() {Property = "KuniName", Header = "国",     IsAscending = true, IsReadOnly = true },
                new ColumnSettingItem() {Property = "SyozokuSeiryokuName", Header = "所属勢力",   IsAscending = true, ColType = ColumnSettingItem.ColumnType.COMBO, ComboSource = Reference.SeiryokuTbl.SeiryokuNameList },
                new ColumnSettingItem() {Property = "ShijiSeiryokuName1", Header = "勢力1",    IsAscending = true, ColType = ColumnSettingItem.ColumnType.COMBO, ComboSource = Reference.SeiryokuTbl.SeiryokuNameList },
                new ColumnSettingItem() {Property = "Shijiritsu1", Header = "率1",    IsAscending = true },
                new ColumnSettingItem() {Property = "B1_0D0", Header = "D0", IsAscending = true },
                new ColumnSettingItem() {Property = "ShijiSeiryokuName2", Header = "勢力2",    IsAscending = true, ColType = ColumnSettingItem.ColumnType.COMBO, ComboSource = Reference.SeiryokuTbl.SeiryokuNameList },
                new ColumnSettingItem() {Property = "Shijiritsu2", Header = "率2",    IsAscending = true },
                new ColumnSettingItem() {Property = "B1_0D8", Header = "D8", IsAscending = true },
                new ColumnSettingItem() {Property = "ShijiSeiryokuName3", Header = "勢力3",    IsAscending = true, ColType = ColumnSettingItem.ColumnType.COMBO, ComboSource = Reference.SeiryokuTbl.SeiryokuNameList },
                new ColumnSettingItem() {Property = "Shijiritsu3", Header = "率3",    IsAscending = true },
                new ColumnSettingItem() {Property = "B1_0E0", Header = "E0", IsAscending = true },
                new ColumnSettingItem() {Property = "ShijiSeiryokuName4", Header = "勢力4",    IsAscending = true, ColType = ColumnSettingItem.ColumnType.COMBO, ComboSource = Reference.SeiryokuTbl.SeiryokuNameList },
                new ColumnSettingItem() {Property = "Shijiritsu4", Header = "率4",    IsAscending = true },
                new ColumnSettingItem() {Property = "B1_0E8", Header = "E8", IsAscending = true },
                new ColumnSettingItem() {Property = "ShijiSeiryokuName5", Header = "勢力5",    IsAscending = true, ColType = ColumnSettingItem.ColumnType.COMBO, ComboSource = Reference.SeiryokuTbl.SeiryokuNameList },
                new ColumnSettingItem() {Property = "Shijiritsu5", Header = "率5",    IsAscending = true },
                new ColumnSettingItem() {Property = "B1_0F0", Header = "F0", IsAscending = true },
                new ColumnSettingItem() {Property = "ShijiSeiryokuName6", Header = "勢力6",    IsAscending = true, ColType = ColumnSettingItem.ColumnType.COMBO, ComboSource = Reference.SeiryokuTbl.SeiryokuNameList },
                new ColumnSettingItem() {Property = "Shijiritsu6", Header = "率6",    IsAscending = true },
                new ColumnSettingItem() {Property = "B1_0F8", Header = "F8", IsAscending = true },


                // -------------
                // 1C～
                new ColumnSettingItem() {Property = "StrList_01C",  Header = "List01C",    IsAscending = false, IsReadOnly = true,  Visibility = System.Windows.Visibility.Collapsed },
                new ColumnSettingItem() {Property = "CntList_01C",  Header = "CntList01C",  IsAscending = false, IsReadOnly = true },
                
                // --------------

                // 30～
                new ColumnSettingItem() {Property = "StrList_030",  Header = "List030",    IsAscending = false, IsReadOnly = true,  Visibility = System.Windows.Visibility.Collapsed },
                new ColumnSettingItem() {Property = "CntList_030",  Header = "CntList030",  IsAscending = false, IsReadOnly = true },
                                
                

                // --------------
                // 部隊
                new ColumnSettingItem() {Property = "StrButaiList",  Header = "部隊リスト",     IsAscending = false, IsReadOnly = true, Visibility = System.Windows.Visibility.Collapsed },
                new ColumnSettingItem() {Property = "CntButaiList",  Header = "リスト数部隊",   IsAscending = false, IsReadOnly = true },


                // --------------
                // 2D4～
                new ColumnSettingItem() {Property = "Ptr_2D4",  Header = "ptr2D4",    IsAscending = false, IsReadOnly = true, Visibility = System.Windows.Visibility.Collapsed },
                new ColumnSettingItem() {Property = "B2_2DC", Header = "2DC.2B", IsAscending = false },

               // --------------
                // 2E0～
                new ColumnSettingItem() {Property = "Bt0_2E0", Header = "b0.2E0", IsAscending = false, ColType = ColumnSettingItem.ColumnType.CHECK },
                new ColumnSettingItem() {Property = "Bt1_2E0", Header = "b1.2E0", IsAscending = false, ColType = ColumnSettingItem.ColumnType.CHECK },
                new ColumnSettingItem() {Property = "Bt2_2E0", Header = "b2.2E0", IsAscending = false, ColType = ColumnSettingItem.ColumnType.CHECK },
                new ColumnSettingItem() {Property = "Bt3_2E0", Header = "b3.2E0", IsAscending = false, ColType = ColumnSettingItem.ColumnType.CHECK },
                new ColumnSettingItem() {Property = "Bt4_2E0", Header = "b4.2E0", IsAscending = false, ColType = ColumnSettingItem.ColumnType.CHECK },
                new ColumnSettingItem() {Property = "Bt5_2E0", Header = "b5.2E0", IsAscending = false, ColType = ColumnSettingItem.ColumnType.CHECK },
                new ColumnSettingItem() {Property = "Bt6_2E0", Header = "b6.2E0", IsAscending = false, ColType = ColumnSettingItem.ColumnType.CHECK },
                new ColumnSettingItem() {Property = "Bt7_2E0", Header = "b7.2E0", IsAscending = false, ColType = ColumnSettingItem.ColumnType.CHECK },
                new ColumnSettingItem() {Property = "Bt0_2E1", Header = "b0.2E1", IsAscending = false, ColType = ColumnSettingItem.ColumnType.CHECK },
                new ColumnSettingItem() {Property = "Bt1_2E1", Header = "b1.2E1", IsAscending = false, ColType = ColumnSettingItem.ColumnType.CHECK },

                new ColumnSettingItem() {Property = "B1_2EC", Header = "2EC.flag?", IsAscending = false },
                new ColumnSettingItem() {Property = "B1_2ED", Header = "2ED.flag?", IsAscending = false },
                new ColumnSettingItem() {Property = "B1_2EE", Header = "2EE.flag?", IsAscending = false },
                new ColumnSettingItem() {Property = "B1_2EF", Header = "2EF.flag?", IsAscending = false },
                new ColumnSettingItem() {Property = "B1_2F0", Header = "2F0.flag?", IsAscending = false },
                new ColumnSettingItem() {Property = "B1_2F1", Header = "2F1.flag?", IsAscending = false },
                new ColumnSettingItem() {Property = "B1_2F2", Header = "2F2.0固定?", IsAscending = false, Visibility = System.Windows.Visibility.Collapsed },
                new ColumnSettingItem() {Property = "B1_2F3", Header = "2F3.0固定?", IsAscending = false, Visibility = System.Windows.Visibility.Collapsed },

                // --------------
                // 2F4～
                new ColumnSettingItem() {Property = "Ptr_2F4",  Header = "ptr2F4",        IsAscending = false, IsReadOnly = true, Visibility = System.Windows.Visibility.Collapsed },
                new ColumnSettingItem() {Property = "B4_2F8", Header = "2F8.4B", IsAscending = false },

                // --------------
                // 2FC～
                new ColumnSettingItem() {Property = "StrList_2FC", Header = "List2FC", IsAscending = false, IsReadOnly = true, Visibility = System.Windows.Visibility.Collapsed },
                new ColumnSettingItem() {Property = "CntList_2FC", Header = "CntList2FC", IsAscending = false, IsReadOnly = true },

                // --------------
                // 建物
                new ColumnSettingItem() {Property = "TatemonoName",  Header = "建物",     IsAscending = false, IsReadOnly = true, Visibility = System.Windows.Visibility.Collapsed },

                // --------------
                // 30C～
                new ColumnSettingItem() {Property = "StrList_30C", Header = "List30C", IsAscending = false, IsReadOnly = true, Visibility = System.Windows.Visibility.Collapsed },
                new ColumnSettingItem() {Property = "CntList_30C", Header = "CntList30C", IsAscending = false, IsReadOnly = true },
                new ColumnSettingItem() {Property = "StrKyotenList",  Header = "拠点リスト",     IsAscending = false, IsReadOnly = true, Visibility = System.Windows.Visibility.Collapsed },
                new ColumnSettingItem() {Property = "CntKyotenList",  Header = "リスト数拠点",   IsAscending = false, IsReadOnly = true },


                new ColumnSettingItem() {Property = "B1_324", Header = "324", IsAscending = false, Visibility = System.Windows.Visibility.Collapsed },
                new ColumnSettingItem() {Property = "B1_325", Header = "325", IsAscending = false, Visibility = System.Windows.Visibility.Collapsed },
                new ColumnSettingItem() {Property = "B1_326", Header = "326", IsAscending = false, Visibility = System.Windows.Visibility.Collapsed },
                new ColumnSettingItem() {Property = "B1_327", Header = "327", IsAscending = false, Visibility = System.Windows.Visibility.Collapsed },
                new ColumnSettingItem() {Property = "B1_328", Header = "328", IsAscending = false, Visibility = System.Windows.Visibility.Collapsed },
                new ColumnSettingItem() {Property = "B1_329", Header = "329", IsAscending = false, Visibility = System.Windows.Visibility.Collapsed },

                new ColumnSettingItem() {Property = "B1_32A", Header = "32A", IsAscending = false, Visibility = System.Windows.Visibility.Collapsed },
                new ColumnSettingItem() {Property = "B1_32B", Header = "32B", IsAscending = false, Visibility = System.Windows.Visibility.Collapsed },
                new ColumnSettingItem() {Property = "B1_32C", Header = "32C", IsAscending = false, Visibility = System.Windows.Visibility.Collapsed },
                new ColumnSettingItem() {Property = "B1_32D", Header = "32D", IsAscending = false, Visibility = System.Windows.Visibility.Collapsed },
                new ColumnSettingItem() {Property = "B1_32E", Header = "32E", IsAscending = false, Visibility = System.Windows.Visibility.Collapsed },
                new ColumnSettingItem() {Property = "B1_32F", Header = "32F", IsAscending = false, Visibility = System.Windows.Visibility.Collapsed },
                new ColumnSettingItem() {Property = "B1_330", Header = "330", IsAscending = false, Visibility = System.Windows.Visibility.Collapsed },
                new ColumnSettingItem() {Property = "B1_331", Header = "331", IsAscending = false, Visibility = System.Windows.Visibility.Collapsed },

                new ColumnSettingItem() {Property = "B1_332", Header = "332", IsAscending = false, Visibility = System.Windows.Visibility.Collapsed },
                new ColumnSettingItem() {Property = "B1_333", Header = "333", IsAscending = false, Visibility = System.Windows.Visibility.Collapsed },
                new ColumnSettingItem() {Property = "B1_334", Header = "334", IsAscending = false, Visibility = System.Windows.Visibility.Collapsed },
                new ColumnSettingItem() {Property = "B1_335", Header = "335", IsAscending = false, Visibility = System.Windows.Visibility.Collapsed },
                new ColumnSettingItem() {Property = "B1_336", Header = "336", IsAscending = false, Visibility = System.Windows.Visibility.Collapsed },
                new ColumnSettingItem() {Property = "B1_337", Header = "337", IsAscending = false, Visibility = System.Windows.Visibility.Collapsed },
                



                new ColumnSettingItem() {Property = "B1_338", Header = "338", IsAscending = false, Visibility = System.Windows.Visibility.Collapsed },
                new ColumnSettingItem() {Property = "B1_339", Header = "339", IsAscending = false, Visibility = System.Windows.Visibility.Collapsed },
                new ColumnSettingItem() {Property = "B1_33A", Header = "33A", IsAscending = false, Visibility = System.Windows.Visibility.Collapsed },
                new ColumnSettingItem() {Property = "B1_33B", Header = "33B", IsAscending = false, Visibility = System.Windows.Visibility.Collapsed },
                new ColumnSettingItem() {Property = "AddressHex",    Header = "アドレス",       IsAscending = true, IsReadOnly = true },

            };
            // Runs after the whole list is built, so numbering follows the final order. Inserting
            // or removing an entry above shifts the numbers of every later entry. For example,
            // adding one after Name would move AddressHex from 87 to 88.
            for (int i = 0; i < ColumnSettingList.Count; i++)
            {
                // ID becomes the entry's zero-based position. Here ID gets 0 and AddressHex gets
                // 87.
                ColumnSettingList[i].ID = i;
                // Index is written from the same i, so right after construction every entry's
                // Index equals its ID.
                ColumnSettingList[i].Index = i;
            }
            
        }


        /// <summary>
        /// A static initializer runs before the first access to FrozenColumnCount, so
        /// declaring the field after the property that reads it makes no difference.
        /// </summary>
        private static int _FrozenColumnCount = 2;
    }
}
