/*
 * Finds the game's index address table and loads all 0x23 of its entries as IndexAddress objects.
 * The constructor first tries the address already held in Reference.PtrIndexAddressTableBegin. It
 * accepts that address only if the 武将 entry reports exactly Reference.BusyouDataCount records;
 * otherwise it calls SearchAddres, which scans process memory in three passes. That search either
 * returns a table start or shows a warning and ends the application. Once the address is accepted,
 * SetDate copies the scenario name and dates into Reference, and the text export writes them
 * followed by one row per entry.
 */
using System;
using System.IO;
using System.Text;
using System.Windows;

using Tool;


namespace N14PK
{
    /// <summary>
    /// IndexAddressTable.
    /// </summary>
    public class IndexAddressTable
    {
        /// <summary>
        /// Each value is an entry's position in the table; HoushinTable reads entry 方針 (7).
        /// </summary>
        public enum Index : int
        {
            UNKNOWN = -1,
            建物 = 0x00,
            武将 = 0x01,
            勢力 = 0x02,
            軍団 = 0x03,
            拠点 = 0x04,
            拠点名 = 0x05,
            部隊 = 0x06,
            方針 = 0x07,
            要所 = 0x08,
            地形 = 0x09,
            施設 = 0x0A,
            家宝 = 0x0B,
            国 = 0x0C,
            戦国伝 = 0x0D,
            地方 = 0x0E,
            街道 = 0x0F,
            改名 = 0x10,
            DATA17 = 0x11,
            特性 = 0x12,
            DATA19 = 0x13,
            成長型 = 0x14,
            DATA21 = 0x15,
            兵科陣形 = 0x16,
            戦法 = 0x17,
            効果 = 0x18,
            軍略 = 0x19,
            政策 = 0x1A,
            国人 = 0x1B,
            DATA28 = 0x1C,
            DATA29 = 0x1D,
            DATA30 = 0x1E,
            DATA31 = 0x1F,
            DATA32 = 0x20,
            城郭 = 0x21,
        }

        /// <summary>
        /// 0x23 entries are loaded, one more than the highest named value, 0x21.
        /// </summary>
        public static readonly int Count = 0x23;

        private bool _IsValidPtrBegin = false;
        public bool IsValidPtrBegin { get { return this._IsValidPtrBegin; } }

        private bool _IsSearchedPtrBegin = false;
        private bool _IsSearchEnd = false;


        public IndexAddress[] DataArray { get; set; }

        /// <summary>
        /// An index out of range returns null instead of throwing.
        /// </summary>
        public IndexAddress this[int i] { get { if (0 <= i && i < this.DataArray.Length) { return this.DataArray[i]; } return null; } }


        /// <summary>
        /// IndexAddressTableを見つけてデータをセットする.
        /// </summary>
        public IndexAddressTable()
        {
            this.DataArray = new IndexAddress[IndexAddressTable.Count];

            // A stored address of 0 or less skips the trial read and goes straight to the search.
            while (!this._IsSearchEnd)
            {
                //ポインタをひとまず仮に探す
                if (0 < Reference.PtrIndexAddressTableBegin)
                {
                    for (int i = 0; i < this.DataArray.Length; i++)
                    {
                        this.DataArray[i] = new IndexAddress(i);
                    }

                    // An address is judged correct only when the 武将 entry's pointer count equals
                    // the known count.
                    if (this.DataArray[(int)IndexAddressTable.Index.武将].Count == Reference.BusyouDataCount)
                    {
                        //探したポインタで正常に引っ掛かったら探索終了
                        this._IsValidPtrBegin = true;
                        this._IsSearchEnd = true;

                        //日付を取得する
                        this.SetDate();
                    }
                    else if (this._IsSearchedPtrBegin)
                    {
                        //不正な仮のポインタだった場合はサーチ済みなら探索終了
                        this._IsSearchEnd = true;
                    }
                }

                if (!this._IsSearchedPtrBegin && !this._IsValidPtrBegin)
                {
                    //仮のポインタで引っ掛からなかった場合は状況を変えて再探索
                    Reference.PtrIndexAddressTableBegin = SearchAddres();
                    this._IsSearchedPtrBegin = true;
                }
            }
        }

        /// <summary>
        /// インデックスアドレステーブル検索用のメソッド。
        /// </summary>
        /// <returns>インデックスアドレステーブルの開始アドレスを返す。取得できなかった場合は負の数を返す。</returns>
        private int SearchAddres()
        {
            //武将データから武将数を取得
            var bytePattern = new byte[22];
            #region Byte
            {
                // A fixed 22-byte pattern; a match, confirmed by the count check below, marks one
                // known record of BusyouDataSize bytes.
                bytePattern[0x0] = 0xE5;
                bytePattern[0x1] = 0x79;
                bytePattern[0x2] = 0x8D;
                bytePattern[0x3] = 0xE8;
                bytePattern[0x4] = 0x00;
                bytePattern[0x5] = 0x00;
                bytePattern[0x6] = 0x00;
                bytePattern[0x7] = 0x00;
                bytePattern[0x8] = 0x00;
                bytePattern[0x9] = 0x00;
                bytePattern[0xA] = 0x00;
                bytePattern[0xB] = 0x8B;
                bytePattern[0xC] = 0x47;
                bytePattern[0xD] = 0x8D;
                bytePattern[0xE] = 0x4C;
                bytePattern[0xF] = 0x00;
                bytePattern[0x10] = 0x00;
                bytePattern[0x11] = 0x00;
                bytePattern[0x12] = 0x00;
                bytePattern[0x13] = 0x00;
                bytePattern[0x14] = 0x00;
                bytePattern[0x15] = 0x00;
            }
            #endregion


            bool isFirst = false;
            int firstAddres = -1;
            // Memory is scanned in 4 MiB chunks from EntryPointAddress while the start stays below
            // PrivateMemorySize; each next chunk begins the pattern length before the previous
            // end, so the chunks overlap.
            int startAddress = Process.EntryPointAddress;
            int readSize = 4194304;
            while (!isFirst && startAddress < Process.PrivateMemorySize)
            {
                var buf = Debug.ReadProcessMemory(Process.Handle, startAddress, readSize, false);
                // The upper bound leaves at least BusyouDataSize bytes after any match.
                for (int i = 0; i <= buf.Length - bytePattern.Length - Reference.BusyouDataSize; i++)
                {
                    for (int j = 0; j < bytePattern.Length; j++)
                    {
                        if (buf[i + j] != bytePattern[j])
                        {
                            break;
                        }

                        // After the last pattern byte matches, the Int32 8 bytes before the match
                        // must equal BusyouDataCount. The record is then taken to start 4 bytes
                        // before the match; for example a match at offset 0x100 of the chunk at
                        // 0x400000 gives firstAddres 0x4000FC.
                        if (j == (bytePattern.Length - 1) && Reference.BusyouDataCount == BitConverter.ToInt32(Debug.ReadProcessMemory(Process.Handle, (startAddress + i - 8), 4, false), 0))
                        {
                            isFirst = true;
                            firstAddres = startAddress + i - 4;
                            // Setting both counters to Int32.MaxValue - 1 ends both loops after
                            // their increments.
                            i = j = Int32.MaxValue - 1;
                        }
                    }
                }

                startAddress += readSize - bytePattern.Length;
            }


            // Second pass: finds four consecutive Int32 values equal to firstAddres plus 0, 1, 2
            // and 3 times BusyouDataSize, taken as the start of the pointer array for these
            // records.
            bool isSecond = false;
            int secondAddres = -1;
            if (isFirst)
            {
                startAddress = Process.EntryPointAddress;
                while (!isSecond && startAddress < Process.PrivateMemorySize)
                {
                    var buf = Debug.ReadProcessMemory(Process.Handle, startAddress, readSize, false);
                    for (int i = 0; i <= buf.Length - 16; i++)
                    {
                        for (int j = 0; j < 4; j++)
                        {
                            if (firstAddres + j * Reference.BusyouDataSize != BitConverter.ToInt32(buf, i + j * 4))
                            {
                                break;
                            }

                            if (j == 3)
                            {
                                isSecond = true;
                                secondAddres = startAddress + i;
                                i = j = Int32.MaxValue - 1;
                            }
                        }
                    }

                    startAddress += readSize - 16;
                }
            }


            bool isFinal = false;
            int finalAddres = -1;
            if (isSecond)
            {
                startAddress = Process.EntryPointAddress;
                while (!isFinal && startAddress < Process.PrivateMemorySize)
                {
                    var buf = Debug.ReadProcessMemory(Process.Handle, startAddress, readSize, false);
                    for (int i = 0; i <= buf.Length - 8; i++)
                    {
                        // Third pass: finds 8 bytes whose low word is secondAddres and whose high
                        // word is secondAddres + BusyouDataCount * 4, a PtrBegin/PtrEnd pair. The
                        // scan does not stop inside a chunk, so the last match there wins.
                        if (((long)(secondAddres + Reference.BusyouDataCount * 4) << 32) + secondAddres == (long)BitConverter.ToUInt64(buf, i))
                        {
                            isFinal = true;
                            // The 武将 entry is entry 1 of 16 bytes, so the table starts 16 bytes
                            // earlier; for example a pair at 0x600010 gives 0x600000.
                            finalAddres = startAddress + i - 16;
                        }
                    }

                    startAddress += readSize - 8;
                }
            }


            // A failed search names the last pass that succeeded and the last chunk address, then
            // ends the process, so the trailing return -1 is never reached.
            if (isFinal)
            {
                return finalAddres;
            }
            else if (isSecond)
            {
                MessageBox.Show("インデックスアドレステーブルを見つけられませんでした。" + Environment.NewLine + "Last Address : 0x" + startAddress.ToString("X8"), "Warning", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
            else if (isFirst)
            {
                MessageBox.Show("武将データインデックスアドレステーブルを見つけられませんでした。" + Environment.NewLine + "Last Address : 0x" + startAddress.ToString("X8"), "Warning", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
            else
            {
                MessageBox.Show("『蠣崎季広』の武将データを見つけられませんでした。" + Environment.NewLine + "Last Address : 0x" + startAddress.ToString("X8"), "蠣崎サーチ失敗", MessageBoxButton.OK, MessageBoxImage.Warning);
            }

            Environment.Exit(0);

            return -1;
        }


        /// <summary>
        /// 画面に表示する日付をセットする.
        /// </summary>
        public void SetDate()
        {
            // Reads the Int32 at table start + 0x224 as a pointer; the scenario name is the 23
            // bytes at that pointer + 4.
            var buf = Debug.ReadProcessMemory(Process.Handle, Reference.PtrIndexAddressTableBegin + 0x224, 4);
            var ptr = BitConverter.ToInt32(buf, 0x0);
            buf = Debug.ReadProcessMemory(Process.Handle, ptr + 4, 23);
            Reference.ScenarioName = Text.BytesToString(buf, 0, 23);


            // The 12 bytes at pointer + 0x1C6 hold the start date, then the current date. Each
            // date is laid out as a year (Int16), a month byte, a day byte and an hour (Int16), at
            // offsets 0 and 6.
            buf = Debug.ReadProcessMemory(Process.Handle, ptr + 0x1C6, 12);
            Reference.StartDateNen = BitConverter.ToInt16(buf, 0x0);
            Reference.StartDateTsuki = buf[2];
            Reference.StartDateNichi = buf[3];
            Reference.StartDateJi = BitConverter.ToInt16(buf, 0x4);

            Reference.DateNen = BitConverter.ToInt16(buf, 0x6);
            Reference.DateTsuki = buf[8];
            Reference.DateNichi = buf[9];
            Reference.DateJi = BitConverter.ToInt16(buf, 0xA);
        }


        /// <summary>
        /// 画面に表示する日付をセットする.
        /// </summary>
        public bool GetDate()
        {
            // Reads the same layout as SetDate, but returns false without reading when the process
            // cannot be opened, and it fills the NowDate fields instead of the Date fields.
            if (Process.Open() == IntPtr.Zero) { return false; }


            var buf = Debug.ReadProcessMemory(Process.Handle, Reference.PtrIndexAddressTableBegin + 0x224, 4);
            var ptr = BitConverter.ToInt32(buf, 0x0) + 0x1C6;
            buf = Debug.ReadProcessMemory(Process.Handle, ptr, 12);
            Reference.StartDateNen = BitConverter.ToInt16(buf, 0x0);
            Reference.StartDateTsuki = buf[2];
            Reference.StartDateNichi = buf[3];
            Reference.StartDateJi = BitConverter.ToInt16(buf, 0x4);


            Reference.NowDateNen = BitConverter.ToInt16(buf, 0x6);
            Reference.NowDateTsuki = buf[8];
            Reference.NowDateNichi = buf[9];
            Reference.NowDateJi = BitConverter.ToInt16(buf, 0xA);

            return true;
        }


        /// <summary>
        /// データをテキストファイルに出力.
        /// </summary>
        public void WriteDataToText(string fileName)
        {
            WriteDataToText(fileName, 0);
        }

        /// <summary>
        /// データをテキストファイルに出力.
        /// </summary>
        public void WriteDataToText(string fileName, int type)
        {
            StreamWriter sw = new StreamWriter(fileName, false, System.Text.Encoding.GetEncoding("shift_jis"));

            // The first line holds the scenario name and start date, followed by the current date
            // on the same line.
            sw.Write("シナリオ:" + Reference.ScenarioName + "(" + Reference.StartDateNen + "年" + Reference.StartDateTsuki + "月" + Reference.StartDateNichi + "日" + Reference.StartDateJi + "時)");
            sw.WriteLine("/現在 " + Reference.DateNen + "年" + Reference.DateTsuki + "月" + Reference.DateNichi + "日" + Reference.DateJi + "時");

            // A type of 0 writes a heading and formatted rows; any other value writes each entry's
            // raw 16 bytes.
            if (type == 0)
            {
                sw.WriteLine(IndexAddress.GetTitle());
            }

            foreach (var index in DataArray)
            {
                if (type == 0)
                {
                    sw.WriteLine(index.ToString());
                }
                else
                {
                    sw.WriteLine(index.BufToString());
                }
            }

            sw.Close();
        }
    }
}
