/*
 * Holds one tunable game parameter as a live view of four bytes in the game's memory. The
 * constructor reads the parameter's name text and its current bytes from the process. The Value
 * property decodes those bytes as an int, and setting it rewrites the buffer, pushes it back to
 * the game and raises change notifications for Value and IsChange so bound views refresh. Text
 * helpers turn a parameter into a tab-separated row, either as readable fields or as its raw
 * bytes.
 */
using System;
using System.Collections.Generic;
using System.Text;

using System.ComponentModel;

using System.Windows.Threading;

namespace N14PK
{
    /// <summary>
    /// １つのパラメタ情報を保持するクラス
    /// </summary>
    public class Param : INotifyPropertyChanged
    {
        /// <summary>
        /// ID
        /// </summary>
        public int ID { get; private set; }

        /// <summary>
        /// このパラメタのアドレス
        /// </summary>
        public int Address { get; private set; }

        /// <summary>
        /// 確保したバイト配列
        /// </summary>
        public byte[] Buf { get; set; }

        /// <summary>
        /// このパラメタの名前
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// デフォルト値
        /// </summary>
        public int DefaultValue { get; set; }

        /// <summary>
        /// 現在値
        /// ＠バイト配列値を取得して整数として返す
        /// </summary>
        public int Value
        {
            // Decodes the first four bytes of Buf in the machine's byte order, so Buf must hold at
            // least four bytes; e.g. bytes 2C 01 00 00 give 300 on a little-endian machine.
            get { return BitConverter.ToInt32(Buf, 0); }
            set
            {
                // Assigning the current value does nothing: no memory write and no events.
                if (value == this.Value) { return; }
                BitConverter.GetBytes(value).CopyTo(Buf, 0);
                // Buf is updated before WriteData because WriteData takes its bytes from Value,
                // which reads Buf.
                WriteData();
                this.OnPropertyChanged("Value");
                // IsChange is derived from Value, so its listeners are notified as well.
                this.OnPropertyChanged("IsChange");
            }
        }

        /// <summary>
        /// ヘルプテキスト（説明）
        /// </summary>
        public string HelpText { get; set; }

        /// <summary>
        /// アドレスを16進で表示
        /// </summary>
        public string AddressHex { get { return Address.ToString("X8"); } }

        /// <summary>
        /// 初期値と比較
        /// </summary>
        public bool IsChange
        {
            get
            {
                // True whenever the current value differs from the default taken from the source
                // table, recomputed on every read.
                if (Value == DefaultValue) { return false; }
                return true;
            }
            set { }
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="source">パラメタの源（クラスの配列）</param>
        /// <param name="id">ID番号</param>
        public Param(ParamSource.ParamItem source, int id)
        {
            this.ID = id;
            this.DefaultValue = source.DefaultValue;
            this.HelpText = source.HelpText;
            this.Address = source.PtrValue;

            // Reads a fixed 256-byte block at the name pointer and converts it into the display
            // name; Address comes from the source's value pointer, and SetData then reads the
            // value bytes from there.
            byte[] a = Tool.Debug.ReadProcessMemory(Process.Handle, source.PtrName, 256);
            this.Name = Tool.Text.BytesToString(a, 0, a.Length);
            SetData();
        }
        /// <summary>
        /// バッファにデータをセット
        /// </summary>
        private void SetData()
        {
            Buf = Tool.Debug.ReadProcessMemory(Process.Handle, Address, ParamTable.Size);
        }
        /// <summary>
        /// バッファのデータを書き込む
        /// </summary>
        public void WriteData()
        {
            // Writes nothing if Process.Open returns a zero handle.
            if (Process.Open() == IntPtr.Zero) { return; }
            Tool.Debug.WriteProcessMemory(Process.Handle, Address, BitConverter.GetBytes(Value));
        }
        /// <summary>
        /// プロパティが変更された時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void OnPropertyChanged(Object sender, PropertyChangedEventArgs e)
        {
        }
        #region INotifyPropertyChangedのメンバ
        /// <summary>
        /// プロパティが変更された時のイベント
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// プロパティの変更を伝えるメソッド
        /// </summary>
        /// <param name="propertyName">プロパティ名</param>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(propertyName)); }
        }
        #endregion

        /// <summary>
        /// パラメタのタイトル行を取得
        /// </summary>
        /// <returns>パラメタデータのタイトル行</returns>
        public static string GetTitle()
        {
            string ret = string.Empty;
            char t = '\t';
            ret += "アドレス" + t;
            ret += "ID" + t;
            ret += "Name" + t;
            ret += "Help" + t;
            ret += "デフォ値" + t;
            ret += "現在値" + t;
            // Drops the trailing tab so the header has exactly six tab-separated columns matching
            // ToString.
            ret = ret.Remove(ret.Length - 1);
            return ret;
        }
        /// <summary>
        /// パラメタ情報をタブ区切りの文字列に変換
        /// </summary>
        public override string ToString()
        {
            string ret = string.Empty;
            string t = "\t";
            ret += this.Address.ToString("X8") + t;
            ret += this.ID.ToString() + t;
            ret += this.Name + t;
            ret += this.HelpText + t;
            ret += this.DefaultValue + t;
            ret += this.Value + t;
            // Same column order as GetTitle: hex address, ID, name, help, default, current value.
            ret = ret.Remove(ret.Length - 1);
            return ret;
        }
        /// <summary>
        /// 現在値のバイト配列を文字列に変換
        /// </summary>
        /// <returns>変換した文字列</returns>
        public string BufToString(int type)
        {
            string ret = string.Empty;
            char t = '\t';
            ret += ID.ToString() + t;
            // Unlike ToString, the ID comes before the address here.
            ret += string.Format("{0:X8}", Address) + t;
            //整数変換
            byte[] byteValue = System.BitConverter.GetBytes(Value);
            // Emits one column per byte of Value; e.g. ID 5 at address 1234 with value 300 on a
            // little-endian machine gives 5, 00001234, 2C, 01, 00, 00 with type 1, and 5,
            // 00001234, 44, 1, 0, 0 otherwise.
            foreach (byte data in byteValue)
            {
                //１６進数値
                if (type == 1) { ret += string.Format("{0:X2}", data) + t; }
                //整数値
                else { ret += data.ToString() + t; }
            }
            ret = ret.Remove(ret.Length - 1);
            return ret;
        }
    }
}
