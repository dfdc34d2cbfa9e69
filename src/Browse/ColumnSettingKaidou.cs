/*
 * Describes, for 街道 records, which grid columns exist and how each one behaves.
 * The constructor builds an ordered list of ColumnSettingItem entries, where list order is the
 * display order. It then numbers the entries by their position. Some entries take their drop-down
 * values from Reference tables at construction time, so those tables must be ready before this
 * class is created. A static frozen-column value of 2 sits beside the list, readable from outside
 * without creating an instance.
 */
using System.Collections.Generic;

namespace N14PK.Browse
{
    // ====================================================================
    // ColumnSettingKaidouクラス
    // ====================================================================
    // 街道情報を表示するDataGridの列情報を扱う
    // ====================================================================
    public class ColumnSettingKaidou
    {
        /// <summary>
        /// Shared value 2, matching the other classes. Here positions 0 and 1 are ID and
        /// KaidouName, and both are read-only.
        /// </summary>
        public static int FrozenColumnCount { get { return _FrozenColumnCount; } }   // 情報列のIndex最大値
        /// <summary>
        /// Display-ordered columns, replaced by the constructor. Each entry's position becomes its
        /// ID and Index.
        /// </summary>
        public List<ColumnSettingItem> ColumnSettingList = new List<ColumnSettingItem>();

        /// <summary>
        /// Builds 19 entries, positions 0 to 18, with AddressHex at 18. The only drop-down,
        /// ChikeiName, takes its values from Reference.CHIKEI_NAME, so this constructor does not
        /// touch Reference.SeiryokuTbl. Each endpoint group lists a collapsed YousyoName followed
        /// by visible read-only KuniName, KyotenName and KyotenSeiryokuName columns. Group 1 sits
        /// at positions 10 to 13 and group 2 at 14 to 17.
        /// </summary>
        public ColumnSettingKaidou()
        {
            // この順序で表示される
            // プロパティ, ヘッダー, 昇降区分

            ColumnSettingList = new List<ColumnSettingItem>()
            {
                new ColumnSettingItem() {Property = "ID",           Header = "ID",        IsAscending = true,  IsReadOnly = true},
                new ColumnSettingItem() {Property = "KaidouName",   Header = "名称",      IsAscending = true,  IsReadOnly = true },
                new ColumnSettingItem() {Property = "PosX",         Header = "PosX",      IsAscending = true },
                new ColumnSettingItem() {Property = "PosY",         Header = "PosY",      IsAscending = true },
                new ColumnSettingItem() {Property = "B4_14",        Header = "街道長？(変化なし)",  IsAscending = true },
                new ColumnSettingItem() {Property = "SeibiLevel",   Header = "整備LV",     IsAscending = true },
                new ColumnSettingItem() {Property = "B1_1C",        Header = "状態フラグ?",             IsAscending = true },
                new ColumnSettingItem() {Property = "ChikeiName",   Header = "地形", IsAscending = true, ColType = ColumnSettingItem.ColumnType.COMBO, ComboSource = Reference.CHIKEI_NAME },
                new ColumnSettingItem() {Property = "B1_1E",        Header = "1E",        IsAscending = false, Visibility = System.Windows.Visibility.Collapsed },
                new ColumnSettingItem() {Property = "B1_1F",        Header = "1F",        IsAscending = false, Visibility = System.Windows.Visibility.Collapsed },
                new ColumnSettingItem() {Property = "YousyoName1",        Header = "要所1",            IsAscending = true, IsReadOnly = true,
                    Visibility = System.Windows.Visibility.Collapsed },
                new ColumnSettingItem() {Property = "KuniName1",   Header = "国1",             IsAscending = true, IsReadOnly = true },
                new ColumnSettingItem() {Property = "KyotenName1", Header = "要所1拠点",     IsAscending = true, IsReadOnly = true },
                new ColumnSettingItem() {Property = "KyotenSeiryokuName1",  Header = "拠点1勢力",   IsAscending = true, IsReadOnly = true },
                new ColumnSettingItem() {Property = "YousyoName2",        Header = "要所2",            IsAscending = true, IsReadOnly = true,
                    Visibility = System.Windows.Visibility.Collapsed },
                new ColumnSettingItem() {Property = "KuniName2",   Header = "国2",             IsAscending = true, IsReadOnly = true },
                new ColumnSettingItem() {Property = "KyotenName2", Header = "要所2拠点",     IsAscending = true, IsReadOnly = true },
                new ColumnSettingItem() {Property = "KyotenSeiryokuName2",  Header = "拠点2勢力",   IsAscending = true, IsReadOnly = true },
                new ColumnSettingItem() {Property = "AddressHex",    Header = "アドレス",       IsAscending = true, IsReadOnly = true },
            };

            // Numbering happens once the list is final, so every entry's numbers follow display
            // order. Reordering the initializer changes which number a given column gets.
            for (int i = 0; i < ColumnSettingList.Count; i++)
            {
                // Zero-based position: ID gets 0, ChikeiName gets 7, AddressHex gets 18.
                ColumnSettingList[i].ID = i;
                // Written from the same i as ID, so Index and ID are equal for every entry when
                // the constructor returns.
                ColumnSettingList[i].Index = i;
            }
        }

        /// <summary>
        /// Static backing value for FrozenColumnCount. It is initialized before first access
        /// despite being declared below the property.
        /// </summary>
        private static int _FrozenColumnCount = 2;
    }
}
