/*
 * Orders SeichouType records for one browser column at a time, with the column chosen by a numeric
 * ID. The constructor fills an array of comparison callbacks whose positions match the column IDs.
 * CompareByColmunID stores the two records and the direction in private properties, calls the
 * callback at that position and negates the result for a descending sort. The callbacks read only
 * those stored properties, so each must run inside CompareByColmunID after X, Y and Direction are
 * set. IDs, sort order and address are compared by subtraction, and names by string comparison
 * with empty names kept last. Each ability column compares one entry of the record's Buf, read as
 * a signed value, with negatives kept last in both directions.
 */
namespace N14PK.Browse
{
    /// <summary> 並び替え比較クラス  身長体重Type ListViewColumnSorter や ViewSorterとちがいAllData用 </summary>
    public class ComparerSeichouType : AbstractComparer
    {
        /// <summary>
        /// First record of the current comparison, set by CompareByColmunID from its x argument. It
        /// is null when x is not a SeichouType, and every callback reads a member of it.
        /// </summary>
        private SeichouType X { get; set; }
        /// <summary>
        /// Second record of the current comparison, set from y by the same as-cast, so it has the
        /// same null case as X.
        /// </summary>
        private SeichouType Y { get; set; }
        /// <summary>
        /// Sort direction of the current call. CmpName and CmpBuf read it so that, after the final
        /// negation in CompareByColmunID, empty names and negative values still end up last.
        /// </summary>
        private System.ComponentModel.ListSortDirection Direction { get; set; }

        /// <summary>
        /// Passes sortHistory straight to the base class and does nothing else with it; the only
        /// work here is building the callback table.
        /// </summary>
        public ComparerSeichouType(SortHistory sortHistory) : base(sortHistory)
        {
            // Position in this array is the column ID passed to CompareByColmunID, so entries must
            // keep the browser's column order. ID comes first and Name second. The ability columns
            // follow in column order, not numeric order (028, 112, 030 and 027 sit side by side),
            // and sort order and address are the last two. Inserting, removing or reordering an
            // entry shifts every later column onto the wrong comparison. The trailing comments
            // only label entries and have no effect.
            CompareCallbackArray = new AbstractComparer.CompareCallback[]
            {
                CmpID, // ID
                CmpName, // 名前
                CmpTokusei001, // 特殊能力001
                CmpTokusei002, // 特殊能力002
                CmpTokusei003, // 特殊能力003
                CmpTokusei004, // 特殊能力004
                CmpTokusei005, // 特殊能力005
                CmpTokusei006, // 特殊能力006
                CmpTokusei007, // 特殊能力007
                CmpTokusei008, // 特殊能力008
                CmpTokusei009, // 特殊能力009
                CmpTokusei010, // 特殊能力010
                CmpTokusei011, // 特殊能力011
                CmpTokusei012, // 特殊能力012
                CmpTokusei013, // 特殊能力013
                CmpTokusei014, // 特殊能力014
                CmpTokusei015, // 特殊能力015
                CmpTokusei016, // 特殊能力016
                CmpTokusei017, // 特殊能力017
                CmpTokusei018, // 特殊能力018
                CmpTokusei019, // 特殊能力019
                CmpTokusei020, // 特殊能力020
                CmpTokusei021, // 特殊能力021
                CmpTokusei022, // 特殊能力022
                CmpTokusei023, // 特殊能力023
                CmpTokusei024, // 特殊能力024
                CmpTokusei025, // 特殊能力025
                CmpTokusei026, // 特殊能力026
                CmpTokusei028, // 特殊能力028
                CmpTokusei112, // 特殊能力112
                CmpTokusei030, // 特殊能力030
                CmpTokusei027, // 特殊能力027
                CmpTokusei029, // 特殊能力029
                CmpTokusei111, // 特殊能力111
                CmpTokusei031, // 特殊能力031
                CmpTokusei032, // 特殊能力032
                CmpTokusei033, // 特殊能力033
                CmpTokusei034, // 特殊能力034
                CmpTokusei035, // 特殊能力035
                CmpTokusei036, // 特殊能力036
                CmpTokusei037, // 特殊能力037
                CmpTokusei047, // 特殊能力047
                CmpTokusei048, // 特殊能力048
                CmpTokusei044, // 特殊能力044
                CmpTokusei045, // 特殊能力045
                CmpTokusei046, // 特殊能力046
                CmpTokusei049, // 特殊能力049
                CmpTokusei050, // 特殊能力050
                CmpTokusei101, // 特殊能力101
                CmpTokusei051, // 特殊能力051
                CmpTokusei052, // 特殊能力052
                CmpTokusei080, // 特殊能力080
                CmpTokusei081, // 特殊能力081
                CmpTokusei053, // 特殊能力053
                CmpTokusei054, // 特殊能力054
                CmpTokusei055, // 特殊能力055
                CmpTokusei056, // 特殊能力056
                CmpTokusei058, // 特殊能力058
                CmpTokusei059, // 特殊能力059
                CmpTokusei060, // 特殊能力060
                CmpTokusei061, // 特殊能力061
                CmpTokusei062, // 特殊能力062
                CmpTokusei065, // 特殊能力065
                CmpTokusei063, // 特殊能力063
                CmpTokusei078, // 特殊能力078
                CmpTokusei106, // 特殊能力106
                CmpTokusei043, // 特殊能力043
                CmpTokusei109, // 特殊能力109
                CmpTokusei066, // 特殊能力066
                CmpTokusei108, // 特殊能力108
                CmpTokusei072, // 特殊能力072
                CmpTokusei073, // 特殊能力073
                CmpTokusei075, // 特殊能力075
                CmpTokusei076, // 特殊能力076
                CmpTokusei038, // 特殊能力038
                CmpTokusei039, // 特殊能力039
                CmpTokusei040, // 特殊能力040
                CmpTokusei041, // 特殊能力041
                CmpTokusei042, // 特殊能力042
                CmpTokusei068, // 特殊能力068
                CmpTokusei069, // 特殊能力069
                CmpTokusei077, // 特殊能力077
                CmpTokusei079, // 特殊能力079
                CmpTokusei083, // 特殊能力083
                CmpTokusei086, // 特殊能力086
                CmpTokusei064, // 特殊能力064
                CmpTokusei067, // 特殊能力067
                CmpTokusei070, // 特殊能力070
                CmpTokusei071, // 特殊能力071
                CmpTokusei084, // 特殊能力084
                CmpTokusei110, // 特殊能力110
                CmpTokusei082, // 特殊能力082
                CmpTokusei107, // 特殊能力107
                CmpTokusei087, // 特殊能力087
                CmpTokusei088, // 特殊能力088
                CmpTokusei089, // 特殊能力089
                CmpTokusei057, // 特殊能力057
                CmpTokusei074, // 特殊能力074
                CmpTokusei085, // 特殊能力085
                CmpTokusei090, // 特殊能力090
                CmpTokusei095, // 特殊能力095
                CmpTokusei094, // 特殊能力094
                CmpTokusei093, // 特殊能力093
                CmpTokusei130, // 特殊能力130
                CmpTokusei129, // 特殊能力129
                CmpTokusei128, // 特殊能力128
                CmpTokusei127, // 特殊能力127
                CmpTokusei126, // 特殊能力126
                CmpTokusei125, // 特殊能力125
                CmpTokusei092, // 特殊能力092
                CmpTokusei124, // 特殊能力124
                CmpTokusei123, // 特殊能力123
                CmpTokusei122, // 特殊能力122
                CmpTokusei121, // 特殊能力121
                CmpTokusei120, // 特殊能力120
                CmpTokusei119, // 特殊能力119
                CmpTokusei118, // 特殊能力118
                CmpTokusei117, // 特殊能力117
                CmpTokusei116, // 特殊能力116
                CmpTokusei115, // 特殊能力115
                CmpTokusei114, // 特殊能力114
                CmpTokusei113, // 特殊能力113
                CmpTokusei091, // 特殊能力091
                CmpTokusei098, // 特殊能力098
                CmpTokusei097, // 特殊能力097
                CmpTokusei096, // 特殊能力096
                CmpTokusei247, // 特殊能力247
                CmpTokusei246, // 特殊能力246
                CmpTokusei245, // 特殊能力245
                CmpTokusei244, // 特殊能力244
                CmpTokusei243, // 特殊能力243
                CmpTokusei242, // 特殊能力242
                CmpTokusei241, // 特殊能力241
                CmpTokusei240, // 特殊能力240
                CmpTokusei239, // 特殊能力239
                CmpTokusei238, // 特殊能力238
                CmpTokusei237, // 特殊能力237
                CmpTokusei236, // 特殊能力236
                CmpTokusei235, // 特殊能力235
                CmpTokusei234, // 特殊能力234
                CmpTokusei233, // 特殊能力233
                CmpTokusei232, // 特殊能力232
                CmpTokusei231, // 特殊能力231
                CmpTokusei230, // 特殊能力230
                CmpTokusei229, // 特殊能力229
                CmpTokusei228, // 特殊能力228
                CmpTokusei227, // 特殊能力227
                CmpTokusei226, // 特殊能力226
                CmpTokusei225, // 特殊能力225
                CmpTokusei224, // 特殊能力224
                CmpTokusei223, // 特殊能力223
                CmpTokusei222, // 特殊能力222
                CmpTokusei221, // 特殊能力221
                CmpTokusei220, // 特殊能力220
                CmpTokusei219, // 特殊能力219
                CmpTokusei218, // 特殊能力218
                CmpTokusei217, // 特殊能力217
                CmpTokusei216, // 特殊能力216
                CmpTokusei215, // 特殊能力215
                CmpTokusei214, // 特殊能力214
                CmpTokusei213, // 特殊能力213
                CmpTokusei212, // 特殊能力212
                CmpTokusei211, // 特殊能力211
                CmpTokusei210, // 特殊能力210
                CmpTokusei209, // 特殊能力209
                CmpTokusei208, // 特殊能力208
                CmpTokusei207, // 特殊能力207
                CmpTokusei206, // 特殊能力206
                CmpTokusei205, // 特殊能力205
                CmpTokusei204, // 特殊能力204
                CmpTokusei203, // 特殊能力203
                CmpTokusei202, // 特殊能力202
                CmpTokusei201, // 特殊能力201
                CmpTokusei200, // 特殊能力200
                CmpTokusei199, // 特殊能力199
                CmpTokusei198, // 特殊能力198
                CmpTokusei197, // 特殊能力197
                CmpTokusei196, // 特殊能力196
                CmpTokusei195, // 特殊能力195
                CmpTokusei194, // 特殊能力194
                CmpTokusei193, // 特殊能力193
                CmpTokusei192, // 特殊能力192
                CmpTokusei191, // 特殊能力191
                CmpTokusei190, // 特殊能力190
                CmpTokusei189, // 特殊能力189
                CmpTokusei188, // 特殊能力188
                CmpTokusei187, // 特殊能力187
                CmpTokusei186, // 特殊能力186
                CmpTokusei185, // 特殊能力185
                CmpTokusei184, // 特殊能力184
                CmpTokusei183, // 特殊能力183
                CmpTokusei182, // 特殊能力182
                CmpTokusei181, // 特殊能力181
                CmpTokusei180, // 特殊能力180
                CmpTokusei179, // 特殊能力179
                CmpTokusei178, // 特殊能力178
                CmpTokusei177, // 特殊能力177
                CmpTokusei176, // 特殊能力176
                CmpTokusei175, // 特殊能力175
                CmpTokusei174, // 特殊能力174
                CmpTokusei173, // 特殊能力173
                CmpTokusei172, // 特殊能力172
                CmpTokusei171, // 特殊能力171
                CmpTokusei170, // 特殊能力170
                CmpTokusei169, // 特殊能力169
                CmpTokusei168, // 特殊能力168
                CmpTokusei167, // 特殊能力167
                CmpTokusei166, // 特殊能力166
                CmpTokusei165, // 特殊能力165
                CmpTokusei164, // 特殊能力164
                CmpTokusei163, // 特殊能力163
                CmpTokusei162, // 特殊能力162
                CmpTokusei161, // 特殊能力161
                CmpTokusei160, // 特殊能力160
                CmpTokusei159, // 特殊能力159
                CmpTokusei158, // 特殊能力158
                CmpTokusei157, // 特殊能力157
                CmpTokusei156, // 特殊能力156
                CmpTokusei155, // 特殊能力155
                CmpTokusei154, // 特殊能力154
                CmpTokusei153, // 特殊能力153
                CmpTokusei152, // 特殊能力152
                CmpTokusei151, // 特殊能力151
                CmpTokusei150, // 特殊能力150
                CmpTokusei149, // 特殊能力149
                CmpTokusei148, // 特殊能力148
                CmpTokusei147, // 特殊能力147
                CmpTokusei146, // 特殊能力146
                CmpTokusei145, // 特殊能力145
                CmpTokusei144, // 特殊能力144
                CmpTokusei143, // 特殊能力143
                CmpTokusei142, // 特殊能力142
                CmpTokusei141, // 特殊能力141
                CmpTokusei140, // 特殊能力140
                CmpTokusei139, // 特殊能力139
                CmpTokusei138, // 特殊能力138
                CmpTokusei137, // 特殊能力137
                CmpTokusei136, // 特殊能力136
                CmpTokusei135, // 特殊能力135
                CmpTokusei134, // 特殊能力134
                CmpTokusei133, // 特殊能力133
                CmpTokusei132, // 特殊能力132
                CmpTokusei131, // 特殊能力131
                CmpTokusei099, // 特殊能力099
                CmpTokusei100, // 特殊能力100
                CmpTokusei102, // 特殊能力102
                CmpTokusei103, // 特殊能力103
                CmpTokusei104, // 特殊能力104
                CmpTokusei105, // 特殊能力105
                CmpSortID, // 並び順
                CmpAddressHex, // 16進数
            };
        }

        /// <summary> 値比較計算する  ColumnIDでパターンを絞りこむ </summary>
        public override int CompareByColmunID(object x, object y, int colmunID, System.ComponentModel.ListSortDirection direction)
        {
            // The as-cast yields null instead of throwing for any other type, so a mismatched
            // argument only fails when the chosen callback reads a member of X or Y.
            X = x as SeichouType;
            // Same cast for the second argument; both records must be SeichouType for any callback
            // to work.
            Y = y as SeichouType;
            // Direction has to be stored before the callback runs, because CmpName and CmpBuf read
            // it to decide which way to send empty or negative values.
            Direction = direction;
            // colmunID indexes the callback table directly, so it must lie between zero and the
            // table length minus one; any other value throws IndexOutOfRangeException. The
            // callback's result is kept in ReturnValue, which this method overwrites on every
            // call.
            ReturnValue = CompareCallbackArray[colmunID]();

            // Descending order comes from flipping the sign of the ascending result: IDs 3 and 7
            // give -4 ascending (3 first) and 4 descending (7 first). This flip is why CmpName and
            // CmpBuf return the reverse sign for their special cases when not ascending, so those
            // values still land last.
            if (direction != System.ComponentModel.ListSortDirection.Ascending) return -ReturnValue;
            // Ascending returns the callback's result unchanged.
            return ReturnValue;
        }

        /// <summary>
        /// Sign of the difference gives the order; equal IDs return 0, leaving their relative order
        /// to the sorting code.
        /// </summary>
        private int CmpID()  { return   X.ID                       - Y.ID;   }
        /// <summary>
        /// Null and empty names count the same and both go last, and two such names tie. Non-empty
        /// names use String.CompareTo, which compares by the current culture's rules.
        /// </summary>
        private int CmpName()
        {
            // IsNullOrEmpty folds a null Name into the empty case, so a missing name never reaches
            // CompareTo.
            bool xEmpty = string.IsNullOrEmpty(X.Name);
            bool yEmpty = string.IsNullOrEmpty(Y.Name);
            // Two empty names tie, and returning 0 here keeps the later branches from treating one
            // of them as larger.
            if (xEmpty && yEmpty) return 0;
            // Worked case for an empty x: ascending returns 1, which is kept, so x follows y.
            // Descending returns -1, which CompareByColmunID negates to 1, so x still follows y.
            if (xEmpty) return (Direction != System.ComponentModel.ListSortDirection.Ascending) ? -1 : 1;
            // Mirror of the case above for an empty y, with the signs swapped so y ends up after x
            // in both directions.
            if (yEmpty) return (Direction != System.ComponentModel.ListSortDirection.Ascending) ? 1 : -1;
            // Both names are non-empty here; the sign of CompareTo is what CompareByColmunID may
            // flip for a descending sort.
            return X.Name.CompareTo(Y.Name);
        }

        /// <summary> 符号付き1バイト値の比較  負の値は並び順にかかわらず末尾 </summary>
        private int CmpBuf(int index)
        {
            // Casting reads the stored value as signed, so raw values 0x80 to 0xFF become -128 to
            // -1 and fall under the negative rule below. The index comes from the CmpTokusei
            // wrappers and must lie inside Buf.
            sbyte x = (sbyte)X.Buf[index];
            // Same conversion for the second record at the same offset, so both values come from
            // matching positions.
            sbyte y = (sbyte)Y.Buf[index];
            // Equal values tie, including two equal negatives, before the negative checks run.
            if (x == y) return 0;
            // A negative x goes after y: ascending returns 1, and descending returns -1, which the
            // negation in CompareByColmunID turns into 1. When x is negative, this branch decides
            // the result without looking at y.
            if (x < 0) return (Direction != System.ComponentModel.ListSortDirection.Ascending) ? -1 : 1;
            // Reached only when x is non-negative, so a negative y goes after x, using the
            // mirrored signs.
            if (y < 0) return (Direction != System.ComponentModel.ListSortDirection.Ascending) ? 1 : -1;
            // Both values are now 0 to 127, so the difference stays between -127 and 127. For
            // example, 5 against 12 gives -7, placing 5 first when ascending and last when
            // descending.
            return x - y;
        }

        /// <summary>
        /// Each wrapper binds one Buf offset to a parameterless callback for the table. Offsets
        /// rise by one per ability number starting at 0x13, so ability n reads offset 0x13 + n - 1;
        /// for example, 001 reads 0x13 and 010 reads 0x1C.
        /// </summary>
        private int CmpTokusei001() { return CmpBuf(0x13); }
        private int CmpTokusei002() { return CmpBuf(0x14); }
        private int CmpTokusei003() { return CmpBuf(0x15); }
        private int CmpTokusei004() { return CmpBuf(0x16); }
        private int CmpTokusei005() { return CmpBuf(0x17); }
        private int CmpTokusei006() { return CmpBuf(0x18); }
        private int CmpTokusei007() { return CmpBuf(0x19); }
        private int CmpTokusei008() { return CmpBuf(0x1A); }
        private int CmpTokusei009() { return CmpBuf(0x1B); }
        private int CmpTokusei010() { return CmpBuf(0x1C); }
        private int CmpTokusei011() { return CmpBuf(0x1D); }
        private int CmpTokusei012() { return CmpBuf(0x1E); }
        private int CmpTokusei013() { return CmpBuf(0x1F); }
        private int CmpTokusei014() { return CmpBuf(0x20); }
        private int CmpTokusei015() { return CmpBuf(0x21); }
        private int CmpTokusei016() { return CmpBuf(0x22); }
        private int CmpTokusei017() { return CmpBuf(0x23); }
        private int CmpTokusei018() { return CmpBuf(0x24); }
        private int CmpTokusei019() { return CmpBuf(0x25); }
        private int CmpTokusei020() { return CmpBuf(0x26); }
        private int CmpTokusei021() { return CmpBuf(0x27); }
        private int CmpTokusei022() { return CmpBuf(0x28); }
        private int CmpTokusei023() { return CmpBuf(0x29); }
        private int CmpTokusei024() { return CmpBuf(0x2A); }
        private int CmpTokusei025() { return CmpBuf(0x2B); }
        private int CmpTokusei026() { return CmpBuf(0x2C); }
        /// <summary>
        /// Wrappers are listed in numeric order even where the table uses them out of order; 027
        /// reads 0x2D by the same rule although its column comes after 030.
        /// </summary>
        private int CmpTokusei027() { return CmpBuf(0x2D); }
        private int CmpTokusei028() { return CmpBuf(0x2E); }
        private int CmpTokusei029() { return CmpBuf(0x2F); }
        private int CmpTokusei030() { return CmpBuf(0x30); }
        private int CmpTokusei031() { return CmpBuf(0x31); }
        private int CmpTokusei032() { return CmpBuf(0x32); }
        private int CmpTokusei033() { return CmpBuf(0x33); }
        private int CmpTokusei034() { return CmpBuf(0x34); }
        private int CmpTokusei035() { return CmpBuf(0x35); }
        private int CmpTokusei036() { return CmpBuf(0x36); }
        private int CmpTokusei037() { return CmpBuf(0x37); }
        private int CmpTokusei038() { return CmpBuf(0x38); }
        private int CmpTokusei039() { return CmpBuf(0x39); }
        private int CmpTokusei040() { return CmpBuf(0x3A); }
        private int CmpTokusei041() { return CmpBuf(0x3B); }
        private int CmpTokusei042() { return CmpBuf(0x3C); }
        private int CmpTokusei043() { return CmpBuf(0x3D); }
        private int CmpTokusei044() { return CmpBuf(0x3E); }
        private int CmpTokusei045() { return CmpBuf(0x3F); }
        private int CmpTokusei046() { return CmpBuf(0x40); }
        private int CmpTokusei047() { return CmpBuf(0x41); }
        private int CmpTokusei048() { return CmpBuf(0x42); }
        private int CmpTokusei049() { return CmpBuf(0x43); }
        private int CmpTokusei050() { return CmpBuf(0x44); }
        private int CmpTokusei051() { return CmpBuf(0x45); }
        private int CmpTokusei052() { return CmpBuf(0x46); }
        private int CmpTokusei053() { return CmpBuf(0x47); }
        private int CmpTokusei054() { return CmpBuf(0x48); }
        private int CmpTokusei055() { return CmpBuf(0x49); }
        private int CmpTokusei056() { return CmpBuf(0x4A); }
        private int CmpTokusei057() { return CmpBuf(0x4B); }
        private int CmpTokusei058() { return CmpBuf(0x4C); }
        private int CmpTokusei059() { return CmpBuf(0x4D); }
        private int CmpTokusei060() { return CmpBuf(0x4E); }
        private int CmpTokusei061() { return CmpBuf(0x4F); }
        private int CmpTokusei062() { return CmpBuf(0x50); }
        private int CmpTokusei063() { return CmpBuf(0x51); }
        private int CmpTokusei064() { return CmpBuf(0x52); }
        private int CmpTokusei065() { return CmpBuf(0x53); }
        private int CmpTokusei066() { return CmpBuf(0x54); }
        private int CmpTokusei067() { return CmpBuf(0x55); }
        private int CmpTokusei068() { return CmpBuf(0x56); }
        private int CmpTokusei069() { return CmpBuf(0x57); }
        private int CmpTokusei070() { return CmpBuf(0x58); }
        private int CmpTokusei071() { return CmpBuf(0x59); }
        private int CmpTokusei072() { return CmpBuf(0x5A); }
        private int CmpTokusei073() { return CmpBuf(0x5B); }
        private int CmpTokusei074() { return CmpBuf(0x5C); }
        private int CmpTokusei075() { return CmpBuf(0x5D); }
        private int CmpTokusei076() { return CmpBuf(0x5E); }
        private int CmpTokusei077() { return CmpBuf(0x5F); }
        private int CmpTokusei078() { return CmpBuf(0x60); }
        private int CmpTokusei079() { return CmpBuf(0x61); }
        private int CmpTokusei080() { return CmpBuf(0x62); }
        private int CmpTokusei081() { return CmpBuf(0x63); }
        private int CmpTokusei082() { return CmpBuf(0x64); }
        private int CmpTokusei083() { return CmpBuf(0x65); }
        private int CmpTokusei084() { return CmpBuf(0x66); }
        private int CmpTokusei085() { return CmpBuf(0x67); }
        private int CmpTokusei086() { return CmpBuf(0x68); }
        private int CmpTokusei087() { return CmpBuf(0x69); }
        private int CmpTokusei088() { return CmpBuf(0x6A); }
        private int CmpTokusei089() { return CmpBuf(0x6B); }
        private int CmpTokusei090() { return CmpBuf(0x6C); }
        private int CmpTokusei091() { return CmpBuf(0x6D); }
        private int CmpTokusei092() { return CmpBuf(0x6E); }
        private int CmpTokusei093() { return CmpBuf(0x6F); }
        private int CmpTokusei094() { return CmpBuf(0x70); }
        private int CmpTokusei095() { return CmpBuf(0x71); }
        private int CmpTokusei096() { return CmpBuf(0x72); }
        private int CmpTokusei097() { return CmpBuf(0x73); }
        private int CmpTokusei098() { return CmpBuf(0x74); }
        private int CmpTokusei099() { return CmpBuf(0x75); }
        private int CmpTokusei100() { return CmpBuf(0x76); }
        /// <summary>
        /// 101 reads 0x13 + 100 = 0x77 by the offset rule, though its column sits between 050 and
        /// 051 in the table.
        /// </summary>
        private int CmpTokusei101() { return CmpBuf(0x77); }
        private int CmpTokusei102() { return CmpBuf(0x78); }
        private int CmpTokusei103() { return CmpBuf(0x79); }
        private int CmpTokusei104() { return CmpBuf(0x7A); }
        private int CmpTokusei105() { return CmpBuf(0x7B); }
        private int CmpTokusei106() { return CmpBuf(0x7C); }
        private int CmpTokusei107() { return CmpBuf(0x7D); }
        private int CmpTokusei108() { return CmpBuf(0x7E); }
        private int CmpTokusei109() { return CmpBuf(0x7F); }
        private int CmpTokusei110() { return CmpBuf(0x80); }
        private int CmpTokusei111() { return CmpBuf(0x81); }
        private int CmpTokusei112() { return CmpBuf(0x82); }
        private int CmpTokusei113() { return CmpBuf(0x83); }
        private int CmpTokusei114() { return CmpBuf(0x84); }
        private int CmpTokusei115() { return CmpBuf(0x85); }
        private int CmpTokusei116() { return CmpBuf(0x86); }
        private int CmpTokusei117() { return CmpBuf(0x87); }
        private int CmpTokusei118() { return CmpBuf(0x88); }
        private int CmpTokusei119() { return CmpBuf(0x89); }
        private int CmpTokusei120() { return CmpBuf(0x8A); }
        private int CmpTokusei121() { return CmpBuf(0x8B); }
        private int CmpTokusei122() { return CmpBuf(0x8C); }
        private int CmpTokusei123() { return CmpBuf(0x8D); }
        private int CmpTokusei124() { return CmpBuf(0x8E); }
        private int CmpTokusei125() { return CmpBuf(0x8F); }
        private int CmpTokusei126() { return CmpBuf(0x90); }
        private int CmpTokusei127() { return CmpBuf(0x91); }
        private int CmpTokusei128() { return CmpBuf(0x92); }
        private int CmpTokusei129() { return CmpBuf(0x93); }
        private int CmpTokusei130() { return CmpBuf(0x94); }
        /// <summary>
        /// Abilities 131 to 247 appear in the table in descending order, 247 first and 131 last,
        /// while their offsets here climb from 0x95 to 0x109. The mapping is still 0x13 + n - 1, so
        /// 131 gives 0x13 + 130 = 0x95.
        /// </summary>
        private int CmpTokusei131() { return CmpBuf(0x95); }
        private int CmpTokusei132() { return CmpBuf(0x96); }
        private int CmpTokusei133() { return CmpBuf(0x97); }
        private int CmpTokusei134() { return CmpBuf(0x98); }
        private int CmpTokusei135() { return CmpBuf(0x99); }
        private int CmpTokusei136() { return CmpBuf(0x9A); }
        private int CmpTokusei137() { return CmpBuf(0x9B); }
        private int CmpTokusei138() { return CmpBuf(0x9C); }
        private int CmpTokusei139() { return CmpBuf(0x9D); }
        private int CmpTokusei140() { return CmpBuf(0x9E); }
        private int CmpTokusei141() { return CmpBuf(0x9F); }
        private int CmpTokusei142() { return CmpBuf(0xA0); }
        private int CmpTokusei143() { return CmpBuf(0xA1); }
        private int CmpTokusei144() { return CmpBuf(0xA2); }
        private int CmpTokusei145() { return CmpBuf(0xA3); }
        private int CmpTokusei146() { return CmpBuf(0xA4); }
        private int CmpTokusei147() { return CmpBuf(0xA5); }
        private int CmpTokusei148() { return CmpBuf(0xA6); }
        private int CmpTokusei149() { return CmpBuf(0xA7); }
        private int CmpTokusei150() { return CmpBuf(0xA8); }
        private int CmpTokusei151() { return CmpBuf(0xA9); }
        private int CmpTokusei152() { return CmpBuf(0xAA); }
        private int CmpTokusei153() { return CmpBuf(0xAB); }
        private int CmpTokusei154() { return CmpBuf(0xAC); }
        private int CmpTokusei155() { return CmpBuf(0xAD); }
        private int CmpTokusei156() { return CmpBuf(0xAE); }
        private int CmpTokusei157() { return CmpBuf(0xAF); }
        private int CmpTokusei158() { return CmpBuf(0xB0); }
        private int CmpTokusei159() { return CmpBuf(0xB1); }
        private int CmpTokusei160() { return CmpBuf(0xB2); }
        private int CmpTokusei161() { return CmpBuf(0xB3); }
        private int CmpTokusei162() { return CmpBuf(0xB4); }
        private int CmpTokusei163() { return CmpBuf(0xB5); }
        private int CmpTokusei164() { return CmpBuf(0xB6); }
        private int CmpTokusei165() { return CmpBuf(0xB7); }
        private int CmpTokusei166() { return CmpBuf(0xB8); }
        private int CmpTokusei167() { return CmpBuf(0xB9); }
        private int CmpTokusei168() { return CmpBuf(0xBA); }
        private int CmpTokusei169() { return CmpBuf(0xBB); }
        private int CmpTokusei170() { return CmpBuf(0xBC); }
        private int CmpTokusei171() { return CmpBuf(0xBD); }
        private int CmpTokusei172() { return CmpBuf(0xBE); }
        private int CmpTokusei173() { return CmpBuf(0xBF); }
        private int CmpTokusei174() { return CmpBuf(0xC0); }
        private int CmpTokusei175() { return CmpBuf(0xC1); }
        private int CmpTokusei176() { return CmpBuf(0xC2); }
        private int CmpTokusei177() { return CmpBuf(0xC3); }
        private int CmpTokusei178() { return CmpBuf(0xC4); }
        private int CmpTokusei179() { return CmpBuf(0xC5); }
        private int CmpTokusei180() { return CmpBuf(0xC6); }
        private int CmpTokusei181() { return CmpBuf(0xC7); }
        private int CmpTokusei182() { return CmpBuf(0xC8); }
        private int CmpTokusei183() { return CmpBuf(0xC9); }
        private int CmpTokusei184() { return CmpBuf(0xCA); }
        private int CmpTokusei185() { return CmpBuf(0xCB); }
        private int CmpTokusei186() { return CmpBuf(0xCC); }
        private int CmpTokusei187() { return CmpBuf(0xCD); }
        private int CmpTokusei188() { return CmpBuf(0xCE); }
        private int CmpTokusei189() { return CmpBuf(0xCF); }
        private int CmpTokusei190() { return CmpBuf(0xD0); }
        private int CmpTokusei191() { return CmpBuf(0xD1); }
        private int CmpTokusei192() { return CmpBuf(0xD2); }
        private int CmpTokusei193() { return CmpBuf(0xD3); }
        private int CmpTokusei194() { return CmpBuf(0xD4); }
        private int CmpTokusei195() { return CmpBuf(0xD5); }
        private int CmpTokusei196() { return CmpBuf(0xD6); }
        private int CmpTokusei197() { return CmpBuf(0xD7); }
        private int CmpTokusei198() { return CmpBuf(0xD8); }
        private int CmpTokusei199() { return CmpBuf(0xD9); }
        private int CmpTokusei200() { return CmpBuf(0xDA); }
        private int CmpTokusei201() { return CmpBuf(0xDB); }
        private int CmpTokusei202() { return CmpBuf(0xDC); }
        private int CmpTokusei203() { return CmpBuf(0xDD); }
        private int CmpTokusei204() { return CmpBuf(0xDE); }
        private int CmpTokusei205() { return CmpBuf(0xDF); }
        private int CmpTokusei206() { return CmpBuf(0xE0); }
        private int CmpTokusei207() { return CmpBuf(0xE1); }
        private int CmpTokusei208() { return CmpBuf(0xE2); }
        private int CmpTokusei209() { return CmpBuf(0xE3); }
        private int CmpTokusei210() { return CmpBuf(0xE4); }
        private int CmpTokusei211() { return CmpBuf(0xE5); }
        private int CmpTokusei212() { return CmpBuf(0xE6); }
        private int CmpTokusei213() { return CmpBuf(0xE7); }
        private int CmpTokusei214() { return CmpBuf(0xE8); }
        private int CmpTokusei215() { return CmpBuf(0xE9); }
        private int CmpTokusei216() { return CmpBuf(0xEA); }
        private int CmpTokusei217() { return CmpBuf(0xEB); }
        private int CmpTokusei218() { return CmpBuf(0xEC); }
        private int CmpTokusei219() { return CmpBuf(0xED); }
        private int CmpTokusei220() { return CmpBuf(0xEE); }
        private int CmpTokusei221() { return CmpBuf(0xEF); }
        private int CmpTokusei222() { return CmpBuf(0xF0); }
        private int CmpTokusei223() { return CmpBuf(0xF1); }
        private int CmpTokusei224() { return CmpBuf(0xF2); }
        private int CmpTokusei225() { return CmpBuf(0xF3); }
        private int CmpTokusei226() { return CmpBuf(0xF4); }
        private int CmpTokusei227() { return CmpBuf(0xF5); }
        private int CmpTokusei228() { return CmpBuf(0xF6); }
        private int CmpTokusei229() { return CmpBuf(0xF7); }
        private int CmpTokusei230() { return CmpBuf(0xF8); }
        private int CmpTokusei231() { return CmpBuf(0xF9); }
        private int CmpTokusei232() { return CmpBuf(0xFA); }
        private int CmpTokusei233() { return CmpBuf(0xFB); }
        private int CmpTokusei234() { return CmpBuf(0xFC); }
        private int CmpTokusei235() { return CmpBuf(0xFD); }
        private int CmpTokusei236() { return CmpBuf(0xFE); }
        private int CmpTokusei237() { return CmpBuf(0xFF); }
        /// <summary>
        /// First offset past one byte's range: 238 gives 0x13 + 237 = 0x100, so Buf must hold at
        /// least 0x101 entries by this point.
        /// </summary>
        private int CmpTokusei238() { return CmpBuf(0x100); }
        private int CmpTokusei239() { return CmpBuf(0x101); }
        private int CmpTokusei240() { return CmpBuf(0x102); }
        private int CmpTokusei241() { return CmpBuf(0x103); }
        private int CmpTokusei242() { return CmpBuf(0x104); }
        private int CmpTokusei243() { return CmpBuf(0x105); }
        private int CmpTokusei244() { return CmpBuf(0x106); }
        private int CmpTokusei245() { return CmpBuf(0x107); }
        private int CmpTokusei246() { return CmpBuf(0x108); }
        /// <summary>
        /// Highest offset used is 0x109, so every record's Buf needs at least 0x10A (266) entries
        /// for all ability columns to sort without an index error.
        /// </summary>
        private int CmpTokusei247() { return CmpBuf(0x109); }

        /// <summary>
        /// Sort-order column, compared by difference like the ID column; its sign becomes the order
        /// after the direction flip in CompareByColmunID.
        /// </summary>
        private int CmpSortID()      { return X.SortID   - Y.SortID;   }
        /// <summary>
        /// Address column, also a plain difference, so records sort by their numeric address. This
        /// is the last table entry, so its column ID is the highest the table accepts.
        /// </summary>
        private int CmpAddressHex() { return X.Address - Y.Address;   }
    }
}
