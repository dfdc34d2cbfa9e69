/*
 * Holds the settings for one table column: header text, bound property name, tooltip, sort
 * direction, visibility, read-only flag, editor kind, combo item source, width and position.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace N14PK.Browse
{
    public class ColumnSettingItem
    {
        public ColumnSettingItem()
        {
        }

        public int ID { get; set; }
        public string Header { get; set; }
        public string Property { get; set; }
        public string Tip { get; set; }
        public bool IsAscending { get; set; }
        public Visibility Visibility { get; set; }
        public bool IsReadOnly { get; set; }
        public ColumnType ColType { get; set; }
        public System.Collections.IEnumerable ComboSource { get; set; }
        public int Width { get; set; }
        public int Index { get; set; }

        /// <summary>
        /// Selects the editor kind: plain text, a combo box filled from ComboSource, or a check
        /// box.
        /// </summary>
        public enum ColumnType
        {
            TEXT,
            COMBO,
            CHECK
        }
    }
}
