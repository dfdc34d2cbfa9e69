/*
 * Maps one fixed-layout trait record held in another process's memory onto bindable properties,
 * keeping a byte snapshot in Buf that every getter decodes from. The constructor reads the record
 * once at its address. Each setter patches the matching bytes of Buf, pushes the whole buffer back
 * through WriteData and raises PropertyChanged so bound controls re-read. Pointer and ID fields
 * also have name-based companions that go through lookup tables on Reference, so a UI can edit
 * links and categories by choosing a name. GetTitle, ToString and BufToString build tab-separated
 * rows whose columns line up for bulk dumps.
 */
namespace N14PK
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.ComponentModel;

    /// <summary>
    /// Instances hold no live link to the game: every getter decodes Buf, so values reflect the
    /// moment of construction plus this object's own edits. Notifications use the exact property
    /// names, which WPF bindings need to find the property to refresh.
    /// </summary>
    public class Tokusei : System.ComponentModel.INotifyPropertyChanged
    {
        //--
        public byte[] Buf { get; set; }

        public int ID { get; private set; }
        /// <summary>
        /// Used both to read and to write the record in the game, and compared against incoming
        /// pointer values so a record cannot be linked to itself.
        /// </summary>
        public int Address { get; private set; }


        //-- 
        #region アプリケーション用定義
        //--
        public int MagicInt //マジック
        {
            // The first four bytes as one Int32 in the machine's byte order.
            get { return BitConverter.ToInt32(Buf, 0x00); }
        }
        public string Magic //マジック
        {
            // The same four bytes as hyphen-separated hex pairs, e.g. bytes 01 02 03 04 give
            // "01-02-03-04".
            get { return BitConverter.ToString(Buf, 0x00, 4); }
        }
        public string Name //特性名
        {
            get { return Tool.Text.BytesToString(Buf, 0x04, 13); }
            set
            {
                // Unchanged text returns early, so re-entering the same name costs no process
                // write and no event.
                if (Name == value)
                    return;

                //入力と同時に文字列を反映させてしまうとUIの編集がおかしくなるので 例外的に処理
                if (String.IsNullOrEmpty(value))
                {
                    // Raising the event without writing makes the bound control re-read the stored
                    // name, so a cleared box shows the old text again and the field is never
                    // written empty.
                    this.OnPropertyChanged("Name");
                    return;
                }

                // The field runs from 0x04 to 0x10 and Yomi starts at 0x11, so 13 is the field's
                // full width; an array longer than 13 would spill into Yomi.
                byte[] tmp = Tool.Text.StringToBytes(value, 13);
                tmp.CopyTo(Buf, 0x04);
                // WriteData sends the whole of Buf, not only these 13 bytes, to the game.
                WriteData();
                this.OnPropertyChanged("Name");

            }

        }
        public string Yomi //特性の読み
        {
            // 0x11 plus 21 bytes ends at 0x25, directly before HelpText1 at 0x26.
            get { return Tool.Text.BytesToString(Buf, 0x11, 21); }
            set
            {
                if (Yomi == value)
                    return;

                //入力と同時に文字列を反映させてしまうとUIの編集がおかしくなるので 例外的に処理
                if (String.IsNullOrEmpty(value))
                {
                    // Same revert behaviour as Name: an empty value only refreshes the UI from the
                    // stored bytes.
                    this.OnPropertyChanged("Yomi");
                    return;
                }

                // 21 must match the getter's width so the read and the written field cover the
                // same bytes.
                byte[] tmp = Tool.Text.StringToBytes(value, 21);
                tmp.CopyTo(Buf, 0x11);
                WriteData();
                this.OnPropertyChanged("Yomi");

            }
        }
        public string HelpText1 //1画面目文章
        {
            // 0x26 plus 81 bytes ends at 0x76, directly before HelpText2 at 0x77.
            get { return Tool.Text.BytesToString(Buf, 0x26, 81); }
            set
            {
                if (HelpText1 == value)
                    return;

                //入力と同時に文字列を反映させてしまうとUIの編集がおかしくなるので 例外的に処理
                if (String.IsNullOrEmpty(value))
                {
                    this.OnPropertyChanged("HelpText1");
                    return;
                }

                // A width above 81 here would overwrite the start of HelpText2.
                byte[] tmp = Tool.Text.StringToBytes(value, 81);
                tmp.CopyTo(Buf, 0x26);
                WriteData();
                this.OnPropertyChanged("HelpText1");

            }
        }
        public string HelpText2 //2画面目文章
        {
            // 0x77 plus 41 bytes ends at 0x9F, directly before PtrKaiTokusei at 0xA0.
            get { return Tool.Text.BytesToString(Buf, 0x77, 41); }
            set
            {
                if (HelpText2 == value)
                    return;

                //入力と同時に文字列を反映させてしまうとUIの編集がおかしくなるので 例外的に処理
                if (String.IsNullOrEmpty(value))
                {
                    this.OnPropertyChanged("HelpText2");
                    return;
                }

                // A width above 41 here would overwrite the low bytes of PtrKaiTokusei.
                byte[] tmp = Tool.Text.StringToBytes(value, 41);
                tmp.CopyTo(Buf, 0x77);
                WriteData();
                this.OnPropertyChanged("HelpText2");

            }
        }

        /// <summary>
        /// Holds the address of another record in the game, not an ID; KaiTokuseiID and
        /// KaiTokuseiName resolve it through Reference.TokuseiTbl.
        /// </summary>
        public int PtrKaiTokusei //下位特性ポインタ
        {
            get { return BitConverter.ToInt32(Buf, 0xA0); }
            set
            {
                //値が同じ場合、または自分自身を指す場合は何もしない
                if (value == PtrKaiTokusei || value == Address)
                    return;

                // GetBytes of an int yields four bytes, filling 0xA0 to 0xA3 up to PtrHanTokusei
                // at 0xA4.
                BitConverter.GetBytes(value).CopyTo(Buf, 0xA0);
                WriteData();

                //ポインタ変更時は必ず名前も変更
                this.OnPropertyChanged("PtrKaiTokusei");
                this.OnPropertyChanged("KaiTokuseiName");
                // JouiTokuseiName is derived from this record's own Address, yet it is raised too
                // so the UI re-reads it after a link change.
                this.OnPropertyChanged("JouiTokuseiName");
            }
        }
        /// <summary>
        /// Same scheme as PtrKaiTokusei, four bytes at 0xA4 to 0xA7 ending just before KakuID.
        /// </summary>
        public int PtrHanTokusei //反特性ポインタ
        {
            get { return BitConverter.ToInt32(Buf, 0xA4); }
            set
            {
                //値が同じ場合、または自分自身を指す場合は何もしない
                if (value == PtrHanTokusei || value == Address)
                    return;

                // Writes exactly four bytes, so the single-byte fields from 0xA8 on stay
                // untouched.
                BitConverter.GetBytes(value).CopyTo(Buf, 0xA4);
                WriteData();

                //ポインタ変更時は必ず名前も変更
                this.OnPropertyChanged("PtrHanTokusei");
                this.OnPropertyChanged("HanTokuseiName");
            }
        }
        /// <summary>
        /// Byte 0xA8 read as signed, so 0xFF shows as -1 and setting -1 stores 0xFF again; KakuName
        /// uses this value as its table index.
        /// </summary>
        public SByte KakuID
        {
            get { return unchecked((sbyte)Buf[0xA8]); }
            set
            {
                SByte old = this.KakuID;

                // There is no equality check here, so every assignment, even of the current value,
                // writes the buffer to the game and notifies.
                Buf[0xA8] = unchecked((byte)value);
                WriteData();
                this.OnPropertyChanged("KakuID");
            }
        }
        /// <summary>
        /// Byte 0xA9, signed the same way as KakuID; KeitouName uses it as its table index.
        /// </summary>
        public SByte KeitouID
        {
            get { return unchecked((sbyte)Buf[0xA9]); }
            set
            {
                SByte old = this.KeitouID;

                // Like KakuID, this writes on every assignment, with no comparison to the old
                // value.
                Buf[0xA9] = unchecked((byte)value);
                WriteData();
                this.OnPropertyChanged("KeitouID");
            }
        }
        /// <summary>
        /// Offsets 0xAA to 0xB2 are nine single signed bytes, each ranging from -128 to 127; e.g. a
        /// stored 0x80 reads as -128.
        /// </summary>
        public SByte B1_AA
        {
            get { return unchecked((sbyte)Buf[0xAA]); }
            set
            {
                // Equal values return early so a binding pushing back the same number does not
                // write to the game.
                if (value == B1_AA)
                    return;

                // unchecked keeps the two's-complement bits, so -128 is stored as 0x80.
                Buf[0xAA] = unchecked((byte)value);
                WriteData();
                this.OnPropertyChanged("B1_AA");
            }
        }
        public SByte B1_AB
        {
            get { return unchecked((sbyte)Buf[0xAB]); }
            set
            {
                if (value == B1_AB)
                    return;

                Buf[0xAB] = unchecked((byte)value);
                WriteData();
                this.OnPropertyChanged("B1_AB");
            }
        }
        public SByte B1_AC
        {
            get { return unchecked((sbyte)Buf[0xAC]); }
            set
            {
                if (value == B1_AC)
                    return;

                Buf[0xAC] = unchecked((byte)value);
                WriteData();
                this.OnPropertyChanged("B1_AC");
            }
        }
        public SByte B1_AD
        {
            get { return unchecked((sbyte)Buf[0xAD]); }
            set
            {
                if (value == B1_AD)
                    return;

                Buf[0xAD] = unchecked((byte)value);
                WriteData();
                this.OnPropertyChanged("B1_AD");
            }
        }
        public SByte B1_AE
        {
            get { return unchecked((sbyte)Buf[0xAE]); }
            set
            {
                if (value == B1_AE)
                    return;

                Buf[0xAE] = unchecked((byte)value);
                WriteData();
                this.OnPropertyChanged("B1_AE");
            }
        }
        public SByte B1_AF
        {
            get { return unchecked((sbyte)Buf[0xAF]); }
            set
            {
                if (value == B1_AF)
                    return;

                Buf[0xAF] = unchecked((byte)value);
                WriteData();
                this.OnPropertyChanged("B1_AF");
            }
        }
        public SByte B1_B0
        {
            get { return unchecked((sbyte)Buf[0xB0]); }
            set
            {
                if (value == B1_B0)
                    return;

                Buf[0xB0] = unchecked((byte)value);
                WriteData();
                this.OnPropertyChanged("B1_B0");
            }
        }
        public SByte B1_B1
        {
            get { return unchecked((sbyte)Buf[0xB1]); }
            set
            {
                if (value == B1_B1)
                    return;

                Buf[0xB1] = unchecked((byte)value);
                WriteData();
                this.OnPropertyChanged("B1_B1");
            }
        }
        public SByte B1_B2
        {
            get { return unchecked((sbyte)Buf[0xB2]); }
            set
            {
                if (value == B1_B2)
                    return;

                Buf[0xB2] = unchecked((byte)value);
                WriteData();
                this.OnPropertyChanged("B1_B2");
            }
        }
        /// <summary>
        /// Unsigned, so byte 0xB3 reads 0 to 255 and the cast in the setter changes nothing; it is
        /// the last single-byte field before the 16-bit run at 0xB4.
        /// </summary>
        public Byte SortID
        {
            get { return Buf[0xB3]; }
            set
            {
                if (value == SortID)
                    return;

                Buf[0xB3] = value;
                WriteData();
                this.OnPropertyChanged("SortID");
            }
        }
        /// <summary>
        /// From 0xB4 to 0xF3 the record holds 32 signed 16-bit values, (0xF2 - 0xB4) / 2 + 1 = 32,
        /// each read in machine byte order, e.g. bytes 10 27 give 10000 on a little-endian machine.
        /// </summary>
        public Int16 B2_B4
        {
            get { return BitConverter.ToInt16(Buf, 0xB4); }
            set
            {
                if (value == B2_B4)
                    return;

                // GetBytes of an Int16 is exactly two bytes, so the neighbouring field at 0xB6 is
                // left as it was.
                BitConverter.GetBytes(value).CopyTo(Buf, 0xB4);
                WriteData();
                this.OnPropertyChanged("B2_B4");
            }
        }
        public Int16 B2_B6
        {
            get { return BitConverter.ToInt16(Buf, 0xB6); }
            set
            {
                if (value == B2_B6)
                    return;

                BitConverter.GetBytes(value).CopyTo(Buf, 0xB6);
                WriteData();
                this.OnPropertyChanged("B2_B6");
            }
        }
        public Int16 B2_B8
        {
            get { return BitConverter.ToInt16(Buf, 0xB8); }
            set
            {
                if (value == B2_B8)
                    return;

                BitConverter.GetBytes(value).CopyTo(Buf, 0xB8);
                WriteData();
                this.OnPropertyChanged("B2_B8");
            }
        }
        public Int16 B2_BA
        {
            get { return BitConverter.ToInt16(Buf, 0xBA); }
            set
            {
                if (value == B2_BA)
                    return;

                BitConverter.GetBytes(value).CopyTo(Buf, 0xBA);
                WriteData();
                this.OnPropertyChanged("B2_BA");
            }
        }
        public Int16 B2_BC
        {
            get { return BitConverter.ToInt16(Buf, 0xBC); }
            set
            {
                if (value == B2_BC)
                    return;

                BitConverter.GetBytes(value).CopyTo(Buf, 0xBC);
                WriteData();
                this.OnPropertyChanged("B2_BC");
            }
        }
        public Int16 B2_BE
        {
            get { return BitConverter.ToInt16(Buf, 0xBE); }
            set
            {
                if (value == B2_BE)
                    return;

                BitConverter.GetBytes(value).CopyTo(Buf, 0xBE);
                WriteData();
                this.OnPropertyChanged("B2_BE");
            }
        }
        public Int16 B2_C0
        {
            get { return BitConverter.ToInt16(Buf, 0xC0); }
            set
            {
                if (value == B2_C0)
                    return;

                BitConverter.GetBytes(value).CopyTo(Buf, 0xC0);
                WriteData();
                this.OnPropertyChanged("B2_C0");
            }
        }
        public Int16 B2_C2
        {
            get { return BitConverter.ToInt16(Buf, 0xC2); }
            set
            {
                if (value == B2_C2)
                    return;

                BitConverter.GetBytes(value).CopyTo(Buf, 0xC2);
                WriteData();
                this.OnPropertyChanged("B2_C2");
            }
        }
        public Int16 B2_C4
        {
            get { return BitConverter.ToInt16(Buf, 0xC4); }
            set
            {
                if (value == B2_C4)
                    return;
                // Each 16-bit setter follows the same order: compare, patch two bytes, write the
                // whole buffer, then notify.
                BitConverter.GetBytes(value).CopyTo(Buf, 0xC4);
                WriteData();
                this.OnPropertyChanged("B2_C4");
            }
        }
        public Int16 B2_C6
        {
            get { return BitConverter.ToInt16(Buf, 0xC6); }
            set
            {
                if (value == B2_C6)
                    return;

                BitConverter.GetBytes(value).CopyTo(Buf, 0xC6);
                WriteData();
                this.OnPropertyChanged("B2_C6");
            }
        }
        public Int16 B2_C8
        {
            get { return BitConverter.ToInt16(Buf, 0xC8); }
            set
            {
                if (value == B2_C8)
                    return;

                BitConverter.GetBytes(value).CopyTo(Buf, 0xC8);
                WriteData();
                this.OnPropertyChanged("B2_C8");
            }
        }
        public Int16 B2_CA
        {
            get { return BitConverter.ToInt16(Buf, 0xCA); }
            set
            {
                if (value == B2_CA)
                    return;

                BitConverter.GetBytes(value).CopyTo(Buf, 0xCA);
                WriteData();
                this.OnPropertyChanged("B2_CA");
            }
        }
        public Int16 B2_CC
        {
            get { return BitConverter.ToInt16(Buf, 0xCC); }
            set
            {
                if (value == B2_CC)
                    return;

                BitConverter.GetBytes(value).CopyTo(Buf, 0xCC);
                WriteData();
                this.OnPropertyChanged("B2_CC");
            }
        }
        public Int16 B2_CE
        {
            get { return BitConverter.ToInt16(Buf, 0xCE); }
            set
            {
                if (value == B2_CE)
                    return;

                BitConverter.GetBytes(value).CopyTo(Buf, 0xCE);
                WriteData();
                this.OnPropertyChanged("B2_CE");
            }
        }
        public Int16 B2_D0
        {
            get { return BitConverter.ToInt16(Buf, 0xD0); }
            set
            {
                if (value == B2_D0)
                    return;

                BitConverter.GetBytes(value).CopyTo(Buf, 0xD0);
                WriteData();
                this.OnPropertyChanged("B2_D0");
            }
        }
        public Int16 B2_D2
        {
            get { return BitConverter.ToInt16(Buf, 0xD2); }
            set
            {
                if (value == B2_D2)
                    return;

                BitConverter.GetBytes(value).CopyTo(Buf, 0xD2);
                WriteData();
                this.OnPropertyChanged("B2_D2");
            }
        }
        public Int16 B2_D4
        {
            get { return BitConverter.ToInt16(Buf, 0xD4); }
            set
            {
                if (value == B2_D4)
                    return;

                BitConverter.GetBytes(value).CopyTo(Buf, 0xD4);
                WriteData();
                this.OnPropertyChanged("B2_D4");
            }
        }
        public Int16 B2_D6
        {
            get { return BitConverter.ToInt16(Buf, 0xD6); }
            set
            {
                if (value == B2_D6)
                    return;

                BitConverter.GetBytes(value).CopyTo(Buf, 0xD6);
                WriteData();
                this.OnPropertyChanged("B2_D6");
            }
        }
        public Int16 B2_D8
        {
            get { return BitConverter.ToInt16(Buf, 0xD8); }
            set
            {
                if (value == B2_D8)
                    return;

                BitConverter.GetBytes(value).CopyTo(Buf, 0xD8);
                WriteData();
                this.OnPropertyChanged("B2_D8");
            }
        }
        public Int16 B2_DA
        {
            get { return BitConverter.ToInt16(Buf, 0xDA); }
            set
            {
                if (value == B2_DA)
                    return;

                BitConverter.GetBytes(value).CopyTo(Buf, 0xDA);
                WriteData();
                this.OnPropertyChanged("B2_DA");
            }
        }
        public Int16 B2_DC
        {
            get { return BitConverter.ToInt16(Buf, 0xDC); }
            set
            {
                if (value == B2_DC)
                    return;

                BitConverter.GetBytes(value).CopyTo(Buf, 0xDC);
                WriteData();
                this.OnPropertyChanged("B2_DC");
            }
        }
        public Int16 B2_DE
        {
            get { return BitConverter.ToInt16(Buf, 0xDE); }
            set
            {
                if (value == B2_DE)
                    return;

                BitConverter.GetBytes(value).CopyTo(Buf, 0xDE);
                WriteData();
                this.OnPropertyChanged("B2_DE");
            }
        }
        public Int16 B2_E0
        {
            get { return BitConverter.ToInt16(Buf, 0xE0); }
            set
            {
                if (value == B2_E0)
                    return;

                BitConverter.GetBytes(value).CopyTo(Buf, 0xE0);
                WriteData();
                this.OnPropertyChanged("B2_E0");
            }
        }
        public Int16 B2_E2
        {
            get { return BitConverter.ToInt16(Buf, 0xE2); }
            set
            {
                if (value == B2_E2)
                    return;

                BitConverter.GetBytes(value).CopyTo(Buf, 0xE2);
                WriteData();
                this.OnPropertyChanged("B2_E2");
            }
        }
        public Int16 B2_E4
        {
            get { return BitConverter.ToInt16(Buf, 0xE4); }
            set
            {
                if (value == B2_E4)
                    return;

                BitConverter.GetBytes(value).CopyTo(Buf, 0xE4);
                WriteData();
                this.OnPropertyChanged("B2_E4");
            }
        }
        public Int16 B2_E6
        {
            get { return BitConverter.ToInt16(Buf, 0xE6); }
            set
            {
                if (value == B2_E6)
                    return;

                BitConverter.GetBytes(value).CopyTo(Buf, 0xE6);
                WriteData();
                this.OnPropertyChanged("B2_E6");
            }
        }
        public Int16 B2_E8
        {
            get { return BitConverter.ToInt16(Buf, 0xE8); }
            set
            {
                if (value == B2_E8)
                    return;

                BitConverter.GetBytes(value).CopyTo(Buf, 0xE8);
                WriteData();
                this.OnPropertyChanged("B2_E8");
            }
        }
        public Int16 B2_EA
        {
            get { return BitConverter.ToInt16(Buf, 0xEA); }
            set
            {
                if (value == B2_EA)
                    return;

                BitConverter.GetBytes(value).CopyTo(Buf, 0xEA);
                WriteData();
                this.OnPropertyChanged("B2_EA");
            }
        }
        public Int16 B2_EC
        {
            get { return BitConverter.ToInt16(Buf, 0xEC); }
            set
            {
                if (value == B2_EC)
                    return;

                BitConverter.GetBytes(value).CopyTo(Buf, 0xEC);
                WriteData();
                this.OnPropertyChanged("B2_EC");
            }
        }
        public Int16 B2_EE
        {
            get { return BitConverter.ToInt16(Buf, 0xEE); }
            set
            {
                if (value == B2_EE)
                    return;

                BitConverter.GetBytes(value).CopyTo(Buf, 0xEE);
                WriteData();
                this.OnPropertyChanged("B2_EE");
            }
        }
        public Int16 B2_F0
        {
            get { return BitConverter.ToInt16(Buf, 0xF0); }
            set
            {
                if (value == B2_F0)
                    return;

                BitConverter.GetBytes(value).CopyTo(Buf, 0xF0);
                WriteData();
                this.OnPropertyChanged("B2_F0");
            }
        }
        public Int16 B2_F2
        {
            get { return BitConverter.ToInt16(Buf, 0xF2); }
            set
            {
                if (value == B2_F2)
                    return;

                // B2_F2 at 0xF2 and 0xF3 is the highest offset any property touches.
                BitConverter.GetBytes(value).CopyTo(Buf, 0xF2);
                WriteData();
                this.OnPropertyChanged("B2_F2");
            }
        }

        //-- UI上で必要な情報
        public String AddressHex
        {
            // Eight uppercase hex digits cover the full 32-bit address, e.g. 0x1A2B0 gives
            // "0001A2B0".
            get { return Address.ToString("X8"); }
        }
        public int KaiTokuseiID
        {
            // Resolved through the table on every read, so it follows PtrKaiTokusei without being
            // stored.
            get { return Reference.TokuseiTbl.GetIDByAddress(PtrKaiTokusei); }
        }
        public String KaiTokuseiName
        {
            get { return Reference.TokuseiTbl.GetNameByAddress(PtrKaiTokusei); }
            set
            {
                // Choosing this record's own name would link it to itself, so it is refused like
                // an unchanged value; raising the event lets a list showing the rejected choice
                // re-read and revert.
                if (value == KaiTokuseiName || value == this.Name) //同じ場合 ただし自分と同名にならない
                {
                    this.OnPropertyChanged("KaiTokuseiName");
                    return;
                }

                // The chosen name becomes an address; the PtrKaiTokusei setter then still rejects
                // an unchanged or self address before writing and raising the name events.
                this.PtrKaiTokusei = Reference.TokuseiTbl.GetAddresByName(value);

            }
        }
        public int HanTokuseiID
        {
            get { return Reference.TokuseiTbl.GetIDByAddress(PtrHanTokusei); }
        }
        public String HanTokuseiName
        {
            get { return Reference.TokuseiTbl.GetNameByAddress(PtrHanTokusei); }
            set
            {
                // Same rule as KaiTokuseiName: an unchanged name or this record's own name only
                // refreshes the UI.
                if (value == HanTokuseiName || value == this.Name) //同じ場合
                {
                    this.OnPropertyChanged("HanTokuseiName");
                    return;
                }

                // The result goes through the PtrHanTokusei setter, which writes it and raises
                // HanTokuseiName.
                this.PtrHanTokusei = Reference.TokuseiTbl.GetAddresByName(value);

            }
        }
        public int JouiTokuseiAddress
        {
            // Not stored in this record: it is obtained from the table by this record's own
            // Address, which is why it has no setter.
            get { return Reference.TokuseiTbl.GetJouiTokuseiAddresByAddress(Address); }
        }
        public int JouiTokuseiID
        {
            // Turns the derived address into an ID with the same lookup used for the Kai and Han
            // links.
            get { return Reference.TokuseiTbl.GetIDByAddress(JouiTokuseiAddress); }
        }
        public String JouiTokuseiName
        {
            get { return Reference.TokuseiTbl.GetNameByAddress(JouiTokuseiAddress); }
        }
        public String KakuName
        {
            // Indexes the name table with the signed KakuID, so a stored byte above 0x7F arrives
            // as a negative index.
            get { return Reference.TokuseiKakuNameTbl[KakuID]; }
            set
            {
                if (value == KakuName) //同じ場合
                    return;
                // The looked-up ID is cast with unchecked to sbyte, so e.g. 200 would wrap to -56
                // instead of throwing; the KakuID setter then writes it and raises KakuID.
                this.KakuID = unchecked((sbyte)Reference.TokuseiKakuNameTbl.GetIDByName(value));

            }
        }
        public String KeitouName
        {
            get { return Reference.TokuseiKeitouNameTbl[KeitouID]; }
            set
            {
                if (value == KeitouName) //同じ場合
                    return;

                // Same wrap as for KakuName, through Reference.TokuseiKeitouNameTbl; the KeitouID
                // setter does the write and notification.
                this.KeitouID = unchecked((sbyte)Reference.TokuseiKeitouNameTbl.GetIDByName(value));

            }
        }
        #endregion



        //-- 
        public Tokusei(int address, int id)
        {
            this.ID = id;
            this.Address = address;

            // ID and Address are set first because SetData reads from Address; once it returns,
            // Buf is filled and every getter can run.
            SetData();
        }
        private void SetData()
        {
            // Reads TokuseiTable.Size bytes from the game at Address into a fresh buffer; nothing
            // shown calls this again, so changes the game makes later do not appear in this
            // object.
            this.Buf = Tool.Debug.ReadProcessMemory(N14PK.Process.Handle, this.Address, TokuseiTable.Size);

        }
        public void WriteData()
        {
            // With no process handle it returns without writing; the caller has already changed
            // Buf and still raises its event, so the UI can show a value the game never received.
            if (N14PK.Process.Open() == IntPtr.Zero)
                return;

            // Writes the whole buffer over the record, so any byte the game changed since SetData
            // is replaced by this snapshot's value.
            Tool.Debug.WriteProcessMemory(N14PK.Process.Handle, this.Address, this.Buf);
        }



        #region INotifyPropertyChanged メンバ

        public static void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {

        }


        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                // Raised only when at least one handler is attached; the name passed must match a
                // property name exactly for a binding to refresh.
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion




        //デバッグ用
        public static string GetTitle()
        {
            //タブ区切りのテキスト 
            string str = String.Empty;
            // Builds the header row for ToString, so the two must keep the same column order and
            // count.
            char sp = '\t';

            str += "ID" + sp;
            str += "アドレス" + sp;
            str += "MAGIC" + sp;
            str += "特性名" + sp;
            str += "読み" + sp;

            str += "HelpText1" + sp;
            str += "HelpText2" + sp;

            // The three link columns come in the order ToString writes them: Kai, Joui, Han.
            str += "下位特性" + sp;
            str += "上位特性" + sp;
            str += "反特性" + sp;

            // Twelve headers, 0xA8 to 0xB3, matching ToString's KakuName, KeitouName, the nine B1
            // values and SortID in that order.
            for (int i = 0xA8; i < 0xB4; i++)
            {
                str += i.ToString("X2") + sp;
            }

            // Steps by two from 0xB4; with a TokuseiTable.Size of 0xF4 this yields the 32 headers
            // B2_B4 to B2_F2 matching ToString's 32 values, and any other size shifts the columns.
            for (int i = 0xB4; i < TokuseiTable.Size; i += 2)
            {
                str += "B2_" + i.ToString("X2") + sp;
            }

            // Every column adds a trailing tab, so the last one is removed; the string is never
            // empty here because fixed headers always come first.
            str = str.Remove(str.Length - 1);
            return str;
        }

        public override string ToString()
        {
            //タブ区切りのテキスト 
            string str = String.Empty;
            string sp = "\t";
            // One row per record; the link columns show names rather than addresses, and the A8
            // and A9 columns carry KakuName and KeitouName instead of the raw IDs.
            str += this.ID.ToString() + sp;
            str += string.Format("{0:X8}", this.Address) + sp;


            // Magic is written in its hyphenated hex form, not as MagicInt.
            str += this.Magic + sp;
            str += this.Name + sp;
            str += this.Yomi + sp;

            str += this.HelpText1 + sp;
            str += this.HelpText2 + sp;

            str += this.KaiTokuseiName + sp;
            str += this.JouiTokuseiName + sp;
            str += this.HanTokuseiName + sp;

            str += this.KakuName + sp;
            str += this.KeitouName + sp;

            // Single-byte values appear signed, e.g. a stored 0xFF is written as -1, while SortID
            // below appears unsigned.
            str += this.B1_AA.ToString() + sp;
            str += this.B1_AB.ToString() + sp;
            str += this.B1_AC.ToString() + sp;
            str += this.B1_AD.ToString() + sp;
            str += this.B1_AE.ToString() + sp;
            str += this.B1_AF.ToString() + sp;
            str += this.B1_B0.ToString() + sp;
            str += this.B1_B1.ToString() + sp;
            str += this.B1_B2.ToString() + sp;
            str += this.SortID.ToString() + sp;

            str += this.B2_B4.ToString() + sp;
            str += this.B2_B6.ToString() + sp;
            str += this.B2_B8.ToString() + sp;
            str += this.B2_BA.ToString() + sp;
            str += this.B2_BC.ToString() + sp;
            str += this.B2_BE.ToString() + sp;

            str += this.B2_C0.ToString() + sp;
            str += this.B2_C2.ToString() + sp;
            str += this.B2_C4.ToString() + sp;
            str += this.B2_C6.ToString() + sp;
            str += this.B2_C8.ToString() + sp;
            str += this.B2_CA.ToString() + sp;
            str += this.B2_CC.ToString() + sp;
            str += this.B2_CE.ToString() + sp;

            str += this.B2_D0.ToString() + sp;
            str += this.B2_D2.ToString() + sp;
            str += this.B2_D4.ToString() + sp;
            str += this.B2_D6.ToString() + sp;
            str += this.B2_D8.ToString() + sp;
            str += this.B2_DA.ToString() + sp;
            str += this.B2_DC.ToString() + sp;
            str += this.B2_DE.ToString() + sp;

            str += this.B2_E0.ToString() + sp;
            str += this.B2_E2.ToString() + sp;
            str += this.B2_E4.ToString() + sp;
            str += this.B2_E6.ToString() + sp;
            str += this.B2_E8.ToString() + sp;
            str += this.B2_EA.ToString() + sp;
            str += this.B2_EC.ToString() + sp;
            str += this.B2_EE.ToString() + sp;

            str += this.B2_F0.ToString() + sp;
            str += this.B2_F2.ToString() + sp;
            // Drops the tab left after B2_F2 so the row has no empty last column.
            str = str.Remove(str.Length - 1);

            return str;
        }

        /// <summary>
        /// Dumps the raw buffer after ID and address; type 1 writes each byte as two hex digits,
        /// any other value as decimal, e.g. byte 0x0A gives "0A" or "10".
        /// </summary>
        public string BufToString(int type)
        {
            string str = String.Empty;
            char sp = '\t';

            str += this.ID.ToString() + sp;
            str += string.Format("{0:X8}", this.Address) + sp;

            foreach (byte b in this.Buf)
            {
                if (type == 1)
                {
                    str += string.Format("{0:X2}", b) + sp;
                }
                else
                {
                    str += b.ToString() + sp;
                }
            }

            // ID and address always come first, so a tab exists to remove even when Buf has no
            // bytes.
            str = str.Remove(str.Length - 1);

            return str;

        }


    }



}
