/*
 * Reads a running game's memory to walk its linked record lists, turn record addresses into names
 * and relink records between lists. N14Tool.PointerListType2 loads a circular doubly linked list
 * into a List of node mirrors, using a head block that points to the first and last nodes. After
 * each removal or append it recomputes every next and previous link, then writes back only the
 * blocks flagged as changed. UpdatePointerList combines a lookup, a removal from the source list
 * and an append to the destination list into one move, while PointerListType3 collects every node
 * reachable through three pointers per node and PointerData reads a fixed block of eight
 * addresses. All reads and writes go through the shared Process handle, so Process.Open must
 * succeed before any list is built, and IsDateChange compares the in-game date with the one
 * recorded when the data was read.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Forms;
using System.Text;
using System.IO;
using Microsoft.Win32;
using Tool;

namespace N14PK
{
    /// <summary>
    /// 信カスツール
    /// </summary>
    public static class N14Tool
    {
        /// <summary>
        /// Convenience overload that builds both lists from their head addresses before moving the
        /// record; Create returns null for an address of zero or less or when Process.Open fails,
        /// and the other overload turns that null into false.
        /// </summary>
        public static bool UpdatePointerList(int dataAddress, int fromPtrPointerList, int toPtrPointerList)
        {
            N14Tool.PointerListType2 fromPointerList = N14Tool.PointerListType2.Create(fromPtrPointerList);
            N14Tool.PointerListType2 toPointerList = N14Tool.PointerListType2.Create(toPtrPointerList);
            return UpdatePointerList(dataAddress, fromPointerList, toPointerList);
        }
        /// <summary>
        /// PointerListの更新
        /// </summary>
        /// <param name="dataAddress">データの先頭アドレス</param>
        /// <param name="fromPointerList">転送元のPointerList</param>
        /// <param name="toPointerList">転送先のPointerList</param>
        public static bool UpdatePointerList(int dataAddress, N14Tool.PointerListType2 fromPointerList, N14Tool.PointerListType2 toPointerList)
        {
            // Moves one record between lists: the node whose data pointer equals dataAddress is
            // looked up in the source, removed from it (which relinks and writes the source), and
            // the same node object, still at the same memory address, is appended to the
            // destination, whose relinking rewrites that node's own next and previous pointers.
            // The lookup comes first so that a record absent from the source returns false before
            // either list is touched.
            if (fromPointerList == null) return false;
            if (toPointerList == null) return false;
            N14Tool.PointerDataType2 pd = fromPointerList.GetPointerDataByDataAddress(dataAddress);
            if (pd == null) return false;
            if (!fromPointerList.RemoveByDataAddress(dataAddress)) return false;
            if (!toPointerList.AddLast(pd)) return false;
            return true;
        }
        /// <summary>
        /// アドレスから名称に変換(種類は不明)
        /// </summary>
        /// <param name="address">アドレス</param>
        /// <returns>名称</returns>
        public static string GetNameByAddress(int address)
        {
            // Finds which record kind an address belongs to by testing it against each table
            // entry's first-to-last data range, then delegates to the typed overload; zero maps to
            // an empty string. The loop does not stop at a match, so when ranges overlap the
            // highest matching index wins, and when none matches the kind stays UNKNOWN and the
            // address comes back as hex.
            if (address == 0) return String.Empty;
            IndexAddressTable.Index dataType = IndexAddressTable.Index.UNKNOWN;
            for (int i = 0; i < IndexAddressTable.Count; i++)
            {
                if (Reference.IndexAddressTbl[i].PtrFirstData <= address
                    && address <= Reference.IndexAddressTbl[i].PtrLastData)
                {
                    dataType = (IndexAddressTable.Index)i;
                }
            }
            return N14Tool.GetNameByAddress(address, dataType);
        }
        /// <summary>
        /// アドレスから変換(種類がわかっている)
        /// </summary>
        /// <param name="address">アドレス</param>
        /// <param name="dataType">種類</param>
        /// <returns>名称</returns>
        public static string GetNameByAddress(int address, IndexAddressTable.Index dataType)
        {
            // Picks the name table for the given kind and asks it for the name. Whenever that
            // table has not been loaded yet, the result is the address as eight uppercase hex
            // digits, e.g. 0x01A2B3C4 gives "01A2B3C4", so callers always get a displayable string
            // for a nonzero address.
            if (address == 0) return String.Empty;
            string ret = String.Empty;
            switch (dataType)
            {
                case IndexAddressTable.Index.建物:
                    ret = (Reference.TatemonoTbl == null) ? address.ToString("X8") : Reference.TatemonoTbl.GetNameByAddress(address);
                    break;
                case IndexAddressTable.Index.武将:
                    ret = (Reference.BusyouTbl == null) ? address.ToString("X8") : Reference.BusyouTbl.GetNameByAddress(address);
                    break;
                case IndexAddressTable.Index.勢力:
                    ret = (Reference.SeiryokuTbl == null) ? address.ToString("X8") : Reference.SeiryokuTbl.GetNameByAddress(address);
                    break;
                case IndexAddressTable.Index.軍団:
                    ret = (Reference.GundanTbl == null) ? address.ToString("X8") : Reference.GundanTbl.GetNameByAddress(address);
                    break;
                case IndexAddressTable.Index.拠点:
                    ret = (Reference.KyotenTbl == null) ? address.ToString("X8") : Reference.KyotenTbl.GetNameByAddress(address);
                    break;
                case IndexAddressTable.Index.部隊:
                    ret = (Reference.ButaiTbl == null) ? address.ToString("X8") : Reference.ButaiTbl.GetNameByAddress(address);
                    break;
                case IndexAddressTable.Index.方針:
                    ret = (Reference.HoushinTbl == null) ? address.ToString("X8") : Reference.HoushinTbl.GetNameByAddress(address);
                    break;
                case IndexAddressTable.Index.要所:
                    ret = (Reference.YousyoTbl == null) ? address.ToString("X8") : Reference.YousyoTbl.GetNameByAddress(address);
                    break;
                case IndexAddressTable.Index.施設:
                    ret = (Reference.ShisetsuTbl == null) ? address.ToString("X8") : Reference.ShisetsuTbl.GetNameByAddress(address);
                    break;
                case IndexAddressTable.Index.家宝:
                    ret = (Reference.KahouTbl == null) ? address.ToString("X8") : Reference.KahouTbl.GetNameByAddress(address);
                    break;
                case IndexAddressTable.Index.国:
                    ret = (Reference.KuniTbl == null) ? address.ToString("X8") : Reference.KuniTbl.GetNameByAddress(address);
                    break;
                case IndexAddressTable.Index.地方:
                    ret = (Reference.ChihouTbl == null) ? address.ToString("X8") : Reference.ChihouTbl.GetNameByAddress(address);
                    break;
                case IndexAddressTable.Index.特性:
                    ret = (Reference.TokuseiTbl == null) ? address.ToString("X8") : Reference.TokuseiTbl.GetNameByAddress(address);
                    break;
                case IndexAddressTable.Index.戦法:
                    ret = (Reference.SenpouTbl == null) ? address.ToString("X8") : Reference.SenpouTbl.GetNameByAddress(address);
                    break;
                case IndexAddressTable.Index.軍略:
                    ret = (Reference.GunryakuTbl == null) ? address.ToString("X8") : Reference.GunryakuTbl.GetNameByAddress(address);
                    break;
                case IndexAddressTable.Index.政策:
                    ret = (Reference.SeisakuTbl == null) ? address.ToString("X8") : Reference.SeisakuTbl.GetNameByAddress(address);
                    break;
                case IndexAddressTable.Index.国人:
                    ret = (Reference.KokujinTbl == null) ? address.ToString("X8") : Reference.KokujinTbl.GetNameByAddress(address);
                    break;
                case IndexAddressTable.Index.城郭:
                    ret = (Reference.JoukakuTbl == null) ? address.ToString("X8") : Reference.JoukakuTbl.GetNameByAddress(address);
                    break;
                default:
                    // UNKNOWN and any kind without a case of its own land here and are shown as
                    // hex.
                    ret = address.ToString("X8");
                    break;
            }
            return ret;
        }
        /// <summary>
        /// 時刻の確認 
        /// </summary>
        /// <returns>変化あればtrue。エラーもtrue。</returns>
        public static bool IsDateChange()
        {
            // Refreshes the current date through the index table before comparing; a failed read
            // counts as a change, so callers treat the loaded data as stale and do not edit.
            if (!Reference.IndexAddressTbl.GetDate()) //現在日時の取得
            {
                return true;//エラーは変更ありとする
            }
            // The NowDate fields are compared with the Date fields one by one; any of the four
            // differing means the game has moved on since the data was taken.
            if (   Reference.NowDateJi != Reference.DateJi
                || Reference.NowDateNichi != Reference.DateNichi
                || Reference.NowDateTsuki != Reference.DateTsuki
                || Reference.NowDateNen != Reference.DateNen)
            {
                // The warning appears only for a real date change, never for the read error above,
                // which returns true silently.
                System.Windows.MessageBox.Show("ゲーム内時刻がデータ取得時から変化しています！\n安全のため現在のデータを取得後に編集してください。", "データ編集", MessageBoxButton.OK, MessageBoxImage.Warning);
                return true;
            }
            return false;
        }
        /// <summary>
        /// ポインターデータ
        /// </summary>
        public class PointerDataType2
        {
            /// <summary>
            /// Mirror of one list node: next pointer at offset 0, previous at 4, data record
            /// pointer at 8 and a number at 12. The block read is PointerListType2.Size bytes long,
            /// so NumValue exists only when Size is 16. Address is where Buf was read from and
            /// where WriteData writes it back; IsFirst and IsLast are kept by SetData and
            /// SetPreAndNext.
            /// </summary>
            public bool NeedWrite { get; set; }
            public bool NeedDelete { get; set; }
            public bool IsFirst { get; set; }
            public bool IsLast { get; set; }
            public byte[] Buf { get; set; }
            public int Address { get; set; }
            public int PtrNextPointerData
            {
                get
                {
                    return BitConverter.ToInt32(this.Buf, 0);
                }
                set
                {
                    // Returning early on an equal value keeps NeedWrite false, so assigning the
                    // same link again causes no memory write.
                    if (value == this.PtrNextPointerData) return;
                    BitConverter.GetBytes(value).CopyTo(this.Buf, 0);
                    this.NeedWrite = true;
                }
            }
            public int PtrPrePointerData
            {
                get
                {
                    return BitConverter.ToInt32(this.Buf, 4);
                }
                set
                {
                    if (value == this.PtrPrePointerData) return;
                    BitConverter.GetBytes(value).CopyTo(this.Buf, 4);
                    this.NeedWrite = true;
                }
            }
            public int PtrData
            {
                get
                {
                    return BitConverter.ToInt32(this.Buf, 8);
                }
                set
                {
                    if (value == this.PtrData) return;
                    BitConverter.GetBytes(value).CopyTo(this.Buf, 8);
                    this.NeedWrite = true;
                }
            }
            public int NumValue
            {
                get
                {
                    // Offset 12 lies beyond a 12-byte buffer, so reading this needs a list created
                    // with size 16; GetNameListString checks the buffer length before touching it.
                    return BitConverter.ToInt32(this.Buf, 12);
                }
                set
                {
                    if (value == this.NumValue) return;
                    BitConverter.GetBytes(value).CopyTo(this.Buf, 12);
                    this.NeedWrite = true;
                }
            }
        }
        /// <summary>
        /// ポインターリスト
        /// </summary>
        public class PointerListType2
        {
            /// <summary>
            /// Size is static, so it is shared by every PointerListType2 and overwritten by each
            /// Create call; SetData reads both the head and every node with whatever Size holds at
            /// that moment, 12 by default or 16 for nodes that carry NumValue.
            /// </summary>
            public static int Size = 12;
            /// <summary>
            /// Marks the head block as changed so that WriteData writes it back.
            /// </summary>
            public bool NeedWrite { get; set; }
            public byte[] Buf
            {
                get;
                private set;
            }
            public int Address
            {
                get;
                private set;
            }
            public int Count
            {
                get
                {
                    // An empty list is held as a null PointerDataList, so Count reports 0 instead
                    // of throwing.
                    if (this.PointerDataList == null) return 0;
                    return this.PointerDataList.Count;
                }
            }
            /// <summary>
            /// Head layout: offset 0 holds the address of the first node and offset 4 the last; on
            /// an empty list both hold the head's own Address.
            /// </summary>
            public int PtrFirstPointerData
            {
                get
                {
                    return BitConverter.ToInt32(this.Buf, 0);
                }
                set
                {
                    if (value == this.PtrFirstPointerData) return;
                    BitConverter.GetBytes(value).CopyTo(this.Buf, 0);
                    this.NeedWrite = true;
                }
            }
            public int PtrLastPointerData
            {
                get
                {
                    return BitConverter.ToInt32(this.Buf, 4);
                }
                set
                {
                    if (value == this.PtrLastPointerData) return;
                    BitConverter.GetBytes(value).CopyTo(this.Buf, 4);
                    this.NeedWrite = true;
                }
            }
            public int B4_08
            {
                get
                {
                    return BitConverter.ToInt32(this.Buf, 8);
                }
                set
                {
                    if (value == this.B4_08) return;
                    BitConverter.GetBytes(value).CopyTo(this.Buf, 8);
                    this.NeedWrite = true;
                }
            }
            public int B4_0C
            {
                get
                {
                    return BitConverter.ToInt32(this.Buf, 12);
                }
                set
                {
                    if (value == this.B4_0C) return;
                    BitConverter.GetBytes(value).CopyTo(this.Buf, 12);
                    this.NeedWrite = true;
                }
            }
            /// <summary>
            /// Holds the nodes in link order from first to last. SetData leaves it null when there
            /// are no nodes, while RemoveByDataAddress can leave it empty but not null, which is
            /// why the methods below test both.
            /// </summary>
            public List<N14Tool.PointerDataType2> PointerDataList
            {
                get;
                set;
            }
            /// <summary>
            /// Construction reads memory at once, so the object is a snapshot taken at creation;
            /// changes the game makes later are seen only by creating a new list.
            /// </summary>
            private PointerListType2(int address)
            {
                this.Address = address;
                this.NeedWrite = false;
                this.SetData();
            }
            public static N14Tool.PointerListType2 Create(int address)
            {
                // The default 12-byte size covers next, previous and data pointers but not
                // NumValue.
                return N14Tool.PointerListType2.Create(address, 12);
            }
            public static N14Tool.PointerListType2 Create(int address, int size)
            {
                // A non-positive head address or a process that cannot be opened gives null rather
                // than an object, which UpdatePointerList checks.
                if (address <= 0) return null;
                if (IntPtr.Zero == Process.Open()) return null;
                // Because every Create call sets the shared Size, the most recent call decides the
                // size that SetData reads with, for all lists.
                N14Tool.PointerListType2.Size = size;
                return new N14Tool.PointerListType2(address);
            }

            public PointerDataType2 this[int i]
            {
                get
                {
                    // Out-of-range indexes give null rather than throwing.
                    if (0 <= i && i < this.Count)
                        return this.PointerDataList[i];
                    return null;
                }
            }

            private void SetData()
            {
                // The head is read with the same Size as the nodes.
                this.Buf = Tool.Debug.ReadProcessMemory(Process.Handle, this.Address, N14Tool.PointerListType2.Size);
                //何も繋がっていない場合は、自身のアドレスになる。・・・　PtrFirstPointerData > 0はPtrLastPointerDataでも同じ
                if (this.Address == this.PtrFirstPointerData || this.PtrFirstPointerData <= 0) 
                {
                    this.PointerDataList = null;
                    return;
                }
                // Walks forward from the first node along each node's next pointer, copying each
                // node's block into a new PointerDataType2 with all flags cleared.
                Int32 next = this.PtrFirstPointerData;
                this.PointerDataList = new List<PointerDataType2>();
                while (true)
                {
                    PointerDataType2 newPD = new PointerDataType2();
                    // Each node is read with the same Size as the head, so Size must match the
                    // node layout of the list being read.
                    newPD.Buf = Tool.Debug.ReadProcessMemory(Process.Handle, next, N14Tool.PointerListType2.Size);
                    newPD.Address = next;
                    newPD.NeedWrite = false;
                    newPD.NeedDelete = false;
                    newPD.IsFirst = false;
                    newPD.IsLast = false;
                    this.PointerDataList.Add(newPD);
                    // The next pointer is saved before the end checks so the second check can see
                    // whether it leads back to the head.
                    next = newPD.PtrNextPointerData;
                    // For head H and nodes A, B, C, the walk stops after reading C by either test:
                    // C is the head's last node and C's next is H.
                    if (newPD.Address == this.PtrLastPointerData) break;       //最後のPointerData
                    if (next == this.Address) break;                           //次のインデックスがPointerList
                }
                // Marks the two end nodes; with a single node both flags land on the same object.
                if (0 < this.PointerDataList.Count)
                {
                    this.PointerDataList[0].IsFirst = true;
                    this.PointerDataList[this.PointerDataList.Count - 1].IsLast = true;
                }
                else
                {
                    this.PointerDataList = null;
                }
            }
            public PointerDataType2 GetPointerDataByDataAddress(int dataAddress)
            {
                // Matches on the node's data pointer, not on the node's own address; with
                // duplicates List.Find returns the first in link order.
                if (this.PointerDataList == null || 0 >= this.PointerDataList.Count) return null;//PointerListは空
                PointerDataType2 pd = this.PointerDataList.Find
                (
                    delegate(PointerDataType2 d)
                    {
                        return d.PtrData == dataAddress;
                    }
                );
                if (pd == null) return null;//対象のデータが見つからない
                return pd;
            }
            public PointerDataType2 GetFirstPointerData()
            {
                if (this.PointerDataList == null || 0 >= this.PointerDataList.Count) return null;//PointerListは空
                return this.PointerDataList[0];
            }
            /// <summary>
            /// Returns the data record address of the first node, or 0 for an empty list, unlike
            /// GetFirstPointerData which returns the node itself.
            /// </summary>
            public int GetPtrFirstData()
            {
                if (this.PointerDataList == null || 0 >= this.PointerDataList.Count) return 0;//PointerListは空
                return this.PointerDataList[0].PtrData;
            }
            public PointerDataType2 GetLastPointerData()
            {
                if (this.PointerDataList == null || 0 >= this.PointerDataList.Count) return null;//PointerListは空
                return this.PointerDataList[this.PointerDataList.Count - 1];
            }
            public int GetPtrLastData()
            {
                if (this.PointerDataList == null || 0 >= this.PointerDataList.Count) return 0;//PointerListは空
                return this.PointerDataList[this.PointerDataList.Count - 1].PtrData;
            }
            public PointerDataType2 GetPrePointerDataByDataAddress(int dataAddress)
            {
                // Needs at least two nodes, since a single node has no neighbour inside the list.
                if (this.PointerDataList == null || 1 >= this.PointerDataList.Count) return null;//PointerListはなし
                int index = this.PointerDataList.FindIndex
                (
                    delegate(PointerDataType2 d)
                    {
                        return d.PtrData == dataAddress;
                    }
                );
                // Index -1 (not found) and 0 (the first node, whose previous is the head) both
                // give null.
                if (index <= 0) return null;
                return this.PointerDataList[index - 1];
            }
            public int GetPtrPreDataByDataAddress(int dataAddress)
            {
                if (this.PointerDataList == null || 1 >= this.PointerDataList.Count) return 0;//PointerListはなし
                int index = this.PointerDataList.FindIndex
                (
                    delegate(PointerDataType2 d)
                    {
                        return d.PtrData == dataAddress;
                    }
                );
                // Same rule as above, returning 0 instead of null.
                if (index <= 0) return 0;
                return this.PointerDataList[index - 1].PtrData;
            }
            public PointerDataType2 GetNextPointerDataByDataAddress(int dataAddress)
            {
                if (this.PointerDataList == null || 1 >= this.PointerDataList.Count) return null;//PointerListはなし
                int index = this.PointerDataList.FindIndex
                (
                    delegate(PointerDataType2 d)
                    {
                        return d.PtrData == dataAddress;
                    }
                );
                // Not found, or a match on the last node (whose next is the head), gives null;
                // e.g. with three nodes, a match at index 1 returns the node at index 2 and a
                // match at index 2 returns null.
                if (index < 0 || index == this.PointerDataList.Count-1) return null;
                return this.PointerDataList[index + 1];
            }
            public int GetPtrNextDataByDataAddress(int dataAddress)
            {
                if (this.PointerDataList == null || 1 >= this.PointerDataList.Count) return 0;//PointerListはなし
                int index = this.PointerDataList.FindIndex
                (
                    delegate(PointerDataType2 d)
                    {
                        return d.PtrData == dataAddress;
                    }
                );
                if (index < 0 || index == this.PointerDataList.Count - 1) return 0;
                return this.PointerDataList[index + 1].PtrData;
            }
            /// <summary>
            /// Rebuilds every link from the order of PointerDataList so memory matches the
            /// in-memory list, then writes the changed blocks. The result is circular through the
            /// head: for head H and nodes A, B, C it sets H.first=A, H.last=C, A.prev=H, A.next=B,
            /// B.prev=A, B.next=C, C.prev=B, C.next=H.
            /// </summary>
            public void SetPreAndNext()
            {
                // No nodes: both head links point at the head itself, the same empty form SetData
                // recognises.
                if (this.PointerDataList == null || 0 == this.PointerDataList.Count)
                {
                    if (this.PtrFirstPointerData != this.Address)
                    {
                        this.PtrFirstPointerData = this.Address;
                        this.NeedWrite = true;
                    }
                    if (this.PtrLastPointerData != this.Address)
                    {
                        this.PtrLastPointerData = this.Address;
                        this.NeedWrite = true;
                    }
                }
                else if (1 == this.PointerDataList.Count)
                {
                    // One node: the head's first and last both name it, and its previous and next
                    // both name the head.
                    if (this.PtrFirstPointerData != this.PointerDataList[0].Address)
                    {
                        this.PtrFirstPointerData = this.PointerDataList[0].Address;
                        this.NeedWrite = true;
                    }
                    if (this.PtrLastPointerData != this.PointerDataList[0].Address)
                    {
                        this.PtrLastPointerData = this.PointerDataList[0].Address;
                        this.NeedWrite = true;
                    }
                    if (this.PointerDataList[0].PtrPrePointerData != this.Address)
                    {
                        this.PointerDataList[0].PtrPrePointerData = this.Address;
                        this.PointerDataList[0].NeedWrite = true;
                    }
                    if (this.PointerDataList[0].PtrNextPointerData != this.Address)
                    {
                        this.PointerDataList[0].PtrNextPointerData = this.Address;
                        this.PointerDataList[0].NeedWrite = true;
                    }
                    this.PointerDataList[0].IsFirst = true;
                    this.PointerDataList[0].IsLast = true;
                }
                else
                {
                    // Two or more nodes: the first node links back to the head and forward to the
                    // second.
                    if (this.PtrFirstPointerData != this.PointerDataList[0].Address)
                    {
                        this.PtrFirstPointerData = this.PointerDataList[0].Address;
                        this.NeedWrite = true;
                    }
                    if (this.PtrLastPointerData != this.PointerDataList[this.PointerDataList.Count - 1].Address)
                    {
                        this.PtrLastPointerData = this.PointerDataList[this.PointerDataList.Count - 1].Address;
                        this.NeedWrite = true;
                    }
                    if (this.PointerDataList[0].PtrPrePointerData != this.Address)
                    {
                        this.PointerDataList[0].PtrPrePointerData = this.Address;
                        this.PointerDataList[0].NeedWrite = true;
                    }
                    if (this.PointerDataList[0].PtrNextPointerData != this.PointerDataList[1].Address)
                    {
                        this.PointerDataList[0].PtrNextPointerData = this.PointerDataList[1].Address;
                        this.PointerDataList[0].NeedWrite = true;
                    }
                    this.PointerDataList[0].IsFirst = true;
                    this.PointerDataList[0].IsLast = false;
                    // Inner nodes link to their neighbours in list order; with exactly two nodes
                    // this loop does not run.
                    for (int i = 1; i < this.PointerDataList.Count - 1; i++)
                    {
                        if (this.PointerDataList[i].PtrPrePointerData != this.PointerDataList[i-1].Address)
                        {
                            this.PointerDataList[i].PtrPrePointerData = this.PointerDataList[i-1].Address;
                            this.PointerDataList[i].NeedWrite = true;
                        }
                        if (this.PointerDataList[i].PtrNextPointerData != this.PointerDataList[i+1].Address)
                        {
                            this.PointerDataList[i].PtrNextPointerData = this.PointerDataList[i + 1].Address;
                            this.PointerDataList[i].NeedWrite = true;
                        }
                        this.PointerDataList[i].IsFirst = false;
                        this.PointerDataList[i].IsLast = false;
                    }
                    // The last node links back to the one before it (Count equals
                    // PointerDataList.Count here because the list is non-null) and forward to the
                    // head.
                    if (this.PointerDataList[this.PointerDataList.Count - 1].PtrPrePointerData != this.PointerDataList[this.Count - 2].Address)
                    {
                        this.PointerDataList[this.PointerDataList.Count - 1].PtrPrePointerData = this.PointerDataList[this.Count - 2].Address;
                        this.PointerDataList[this.PointerDataList.Count - 1].NeedWrite = true;
                    }
                    if (this.PointerDataList[this.PointerDataList.Count - 1].PtrNextPointerData != this.Address)
                    {
                        this.PointerDataList[this.PointerDataList.Count - 1].PtrNextPointerData = this.Address;
                        this.PointerDataList[this.PointerDataList.Count - 1].NeedWrite = true;
                    }
                    this.PointerDataList[this.PointerDataList.Count - 1].IsFirst = false;
                    this.PointerDataList[this.PointerDataList.Count - 1].IsLast = true;
                }
                // Writes the head and each node whose NeedWrite is set; a node just removed is no
                // longer in the list and so is not written here.
                this.WriteData();
            }
            public bool RemoveByDataAddress(int dataAddress)
            {
                if (this.PointerDataList == null || 0 >= this.PointerDataList.Count) return false;//PointerListは空
                int index = this.PointerDataList.FindIndex
                (
                    delegate(PointerDataType2 d)
                    {
                        return d.PtrData == dataAddress;
                    }
                );
                if (index < 0) return false;
                // Only the list entry is dropped; the removed node's own next and previous stay
                // unchanged in memory, and its neighbours are relinked around it by SetPreAndNext.
                this.PointerDataList.RemoveAt(index);
                this.SetPreAndNext();
                return true;
            }
            /// <summary>
            /// The node is appended as given, keeping its Address, so its memory block becomes part
            /// of this list; SetPreAndNext then points the old last node and the head at it and
            /// points it back at the head.
            /// </summary>
            public bool AddLast(PointerDataType2 pointerData)
            {
                // A list read as empty has a null PointerDataList, so one is created before
                // adding.
                if (this.PointerDataList == null)
                {
                    this.PointerDataList = new List<PointerDataType2>();
                }
                this.PointerDataList.Add(pointerData);
                this.SetPreAndNext();
                return true;
            }
            /// <summary>
            /// Unlike the getters above, an empty but non-null list simply yields a failed search.
            /// </summary>
            public bool IsContainDataAddress(int dataAddress)
            {
                if (this.PointerDataList == null) return false;
                int index = this.PointerDataList.FindIndex
                (
                    delegate(PointerDataType2 d)
                    {
                        return d.PtrData == dataAddress;
                    }
                );
                if (index < 0) return false;
                return true;
            }
            /// <summary>
            /// Returns the zero-based position of the first node whose data pointer matches, or -1
            /// when none matches or the list is null.
            /// </summary>
            public int GetIndexPointerData(int dataAddress)
            {
                if (this.PointerDataList == null) return -1;
                return this.PointerDataList.FindIndex
                (
                    delegate(PointerDataType2 d)
                    {
                        return d.PtrData == dataAddress;
                    }
                );
            }
            /// <summary>
            /// Points the node at index to another data record and writes it back at once; the
            /// check uses Count, which is 0 for a null list, so an empty list always returns false.
            /// </summary>
            public bool WritePtrData(int dataAddress, int index)
            {
                if (index < 0 || this.Count <= index) return false;
                this.PointerDataList[index].PtrData = dataAddress;
                this.PointerDataList[index].NeedWrite = true;
                return this.WriteData();
            }
            /// <summary>
            /// Joins the data pointers as eight-digit hex separated by commas, e.g. data pointers
            /// 0x10 and 0x20 give "00000010,00000020"; removing the final comma relies on the
            /// non-empty check.
            /// </summary>
            public string GetPointerListString()
            {
                if (this.PointerDataList == null || this.PointerDataList.Count == 0) return String.Empty;
                string ret = String.Empty;
                foreach (PointerDataType2 pd in this.PointerDataList)
                {
                    ret += pd.PtrData.ToString("X8") + ",";
                }
                ret = ret.Remove(ret.Length - 1);
                return ret;
            }
            public string GetNameListString()
            {
                return GetNameListString(IndexAddressTable.Index.UNKNOWN, -1);
            }
            public string GetNameListString(IndexAddressTable.Index dataType)
            {
                return GetNameListString(dataType, -1);
            }
            /// <summary>
            /// Index -1 lists every node; any other index returns only that node's name, and an
            /// out-of-range index gives an empty string. UNKNOWN makes each name find its kind by
            /// address range, while a given kind skips that search.
            /// </summary>
            public string GetNameListString(IndexAddressTable.Index dataType, int index)
            {
                if (this.PointerDataList == null || this.PointerDataList.Count == 0) return String.Empty;
                if (index == -1)
                {
                    string ret = String.Empty;
                    foreach (PointerDataType2 pd in this.PointerDataList)
                    {
                        if (IndexAddressTable.Index.UNKNOWN == dataType)
                        {
                            ret += GetNameByAddress(pd.PtrData).Trim();
                        }
                        else
                        {
                            ret += GetNameByAddress(pd.PtrData, dataType).Trim();
                        }
                        // NumValue is appended only when the node's own buffer holds 16 bytes,
                        // because a 12-byte node has no value at offset 12, and only when it is
                        // nonzero; e.g. names A with 3 and B with 0 give "A(3), B".
                        if (pd.Buf.Length >= 16 && pd.NumValue != 0)
                        {
                            ret += "(" + pd.NumValue.ToString() + ")";
                        }
                        ret += ", ";
                    }
                    // Drops the trailing ", " left after the last entry.
                    ret = ret.Remove(ret.Length - 2);
                    return ret;
                }
                else
                {
                    if (0 <= index && index < this.PointerDataList.Count)
                    {
                        string ret = String.Empty;
                        if (IndexAddressTable.Index.UNKNOWN == dataType)
                        {
                            ret = GetNameByAddress(this.PointerDataList[index].PtrData).Trim();
                        }
                        else
                        {
                            ret = GetNameByAddress(this.PointerDataList[index].PtrData, dataType).Trim();
                        }
                        if (this.PointerDataList[index].Buf.Length >= 16 && this.PointerDataList[index].NumValue != 0)
                        {
                            ret += "(" + this.PointerDataList[index].NumValue.ToString() + ")";
                        }
                        return ret;
                    }
                }
                return String.Empty;
            }
            /// <summary>
            /// Opens the process first and writes nothing if that fails. Then writes the head if it
            /// changed and each changed node after it, stopping at the first failed write and
            /// returning false; blocks already written stay written.
            /// </summary>
            public bool WriteData()
            {
                if (IntPtr.Zero == Process.Open()) return false;
                if (this.NeedWrite)
                {//PointerListの書込み
                    // Buf is written whole, so the write covers exactly the bytes SetData read.
                    if (!Tool.Debug.WriteProcessMemory(Process.Handle, this.Address, this.Buf)) return false;
                    this.NeedWrite = false;
                }
                if (this.PointerDataList != null)
                {//PointerDataの書込み
                    foreach (PointerDataType2 pd in this.PointerDataList)
                    {
                        if (pd.NeedWrite)
                        {
                            if (!Tool.Debug.WriteProcessMemory(Process.Handle, pd.Address, pd.Buf)) return false;
                            this.NeedWrite = false;
                        }
                    }
                }
                return true;
            }
        }
        /// <summary>
        /// PointerList3のクラス
        /// </summary>
        public class PointerListType3
        {
            /// <summary>
            /// Mirror of a 24-byte head with three pointers at offsets 0, 4 and 8 and three further
            /// words. Nothing in this class writes back to memory: the links have no setters and
            /// there is no write method. Ptr1Index to Ptr3Index hold one-based positions in
            /// PointerDataList.
            /// </summary>
            public static int Size = 24;
            public byte[] Buf 
            {
                get;
                set;
            }
            public int Address
            {
                get;
                set;
            }
            public int Ptr1
            {
                get
                {
                    return BitConverter.ToInt32(this.Buf, 0);
                }
            }
            public int Ptr2
            {
                get
                {
                    return BitConverter.ToInt32(this.Buf, 4);
                }
            }
            public int Ptr3
            {
                get
                {
                    return BitConverter.ToInt32(this.Buf, 8);
                }
            }
            public int B4_0C
            {
                get
                {
                    return BitConverter.ToInt32(this.Buf, 12);
                }
            }
            public int B4_10
            {
                get
                {
                    return BitConverter.ToInt32(this.Buf, 16);
                }
            }
            public int B4_14
            {
                get
                {
                    return BitConverter.ToInt32(this.Buf, 20);
                }
            }
            /// <summary>
            /// Position of the node Ptr1 points to; stays at the default 0 when Ptr1 matches no
            /// collected node.
            /// </summary>
            public int Ptr1Index
            {
                get;
                set;
            }
            public int Ptr2Index
            {
                get;
                set;
            }
            public int Ptr3Index
            {
                get;
                set;
            }
            public List<PointerDataType3> PointerDataList
            {
                get;
                set;
            }
            public class PointerDataType3
            {
                /// <summary>
                /// Each node block is 24 bytes: three pointers, the data record pointer at offset
                /// 12 and two numbers at 16 and 20. Its NumValue setters change only Buf, never
                /// memory.
                /// </summary>
                private static int Size = 24;
                public byte[] Buf
                {
                    get;
                    set;
                }
                public int Address
                {
                    get;
                    set;
                }
                public int Ptr1
                {
                    get
                    {
                        return BitConverter.ToInt32(this.Buf, 0);
                    }
                }
                public int Ptr2
                {
                    get
                    {
                        return BitConverter.ToInt32(this.Buf, 4);
                    }
                }
                public int Ptr3
                {
                    get
                    {
                        return BitConverter.ToInt32(this.Buf, 8);
                    }
                }
                public int PtrData
                {
                    get
                    {
                        return BitConverter.ToInt32(this.Buf, 12);
                    }
                }
                public int NumValue1
                {
                    get
                    {
                        return BitConverter.ToInt32(this.Buf, 16);
                    }
                    set
                    {
                        if (value == NumValue1) return;
                        BitConverter.GetBytes(value).CopyTo(this.Buf, 16);
                    }
                }
                public int NumValue2
                {
                    get
                    {
                        return BitConverter.ToInt32(this.Buf, 20);
                    }
                    set
                    {
                        if (value == NumValue2) return;
                        BitConverter.GetBytes(value).CopyTo(this.Buf, 20);
                    }
                }
                /// <summary>
                /// For nodes, a pointer that matches no collected node, such as one back to the
                /// head, gets -1 instead of 0.
                /// </summary>
                public int Ptr1Index
                {
                    get;
                    set;
                }
                public int Ptr2Index
                {
                    get;
                    set;
                }
                public int Ptr3Index
                {
                    get;
                    set;
                }
                public PointerDataType3(int address)
                {
                    // An address of zero or less leaves Address at 0 and Buf null.
                    if(0 < address)
                    {
                        this.Address = address;
                        Buf = Tool.Debug.ReadProcessMemory(Process.Handle, address, Size);
                    }
                }
            }
            /// <summary>
            /// Reads at once, so the object is a snapshot of the structure as it was at creation.
            /// </summary>
            private PointerListType3(int address)
            {
                this.Address = address;
                this.SetData();
            }
            public static PointerListType3 Create(int address)
            {
                if (address <= 0) return null;
                if (IntPtr.Zero == Process.Open()) return null;
                return new PointerListType3(address);
            }
            private void SetData()
            {
                // Reads the 24-byte head; when all three pointers hold the head's own address
                // PointerDataList stays null. A non-null list therefore always holds at least one
                // node.
                this.Buf = Tool.Debug.ReadProcessMemory(Process.Handle, this.Address, N14Tool.PointerListType3.Size);
                //何も繋がっていない場合は、自身のアドレスになる。
                if (this.Address == this.Ptr1 && this.Address == this.Ptr2 && this.Address == this.Ptr3)
                {
                    this.PointerDataList = null;
                    return;
                }
                this.PointerDataList = new List<PointerDataType3>();
                // The walk starts from the first of Ptr1, Ptr2 and Ptr3 that does not point back
                // to the head.
                if (this.Address != this.Ptr1)
                {
                    this.PointerDataList.Add(new PointerDataType3(this.Ptr1));
                }
                else if (this.Address != this.Ptr2)
                {
                    this.PointerDataList.Add(new PointerDataType3(this.Ptr2));
                }
                else if (this.Address != this.Ptr3)
                {
                    this.PointerDataList.Add(new PointerDataType3(this.Ptr3));
                }
                int find;
                // PointerDataList grows while this loop runs, so Count is re-read on each pass and
                // every newly added node is expanded in turn. A pointer is followed only if it is
                // not the head and no collected node has that Address, so each address appears
                // once and the walk ends when no new addresses turn up; e.g. head Ptr1=A,
                // A.Ptr2=B, A.Ptr3=C gives the order A, B, C.
                for (int i = 0; i < this.PointerDataList.Count; i++)
                {
                    if (this.Address != this.PointerDataList[i].Ptr1)
                    {
                        find = this.PointerDataList.FindIndex(delegate(PointerDataType3 d){ return d.Address == this.PointerDataList[i].Ptr1; });
                        if (find < 0)
                        {
                            this.PointerDataList.Add(new PointerDataType3(this.PointerDataList[i].Ptr1));
                        }
                    }
                    if (this.Address != this.PointerDataList[i].Ptr2)
                    {
                        find = this.PointerDataList.FindIndex(delegate(PointerDataType3 d) { return d.Address == this.PointerDataList[i].Ptr2; });
                        if (find < 0)
                        {
                            this.PointerDataList.Add(new PointerDataType3(this.PointerDataList[i].Ptr2));
                        }
                    }
                    if (this.Address != this.PointerDataList[i].Ptr3)
                    {
                        find = this.PointerDataList.FindIndex(delegate(PointerDataType3 a) { return a.Address == this.PointerDataList[i].Ptr3; });
                        if (find < 0)
                        {
                            this.PointerDataList.Add(new PointerDataType3(this.PointerDataList[i].Ptr3));
                        }
                    }
                }
                int index;
                // Positions are one-based for display: the node at list index 0 is reported as 1.
                for (int i = 0; i < this.PointerDataList.Count; i++)
                {
                    // Head indexes are filled in the same pass; a head pointer that matches no
                    // node keeps its default 0.
                    if (this.Ptr1 == this.PointerDataList[i].Address)
                    {
                        this.Ptr1Index = i + 1;
                    }
                    if (this.Ptr2 == this.PointerDataList[i].Address)
                    {
                        this.Ptr2Index = i + 1;
                    }
                    if (this.Ptr3 == this.PointerDataList[i].Address)
                    {
                        this.Ptr3Index = i + 1;
                    }
                    // Nodes get -1 when the pointer matches nothing in the list (the head itself
                    // is never in it), otherwise index + 1; e.g. a Ptr2 pointing at the node at
                    // index 1 gives Ptr2Index 2.
                    index = this.PointerDataList.FindIndex(delegate(PointerDataType3 a) { return a.Address == this.PointerDataList[i].Ptr1; });
                    this.PointerDataList[i].Ptr1Index = (index < 0) ? index : index + 1;
                    index = this.PointerDataList.FindIndex(delegate(PointerDataType3 a) { return a.Address == this.PointerDataList[i].Ptr2; });
                    this.PointerDataList[i].Ptr2Index = (index < 0) ? index : index + 1;
                    index = this.PointerDataList.FindIndex(delegate(PointerDataType3 a) { return a.Address == this.PointerDataList[i].Ptr3; });
                    this.PointerDataList[i].Ptr3Index = (index < 0) ? index : index + 1;
                }
            }
            /// <summary>
            /// Same comma-joined hex format as PointerListType2; a non-null list always has a node,
            /// so there is always a trailing comma to remove.
            /// </summary>
            public string GetPointerListString()
            {
                if (this.PointerDataList == null) return String.Empty;
                string ret = String.Empty;
                foreach (PointerDataType3 pd in this.PointerDataList)
                {
                    ret += pd.PtrData.ToString("X8") + ",";
                }
                ret = ret.Remove(ret.Length - 1);
                return ret;
            }
            public string GetNameListString()
            {
                return GetNameListString(IndexAddressTable.Index.UNKNOWN, -1);
            }
            public string GetNameListString(IndexAddressTable.Index dataType)
            {
                return GetNameListString(dataType, -1);
            }
            /// <summary>
            /// Same rules as PointerListType2.GetNameListString, except that NumValue1 is appended
            /// whenever it is nonzero with no Size check, since every node block here is 24 bytes.
            /// </summary>
            public string GetNameListString(IndexAddressTable.Index dataType, int index)
            {
                if (this.PointerDataList == null) return String.Empty;
                if (index == -1)
                {
                    string ret = String.Empty;
                    foreach (PointerDataType3 pd in this.PointerDataList)
                    {
                        if (IndexAddressTable.Index.UNKNOWN == dataType)
                        {
                            ret += GetNameByAddress(pd.PtrData).Trim();
                        }
                        else
                        {
                            ret += GetNameByAddress(pd.PtrData, dataType).Trim();
                        }
                        if (pd.NumValue1 != 0)
                        {
                            ret += "(" + pd.NumValue1.ToString() + ")";
                        }
                        ret += ", ";
                    }
                    ret = ret.Remove(ret.Length - 2);
                    return ret;
                }
                else
                {
                    if (0 <= index && index < this.PointerDataList.Count)
                    {
                        string ret = String.Empty;
                        if (IndexAddressTable.Index.UNKNOWN == dataType)
                        {
                            ret = GetNameByAddress(this.PointerDataList[index].PtrData).Trim();
                        }
                        else
                        {
                            ret = GetNameByAddress(this.PointerDataList[index].PtrData, dataType).Trim();
                        }
                        if (this.PointerDataList[index].NumValue1 != 0)
                        {
                            ret += "(" + this.PointerDataList[index].NumValue1.ToString() + ")";
                        }
                        return ret;
                    }
                }
                return String.Empty;
            }
            /// <summary>
            /// Uses the number as label text, e.g. 7 gives node labels "7:01", "7:02".
            /// </summary>
            public string Report(int id, IndexAddressTable.Index dataType)
            {
                return this.Report(id.ToString(), dataType);
            }
            /// <summary>
            /// Builds a tab-separated dump: one head line starting with "Idx" (address, three
            /// pointers, their indexes, the three extra words in hex), then one line per node
            /// labelled with name and a two-digit counter from 01. Each node line shows its
            /// address, pointers, indexes, the data record's name and both numbers, and every line
            /// ends with Environment.NewLine. A null list gives only the head line.
            /// </summary>
            public string Report(string name, IndexAddressTable.Index dataType)
            {

                string ret = String.Empty;
                string tab = "\t";
                ret += "Idx" + tab;
                ret += this.Address.ToString("X8") + tab;
                ret += this.Ptr1.ToString("X8") + tab;
                ret += this.Ptr2.ToString("X8") + tab;
                ret += this.Ptr3.ToString("X8") + tab;
                ret += this.Ptr1Index + tab;
                ret += this.Ptr2Index + tab;
                ret += this.Ptr3Index + tab;
                ret += this.B4_0C.ToString("X8") + tab;
                ret += this.B4_10.ToString("X8") + tab;
                ret += this.B4_14.ToString("X8") + Environment.NewLine;
                int id = 1;
                if (this.PointerDataList != null)
                {
                    foreach (PointerDataType3 pd in this.PointerDataList)
                    {
                        ret += name + ":" + id++.ToString("D2") + tab;
                        ret += pd.Address.ToString("X8") + tab;
                        ret += pd.Ptr1.ToString("X8") + tab;
                        ret += pd.Ptr2.ToString("X8") + tab;
                        ret += pd.Ptr3.ToString("X8") + tab;
                        ret += pd.Ptr1Index + tab;
                        ret += pd.Ptr2Index + tab;
                        ret += pd.Ptr3Index + tab;
                        // The name is looked up with the given kind directly, so UNKNOWN falls to
                        // the default case and prints the address in hex.
                        ret += N14Tool.GetNameByAddress(pd.PtrData, dataType) + tab;
                        ret += pd.NumValue1.ToString() + tab;
                        ret += pd.NumValue2.ToString() + Environment.NewLine;
                    }
                }
                return ret;
            }

        }

        /// <summary>
        /// データ初期アドレスリストのクラス
        /// </summary>
        public class PointerData
        {
            /// <summary>
            /// Reads a fixed 32-byte block and exposes it as eight 32-bit addresses; the indexer
            /// gives -1 for positions outside 0 to 7. With an address of zero or less nothing is
            /// read and Buf stays null.
            /// </summary>
            public static int Size = 32;
            public PointerData(int address)
            {
                if (0 < address)
                {
                    Buf = Tool.Debug.ReadProcessMemory(Process.Handle, address, Size);
                }
            }
            public byte[] Buf
            {
                get;
                set;
            }
            public int this[int i]
            {
                get
                {
                    if (0 <= i && i < 8)
                    {
                        // Entry i starts at byte i * 4, e.g. entry 3 at offset 12.
                        return BitConverter.ToInt32(this.Buf, i * 4);
                    }
                    return -1;
                }
            }
        }
    }
}
