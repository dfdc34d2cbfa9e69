/*
 * Holds one chapter or objective record read from game memory as raw bytes and decodes fields at
 * fixed offsets. These are a name, then 41-byte text slots: three summary lines, five result lines
 * and five failure-condition lines. After them come a signed byte at 574 and a 16-bit parent index
 * at 576. The joined texts are built on construction and later rewritten by SengokudenTable, which
 * also fills TasseiJoukenText.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Tool;

namespace N14PK {
    public class Sengokuden {
        public byte[] Buf { get; set; }
        public int ID { get; private set; }
        public int Address { get; private set; }
        public int MagicInt { get { return BitConverter.ToInt32(Buf, 0); } }
        /// <summary>
        /// BitConverter formats it as four hyphen-separated hex pairs, e.g. "01-02-03-04".
        /// </summary>
        public string Magic { get { return BitConverter.ToString(Buf, 0, 4); } }
        public string Name { get { return Tool.Text.BytesToString(Buf, 4, 37); } }
        public string[] ArrayGaiyouText { get; private set; }
        public string GaiyouText { get; set; }
        public string[] ArrayKekkaText { get; private set; }
        public string KekkaText { get; set; }
        public string[] ArrayShippaiJoukenText { get; private set; }
        public string ShippaiJoukenText { get; set; }
        public string TasseiJoukenText { get; set; }
        /// <summary>
        /// Read as sbyte so that 0xFF gives -1, the value the table uses to skip a record.
        /// </summary>
        public int I1_23E { get { return  (sbyte)Buf[574]; } }
        /// <summary>
        /// -1 marks a chapter; any other value is used by the table as the DataArray index of the
        /// owning chapter.
        /// </summary>
        public int SengokudenID { get { return BitConverter.ToInt16(Buf, 576); } }
        public Sengokuden(int address, int id) {
            ID = id;
            Address = address;
            SetData();
        }
        /// <summary>
        /// The slots lie back to back: summaries at 41, 82 and 123, results from 164 and failures
        /// from 369, with the last one ending at 574. The verbatim @"\n" is a backslash and an n,
        /// not a newline, so each record stays on one line of tab-separated output. A separator is
        /// added only between two non-empty parts.
        /// </summary>
        private void SetData() {
            Buf = Tool.Debug.ReadProcessMemory(Process.Handle, Address, SengokudenTable.Size);
            ArrayGaiyouText = new string[3];
            ArrayKekkaText = new string[5];
            ArrayShippaiJoukenText = new string[5];
            
            for (int i = 0; i < 3; i++) {
                ArrayGaiyouText[i] = Tool.Text.BytesToString(Buf, 41 + 41 * i, 41);
                if (!string.IsNullOrEmpty(GaiyouText) && !string.IsNullOrEmpty(ArrayGaiyouText[i])) GaiyouText += @"\n";
                GaiyouText += ArrayGaiyouText[i];
            }
            for (int i = 0; i < 5; i++) {
                ArrayKekkaText[i] = Tool.Text.BytesToString(Buf, 41 * 4 + 41 * i, 41);
                if (!string.IsNullOrEmpty(KekkaText) && !string.IsNullOrEmpty(ArrayKekkaText[i])) KekkaText += @"\n";
                KekkaText += ArrayKekkaText[i];
            }
            for (int i = 0; i < 5; i++) {
                ArrayShippaiJoukenText[i] = Tool.Text.BytesToString(Buf, 41 * 9 + 41 * i, 41);
                if (!string.IsNullOrEmpty(ShippaiJoukenText) && !string.IsNullOrEmpty(ArrayShippaiJoukenText[i])) ShippaiJoukenText += @"\n";
                ShippaiJoukenText += ArrayShippaiJoukenText[i];
            }
        }

        /// <summary>
        /// The column order must match ToString, and the trailing tab is removed.
        /// </summary>
        public static string GetTitle() {
            string text = string.Empty;
            const char tab = '\t';
            text += "ID" + tab;
            text += "名称" + tab;
            text += "概要" + tab;
            text += "結果" + tab;
            text += "失敗条件" + tab;
            text += "I1_23E" + tab;
            text += "達成条件" + tab;
            text = text.Remove(text.Length - 1);
            return text;
        }
        public override string ToString() {
            string text = string.Empty;
            string tab = "\t";
            text += ID.ToString() + tab;
            text += Name + tab;
            text += GaiyouText + tab;
            text += KekkaText + tab;
            text += ShippaiJoukenText + tab;
            text += I1_23E.ToString() + tab;
            text += TasseiJoukenText + tab;
            text = text.Remove(text.Length - 1);
            return text;   
        }
        /// <summary>
        /// Writes the ID and the eight-digit hex address, then every byte: as two hex digits for
        /// type 1 and as decimal for any other type.
        /// </summary>
        public string BufToString(int type) {
            string text = string.Empty;
            string tab = "\t";
            text += ID.ToString() + tab;
            text += string.Format("{0:X8}", Address) + tab;
            foreach (byte b1 in Buf)
            {
                if (type == 1)
                    text += string.Format("{0:X2}", b1) + tab;
                else
                    text += b1.ToString() + tab;
            }
            text = text.Remove(text.Length - 1);
            return text;   
        }
    }
}
