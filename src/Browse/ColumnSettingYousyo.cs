/*
 * Describes, for 要所 records, which grid columns exist and how each one behaves.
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
    // ColumnSettingYousyoクラス
    // ====================================================================
    // 要所情報を表示するDataGridの列情報を扱う
    // ====================================================================
    public class ColumnSettingYousyo
    {
        /// <summary>
        /// Same shared value 2 as the other two classes. Positions 0 and 1 of this list are ID and
        /// Name.
        /// </summary>
        public static int FrozenColumnCount { get { return _FrozenColumnCount; } }
        /// <summary>
        /// Display-ordered columns, replaced by the constructor's list. Position in this list
        /// becomes each entry's ID and Index.
        /// </summary>
        public List<ColumnSettingItem> ColumnSettingList = new List<ColumnSettingItem>();
        /// <summary>
        /// Builds 16 entries, positions 0 to 15, with AddressHex at 15. Only JinSetsueiSeiryokuName
        /// is a drop-down, and its values come from Reference.SeiryokuTbl.SeiryokuNameList when
        /// this runs, so that table must exist first. The location columns (ChihouName, KuniName,
        /// KyotenName, KyotenTypeName, KyotenSeiryokuName) are read-only. JinLevel, the positions
        /// and the B1 entries stay editable.
        /// </summary>
        public ColumnSettingYousyo()
        {
            // この順序で表示される
            // プロパティ, ヘッダー, 昇降区分

            ColumnSettingList = new List<ColumnSettingItem>()
            {
                new ColumnSettingItem() {Property = "ID",       Header = "ID",     IsAscending = true, IsReadOnly = true },
                new ColumnSettingItem() {Property = "Name",     Header = "名称",   IsAscending = true },
                new ColumnSettingItem() {Property = "Yomi",     Header = "読み",   IsAscending = true },
                new ColumnSettingItem() {Property = "ChihouName",     Header = "地方",           IsAscending = true, IsReadOnly = true },
                new ColumnSettingItem() {Property = "KuniName",       Header = "国",             IsAscending = true, IsReadOnly = true },
                new ColumnSettingItem() {Property = "KyotenName",     Header = "拠点",           IsAscending = true, IsReadOnly = true },
                new ColumnSettingItem() {Property = "KyotenTypeName", Header = "タイプ",   IsAscending = true, IsReadOnly = true },
                new ColumnSettingItem() {Property = "KyotenSeiryokuName",  Header = "拠点勢力",   IsAscending = true, IsReadOnly = true },
                
                new ColumnSettingItem() {Property = "JinSetsueiSeiryokuName",  Header = "陣設営勢力",    IsAscending = true, ColType = ColumnSettingItem.ColumnType.COMBO, ComboSource = Reference.SeiryokuTbl.SeiryokuNameList },
                new ColumnSettingItem() {Property = "JinLevel", Header = "陣LV", IsAscending = false },
                
                new ColumnSettingItem() {Property = "PosX", Header = "PosX", IsAscending = true },
                new ColumnSettingItem() {Property = "PosY", Header = "PosY", IsAscending = true },
                new ColumnSettingItem() {Property = "B1_3D", Header = "3D", IsAscending = true },
                new ColumnSettingItem() {Property = "B1_3E", Header = "3E", IsAscending = true },
                new ColumnSettingItem() {Property = "B1_3F", Header = "3F", IsAscending = true },
                new ColumnSettingItem() {Property = "AddressHex",    Header = "アドレス",       IsAscending = true, IsReadOnly = true }
            };
            // Numbers the entries after the list is complete, so the numbers always match display
            // order. A column added in the middle renumbers everything after it.
            for (int i = 0; i < ColumnSettingList.Count; i++)
            {
                // Zero-based position: ID gets 0, PosX gets 10, AddressHex gets 15.
                ColumnSettingList[i].ID = i;
                // Set from the same i as ID, so the two start equal for every entry.
                ColumnSettingList[i].Index = i;
            }
        }

        /// <summary>
        /// Read through FrozenColumnCount. Being static, one value 2 serves all instances of
        /// this class.
        /// </summary>
        private static int _FrozenColumnCount = 2;
    }
}
