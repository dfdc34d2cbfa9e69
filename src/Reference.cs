/*
 * Holds program-wide static state: references to the game data tables, date parts, settings and
 * selection values, and small lookup tables that turn numeric game codes into labels. Each lookup
 * table wraps one of the readonly string arrays; its indexer returns the label for an in-range
 * code and a fallback otherwise, either empty text or the number as text. Where present,
 * GetIDByName searches the array for an exact match and returns -1 on a miss. Process.Open writes
 * Version and IsVersionWarning here. The enums name code values and are mostly numbered
 * implicitly, from 0 or from -1.
 */
using System;
using System.Windows;
using Tool;

namespace N14PK
{
    public class Reference
    {

        /// <summary>
        /// These table references start out null, because nothing in this class assigns them, so
        /// any code that reads them must run after they have been set.
        /// </summary>
        public static IndexAddressTable IndexAddressTbl;
        public static TatemonoTable TatemonoTbl;
        public static BusyouTable BusyouTbl;
        public static SeiryokuTable SeiryokuTbl;
        public static GundanTable GundanTbl;
        public static KyotenTable KyotenTbl;
        public static KyotenNameTable KyotenNameTbl;
        public static ButaiTable ButaiTbl;
        public static HoushinTable HoushinTbl;
        public static YousyoTable YousyoTbl;
        public static ChikeiTable ChikeiTbl;
        public static ShisetsuTable ShisetsuTbl;
        public static KahouTable KahouTbl;
        public static KuniTable KuniTbl;
        public static SengokudenTable SengokudenTbl;
        public static ChihouTable ChihouTbl;
        public static KaidouTable KaidouTbl;
        public static KaimeiTable KaimeiTbl;
        public static Data17Table Data17Tbl;
        public static TokuseiTable TokuseiTbl;
        public static Data19Table Data19Tbl;
        public static SeichouTypeTable SeichouTypeTbl;
        public static Data21Table Data21Tbl;
        public static HeikaJinkeiTable HeikaJinkeiTbl;
        public static SenpouTable SenpouTbl;
        public static KoukaTable KoukaTbl;
        public static GunryakuTable GunryakuTbl;
        public static SeisakuTable SeisakuTbl;
        public static KokujinTable KokujinTbl;
        public static Data28Table Data28Tbl;
        public static Data29Table Data29Tbl;
        public static Data30Table Data30Tbl;
        public static Data31Table Data31Tbl;
        public static Data32Table Data32Tbl;
        public static JoukakuTable JoukakuTbl;
        public static KukakuTable KukakuTbl;
        public static ParamTable ParamTbl;

        /// <summary>
        /// Plain mutable date parts in three groups; this class only declares them and never
        /// updates them.
        /// </summary>
        public static string ScenarioName;
        public static int DateNen;
        public static int DateTsuki;
        public static int DateNichi;
        public static int DateJi;
        public static int StartDateNen;
        public static int StartDateTsuki;
        public static int StartDateNichi;
        public static int StartDateJi;
        public static int NowDateNen;
        public static int NowDateTsuki;
        public static int NowDateNichi;
        public static int NowDateJi;

        /// <summary>
        /// Ordered from lowest to highest grade. KahouToukyuuNameTable reads it with a one-based
        /// code, so code 1 gives 十等 and code 10 gives 一等.
        /// </summary>
        public static readonly string[] KAHOU_TOUKYUU_NAME = {
            "十等"
            , "九等"
            , "八等"
            , "七等"
            , "六等"
            , "五等"
            , "四等"
            , "三等"
            , "二等"
            , "一等"
        };

        /// <summary>
        /// Eight labels at positions 0–7; KahouSyuruiNameTable shows -1 as empty text and any other
        /// out-of-range code as its number.
        /// </summary>
        public static readonly string[] KAHOU_SYURUI_NAME = {
            "茶器"
            , "武具"
            , "名馬"
            , "書物"
            , "絵画"
            , "香木"
            , "舶来"
            , "唐物"
        };

        /// <summary>
        /// Three origins; KahouSanchiNameTable.GetIDByName maps their positions 0, 1 and 2 to the
        /// codes 0, 2 and 4.
        /// </summary>
        public static readonly string[] KAHOU_SANCHI_NAME = {
            "日本"
            , "南蛮"
            , "明国"
        };

        /// <summary>
        /// Positions line up with MibunName from 生前 = 0 to 他 = 8; MibunName.不明 = 9 has no entry
        /// here, so MibunNameTable returns empty text for it.
        /// </summary>
        public static readonly string[] MIBUN_NAME = {
            "生前"
            , "成人前"
            , "未発見"
            , "浪人"
            , "捕虜"
            , "人質"
            , "姫"
            , "通常"
            , "他"
        };

        /// <summary>
        /// Positions line up with MibunSyousaiName from 大名 = 0 to 他 = 12; 不明 = 13 falls outside the
        /// array and reads back as empty text.
        /// </summary>
        public static readonly string[] MIBUN_SYOUSAI_NAME = {
            "大名"
            , "隠居"
            , "軍団長"
            , "軍団長(直外)"
            , "家臣"
            , "謹慎"
            , "捕虜"
            , "浪人"
            , "成人前"
            , "生前"
            , "姫"
            , "国人衆"
            , "他"
        };
        
        public static readonly string[] SHIDOU_NAME = {
            "名", "家", "才", "利", "義", "創造", "道", "志"
        };

        /// <summary>
        /// Twenty-two labels at positions 0–21; KoeNameTable returns the number as text for any
        /// code outside that range.
        /// </summary>
        public static readonly string[] KOE_TYPE_NAME = {
            "若者:少年"
            , "若者:まじめ"
            , "若者:豪傑"
            , "若者:策士"
            , "若者:冷静"
            , "若者:お人好し"
            , "中年:まじめ"
            , "中年:豪傑"
            , "中年:熱血"
            , "中年:お人好し"
            , "中年:猛将"
            , "中年:冷静"
            , "中年:策士"
            , "中年:威厳"
            , "老人:百戦錬磨"
            , "女性:勇壮"
            , "女性:聡明"
            , "若者:勇将"
            , "中年:軍師"
            , "中年:文官"
            , "女性:快活"
            , "女性:柔和"
        };

        public static readonly string[] SYUTSUJI_NAME = {
            "武士", "高家", "僧侶", "商人", "海賊", "忍者", "剣豪", "庶民"
        };

        public static readonly string[] SHINKOU_NAME = {
            "なし", "仏教", "一向宗", "基督教"
        };

        /// <summary>
        /// Position 0 is an empty string, so code 0 displays as blank while codes 1 and 2 have
        /// labels.
        /// </summary>
        public static readonly string[] SYOUBYOU_NAME = {
            "", "負傷", "病気"
        };

        public static readonly string[] SEIBETSU_NAME = {
            "男", "女"
        };

        public static readonly string[] KOKUJIN_TOKUNOU_NAME = {
            "義勇", "銭納", "米納", "傭兵", "番匠", "鉄砲", "軍馬", "土竜", "剣豪", "水軍", "寺社", "隠密"
        };

        /// <summary>
        /// The last entry, at position 6, is empty; GetIDByName rejects empty input, so it can
        /// never return 6 even though the indexer shows code 6 as blank.
        /// </summary>
        public static readonly string[] SENPOU_KEITOU_NAME = {
            "強化", "回復", "妨害", "特性？", "突撃", "斉射", ""
        };

        /// <summary>
        /// Position 0 holds the text "0" and position 6 is empty; as in the senpou table, position
        /// 6 can be reached by index but never by name.
        /// </summary>
        public static readonly string[] SEISAKU_SYUGI_NAME = {
            "0", "専用", "創造", "中道", "保守", "共通", ""
        };

        public static readonly string[] CHIKEI_NAME = {
            "平地", "山地", "平地(川)", "近海", "遠海"
        };

        /// <summary>
        /// Lowest grade first: code 0 is C and code 3 is S, and any other code shows as its number.
        /// </summary>
        public static readonly string[] BUSYOU_KAKU_NAME = {
            "C", "B", "A", "S"
        };

        public static readonly string[] TOKUSEI_KAKU_NAME = {
            "E", "D", "C", "B", "A", "S"
        };

        /// <summary>
        /// Nine entries in the same order as TokuseiKeitouName; TokuseiKeitouNameTable also shows
        /// code 9 with the last entry.
        /// </summary>
        public static readonly string[] TOKUSEI_KEITOU_NAME = {
            "統率", "武勇", "知略", "政治", "内政", "合戦", "役職", "官位", "未使用"
        };

        public static readonly string[] CHUUSEI_HOSEI_NAME = {
            "士道"             // 0
            , "官位"           // 1
            , "仇敵"           // 2
            , "一門"           // 3
            , "仕官年数"       // 4
            , "覇気"           // 5
            , "勢力規模"       // 6
            , "日和見"         // 7
            , "不満"           // 8
            , "捕虜"           // 9
            , "軍団長"         // 10
            , "包囲"           // 11
            , "家宝"           // 12
            , "一門化"         // 13
            , "隠居"           // 14
            , "器"             // 15
            , "対軍団長"       // 16
            , "城主"           // 17
            , "信頼"           // 18
            , "機嫌"           // 19
            , "能力主義"       // 20
            , "指出検地"       // 21
            , "所領安堵"       // 22
            , "主義"           // 23
            , "寺社/合議/南蛮" // 24
            , "豫譲"           // 25
        };

        /// <summary>
        /// Twenty-two conditions at positions 0–21, followed by an empty string at 22.
        /// SeichouTypeJoukenNameTable never indexes position 22, and its GetIDByName cannot find it
        /// because empty input is rejected first.
        /// </summary>
        public static readonly string[] SEICHOU_TYPE_JOUKEN_NAME = {
            "初期"     // 0
            , "統5"     // 1
            , "統10"    // 2
            , "統20"    // 3
            , "武5"     // 4
            , "武10"    // 5
            , "武20"    // 6
            , "知5"     // 7
            , "知10"    // 8
            , "知20"    // 9
            , "政5"     // 10
            , "政10"    // 11
            , "政20"    // 12
            , "統武4"    // 13
            , "統武8"    // 14
            , "統武16"   // 15
            , "知政4"    // 16
            , "知政8"    // 17
            , "知政16"   // 18
            , "全3"     // 19
            , "全9"     // 20
            , "全15"    // 21
            , ""       // ?
        };
        
        /// <summary>
        /// Mutable static settings and shared state with their starting values; any part of the
        /// program can change them, so a reader sees whatever was written last.
        /// </summary>
        public static int PtrIndexAddressTableBegin = -1;
        public static int BusyouDataSize = 368;
        public static int BusyouDataCount = 3622;
        public static bool IsMultiThread = true;
        /// <summary>
        /// Process.Open copies the attached game's file version string here each time it opens a
        /// new handle.
        /// </summary>
        public static string Version = string.Empty;
        public static string MyVersion = string.Empty;
        public static int SaveDataMyVersionInt = 0;
        public static int MyVersionInt = 0;
        public static sbyte ChuuseiHoseiJousyu = 3;
        public static sbyte ChuuseiHoseiKahou = 3;
        public static sbyte ChuuseiHoseiIchimon = 3;
        public static sbyte ChuuseiHoseiInkyo = 10;
        public static sbyte ChuuseiHoseiGundanchou = 2;
        public static int SelectedSeiryokuID = -1;
        public static int SelectedSeiryokuAddress = 0;
        public static bool FromMenu = false;
        public static int Nengappigoukei = 0;
        /// <summary>
        /// Starts true; Process.Open clears it after the first unknown-version warning, which also
        /// keeps the checksum-mismatch path from ending the program.
        /// </summary>
        public static bool IsVersionWarning = true;
        public static bool IsChangeGundanchou = false;

        /// <summary>
        /// Static initializers run in textual order, so these tables are built after the name
        /// arrays above already hold their values. Each table copies the array reference into _Name
        /// when it is constructed, so moving these lines above the arrays would leave _Name null.
        /// </summary>
        public static SeibetsuNameTable SeibetsuNameTbl = new SeibetsuNameTable();
        public static SyoubyouNameTable SyoubyouNameTbl = new SyoubyouNameTable();
        public static SyuukyouNameTable SyuukyouNameTbl = new SyuukyouNameTable();
        public static SyutsujiNameTable SyutsujiNameTbl = new SyutsujiNameTable();
        public static MibunNameTable MibunNameTbl = new MibunNameTable();
        public static MibunSyousaiNameTable MibunSyousaiNameTbl = new MibunSyousaiNameTable();
        public static SyugiNameTable SyugiNameTbl = new SyugiNameTable();
        public static ShidouNameTable ShidouNameTbl = new ShidouNameTable();
        public static KoeNameTable KoeNameTbl = new KoeNameTable();
        public static BusyouKakuNameTable BusyouKakuNameTbl = new BusyouKakuNameTable();
        public static KahouSanchiNameTable KahouSanchiNameTbl = new KahouSanchiNameTable();
        public static KahouToukyuuNameTable KahouToukyuuNameTbl = new KahouToukyuuNameTable();
        public static KahouSyuruiNameTable KahouSyuruiNameTbl = new KahouSyuruiNameTable();
        public static KokujinTokunouNameTable KokujinTokunouNameTbl = new KokujinTokunouNameTable();
        public static SeisakuSyugiNameTable SeisakuSyugiNameTbl = new SeisakuSyugiNameTable();
        public static SeichouTypeJoukenNameTable SeichouTypeJoukenNameTbl = new SeichouTypeJoukenNameTable();
        public static SenpouKeitouNameTable SenpouKeitouNameTbl = new SenpouKeitouNameTable();
        public static ChikeiNameTable ChikeiNameTbl = new ChikeiNameTable();
        public static TokuseiKakuNameTable TokuseiKakuNameTbl = new TokuseiKakuNameTable();
        public static TokuseiKeitouNameTable TokuseiKeitouNameTbl = new TokuseiKeitouNameTable();

        public class SeibetsuNameTable {
            /// <summary>
            /// Returns the label for 0 or 1 and the number as text for anything else; for example,
            /// 2 gives "2".
            /// </summary>
            public string this[int i] {
                get {
                    if (0 <= i && i < _Name.Length) {
                        return _Name[i];
                    } else {
                        return i.ToString();
                    }
                }
            }
            private string[] _Name = SEIBETSU_NAME;
        }

        public class MibunNameTable {

            /// <summary>
            /// Both -1 (MibunName.無し) and any code outside the array, such as -2 or 9, give empty
            /// text, never a number.
            /// </summary>
            public string this[int i] {
                get {
                    if (-1 == i) {
                        return string.Empty;
                    } else if (0 <= i && i < _Name.Length) {
                        return _Name[i];
                    } else {
                        return string.Empty;
                    }
                }
            }

            /// <summary>
            /// Reverse lookup by exact string match. Null, empty or unknown names give -1, so the
            /// result uses the same numbering as MibunName.
            /// </summary>
            public int GetIdByName(string name)
            {
                if (string.IsNullOrEmpty(name)) {
                    return -1;
                }
                int result = Array.FindIndex(_Name, d => d == name);
                if (0 <= result) {
                    return result;
                }
                return -1;
            }
            
            private string[] _Name = MIBUN_NAME;

        }

        public class MibunSyousaiNameTable {

            /// <summary>
            /// Any code outside the array, including -1, reads as empty text.
            /// </summary>
            public string this[int i] {
                get {
                    if (0 <= i && i < _Name.Length) {
                        return _Name[i];
                    } else {
                        return string.Empty;
                    }
                }
            }
            private string[] _Name = MIBUN_SYOUSAI_NAME;

        }

        public class SyugiNameTable {
            /// <summary>
            /// Maps a 0–100 score to one of three bands, 0–39 保守, 40–69 中道 and 70–100 創造, with the
            /// number padded to a width of two. For example, 5 gives "保守( 5)", and 100 gives
            /// "創造(100)" because it already has three digits. Values below 0 or above 100 show as
            /// the bare number.
            /// </summary>
            public string this[int i] {
                get {
                    if (0 <= i && i < 40) {
                        return "保守("  + i.ToString().PadLeft(2) + ")";
                    } else if (40 <= i && i < 70) {
                        return "中道("  + i.ToString().PadLeft(2) + ")";
                    } else if (70 <= i && i <= 100) {
                        return "創造("  + i.ToString().PadLeft(2) + ")";
                    } else {
                        return i.ToString();
                    }
                }
            }
        }

        public class ShidouNameTable {
            /// <summary>
            /// Codes 0–7 pick a label; any other code returns its number as text, so unknown values
            /// stay visible.
            /// </summary>
            public string this[int i] {
                get {
                    if (0 <= i && i < _Name.Length) {
                        return _Name[i];
                    }  else {
                        return i.ToString();
                    }
                }
            }
            private string[] _Name = SHIDOU_NAME;

        }

        public class KoeNameTable {
            public string this[int i] {
                get {
                    if (0 <= i && i < _Name.Length) {
                        return _Name[i];
                    }  else {
                        return i.ToString();
                    }
                }
            }
            private string[] _Name = KOE_TYPE_NAME;

        }

        public class SyutsujiNameTable {

            public string this[int i] {
                get {
                    if (0 <= i && i < _Name.Length) {
                        return _Name[i];
                    }  else {
                        return i.ToString();
                    }
                }
            }
            private string[] _Name = SYUTSUJI_NAME;
        }

        public class SyuukyouNameTable {

            public string this[int i] {
                get {
                    if (0 <= i && i < _Name.Length) {
                        return _Name[i];
                    }  else {
                        return i.ToString();
                    }
                }
            }
            private string[] _Name = SHINKOU_NAME;
        }

        public class SyoubyouNameTable {

            public string this[int i] {
                get {
                    if (0 <= i && i < _Name.Length) {
                        return _Name[i];
                    }  else {
                        return i.ToString();
                    }
                }
            }
            private string[] _Name = SYOUBYOU_NAME;
        }

        public class BusyouKakuNameTable {
            
            public string this[int i] {
                get {
                    if (0 <= i && i < _Name.Length) {
                        return _Name[i];
                    }  else {
                        return i.ToString();
                    }
                }
            }
            private string[] _Name = BUSYOU_KAKU_NAME;
        }

        public class ChikeiNameTable {

            public string this[int i] {
                get {
                    if (0 <= i && i < _Name.Length) {
                        return _Name[i];
                    }  else {
                        return i.ToString();
                    }
                }
            }

            /// <summary>
            /// A null or unknown name matches no entry, so the result is -1; otherwise it is the
            /// array position, for example 1 for 山地.
            /// </summary>
            public int GetIDByName(string chikeiName)
            {
                int result = Array.FindIndex(_Name, d => d == chikeiName);
                if (result < 0) {
                    return -1;
                }
                return result;
            }
            
            /// <summary>
            /// Returns 4 for 平地, 平地川 and 近海, 2 for 山地, and 0 for 遠海 or for any ID that has no case
            /// in the switch.
            /// </summary>
            public int GetMaxSeibiLevelByID(int chikeiID)
            {
                int result = -1;
                switch (chikeiID)
                {
                    case (int) Chikei.平地:
                        result = 0x04;
                        break;
                    case (int) Chikei.山地:
                        result = 0x02;
                        break;
                    case (int) Chikei.平地川:
                        result = 0x04;
                        break;
                    case (int) Chikei.近海:
                        result = 0x04;
                        break;
                    case (int) Chikei.遠海:
                        result = 0x00;
                        break;
                    default:
                        result = 0x00;
                        break;
                }
                return result;
            }
            private string[] _Name = CHIKEI_NAME;
        }

        /// <summary>
        /// Numbered implicitly from 0 to 27 in declaration order, as the trailing comments show;
        /// inserting a member shifts every later value.
        /// </summary>
        public enum ChuuseiHoseiName {
            士道             //   0     [0x0000]
            , h1A9           //  [1]    [0x0001]
            , 仇敵           //  [2]    [0x0002]
            , 一門           //  [3]    [0x0003]
            , 仕官年数       //  [4]    [0x0004]
            , h1AD           //  [5]    [0x0005]
            , 勢力規模       //  [6]    [0x0006]
            , h1AF           //  [7]    [0x0007]
            , h1B0           //  [8]    [0x0008]
            , 捕虜           //  [9]    [0x0009]
            , h1B2           //  [10]   [0x000A]
            , 包囲           //  [11]   [0x000B]
            , 家宝           //  [12]   [0x000C]
            , 一門化         //  [13]   [0x000D]
            , 隠居           //  [14]   [0x000E]
            , h1B7           //  [15]   [0x000F]
            , h1B8           //  [16]   [0x0010]
            , 城主           //  [17]   [0x0011]
            , h1BA           //  [18]   [0x0012]
            , h1BB           //  [19]   [0x0013]
            , 機嫌           //  [20]   [0x0014]
            , 能力主義       //  [21]   [0x0015]
            , 指出検地       //  [22]   [0x0016]
            , 所領安堵       //  [23]   [0x0017]
            , 主義           //  [24]   [0x0018]
            , h1C1           //  [25]   [0x0019]
            , h1C2           //  [26]   [0x001A]
            , h1C3           //  [27]   [0x001B]
        };
        
        public class KahouSanchiNameTable {

            /// <summary>
            /// Takes the array position 0–2 and returns empty text for any other code.
            /// </summary>
            public string this[int i] {
                get {
                    string result = string.Empty;
                    if (0 <= i && i < _Name.Length) {
                        result = _Name[i];
                    }
                    return result;
                }
            }

            /// <summary>
            /// Returns a code spaced by two rather than the array position: 日本 gives 0, 南蛮 gives 2
            /// and 明国 gives 4. Null, empty or unknown names give -1, because the switch has no
            /// default and result keeps its starting value.
            /// </summary>
            public int GetIDByName(string sanchiName)
            {
                if (string.IsNullOrEmpty(sanchiName)) {
                    return -1;
                }
                int index = Array.FindIndex(_Name, d => d == sanchiName);
                int result = -1;
                switch (index)
                {
                    case 0x00:
                        result = 0x00;
                        break;
                    case 0x01:
                        result = 0x02;
                        break;
                    case 0x02:
                        result = 0x04;
                        break;
                }
                return result;
            }
            private string[] _Name = KAHOU_SANCHI_NAME;

        }

        public class KahouSyuruiNameTable {

            /// <summary>
            /// Codes 0–7 give a label, -1 gives empty text, and any other code gives its number;
            /// for example, 9 gives "9".
            /// </summary>
            public string this[int i] {
                get {
                    if (0 <= i && i < _Name.Length) {
                        return _Name[i];
                    } else if (-1 == i) {
                        return string.Empty;
                    } else {
                        return i.ToString();
                    }
                }
            }

            /// <summary>
            /// Returns the array position, or -1 from FindIndex when no entry matches.
            /// </summary>
            public int GetIDByName(string kahouSyuruiName)
            {
                if (string.IsNullOrEmpty(kahouSyuruiName)) {
                    return -1;
                }
                int result = Array.FindIndex(_Name, d => d == kahouSyuruiName);
                return result;
            }
            
            private string[] _Name = KAHOU_SYURUI_NAME;
        }

        public class KahouToukyuuNameTable {

            /// <summary>
            /// One-based: code i reads position i-1. So 1 gives 十等, 10 gives 一等, 0 gives "0", -1
            /// gives empty text and 11 gives "11".
            /// </summary>
            public string this[int i] {
                get {
                    if (0 <= i-1 && i-1 < _Name.Length) {
                        return _Name[i-1];
                    } else if (-1 == i) {
                        return string.Empty;
                    } else {
                        return i.ToString();
                    }
                }
            }

            /// <summary>
            /// Returns the zero-based array position, one less than the code the indexer takes for
            /// the same label; for example, 一等 gives 9, while this[10] shows 一等.
            /// </summary>
            public int GetIDByName(string kahouToukyuuName)
            {
                if (string.IsNullOrEmpty(kahouToukyuuName)) {
                    return -1;
                }
                int result = Array.FindIndex(_Name, d => d == kahouToukyuuName);
                return result;
            }
            
            private string[] _Name = KAHOU_TOUKYUU_NAME;
        }

        public class KokujinTokunouNameTable {

            public string this[int i] {
                get {
                    if (0 <= i && i < _Name.Length) {
                        return _Name[i];
                    } else {
                        return i.ToString();
                    }
                }
            }

            /// <summary>
            /// Exact match over the twelve labels, giving a position from 0 to 11, or -1 on a miss.
            /// </summary>
            public int GetIDByName(string kokujinTokunouName)
            {
                if (string.IsNullOrEmpty(kokujinTokunouName)) {
                    return -1;
                }
                int result = Array.FindIndex(_Name, d => d == kokujinTokunouName);
                return result;
            }
            
            private string[] _Name = KOKUJIN_TOKUNOU_NAME;
        }

        public class SeisakuSyugiNameTable {

            /// <summary>
            /// -1 gives empty text, and codes 0–6 index the array, where position 6 is itself
            /// empty.
            /// </summary>
            public string this[int i] {
                get {
                    if (0 <= i && i < _Name.Length) {
                        return _Name[i];
                    } else if (-1 == i) {
                        return string.Empty;
                    } else {
                        return i.ToString();
                    }
                }
            }

            public int GetIDByName(string seisakuSyugiName)
            {
                if (string.IsNullOrEmpty(seisakuSyugiName)) {
                    return -1;
                }
                int result = Array.FindIndex(_Name, d => d == seisakuSyugiName);
                return result;
            }
            
            private string[] _Name = SEISAKU_SYUGI_NAME;
        }

        public class SeichouTypeJoukenNameTable {

            /// <summary>
            /// Takes an sbyte. Codes 0–21 are read directly, and 22–43 repeat the same 22 labels by
            /// subtracting 22; for example, 25 gives position 3, 統20. -1 gives empty text, and any
            /// other code, such as 44 or -2, gives 不明(n).
            /// </summary>
            public string this[sbyte i] {
                get {
                    if (0 <= i && i <= 21) {
                        return _Name[i];
                    } else if (22 <= i && i <= 43) {
                        return _Name[i - 22];
                    } else if (-1 == i) {
                        return string.Empty;
                    } else {
                        return "不明(" + i.ToString() + ")";
                    }
                }
            }
            
            /// <summary>
            /// Finds only positions 0–21, because empty input returns -1 before the search, so
            /// codes 22–43 are never returned.
            /// </summary>
            public int GetIDByName(string name)
            {
                if (string.IsNullOrEmpty(name)) {
                    return -1;
                }
                int result = Array.FindIndex(_Name, d => d == name);
                return result;
            }
            private string[] _Name = SEICHOU_TYPE_JOUKEN_NAME;
            
        }

        public class SenpouKeitouNameTable {
            
            /// <summary>
            /// Code 6 reads the empty last entry, so it displays the same as -1.
            /// </summary>
            public string this[int i] {
                get {
                    if (0 <= i && i < _Name.Length) {
                        return _Name[i];
                    } else if (-1 == i) {
                        return string.Empty;
                    } else {
                        return i.ToString();
                    }
                }
            }

            public int GetIDByName(string keitouName)
            {
                if (string.IsNullOrEmpty(keitouName)) {
                    return -1;
                }
                int result = Array.FindIndex(_Name, d => d == keitouName);
                return result;
            }
            private string[] _Name = SENPOU_KEITOU_NAME;
        }

        public class TokuseiKakuNameTable {
            
            /// <summary>
            /// Lowest grade first: 0 is E and 5 is S, and any other code shows as its number.
            /// </summary>
            public string this[int i] {
                get {
                    if (0 <= i && i < _Name.Length) {
                        return _Name[i];
                    }  else {
                        return i.ToString();
                    }
                }
            }

            /// <summary>
            /// A null or unknown name matches nothing and gives -1; for example, "A" gives 4.
            /// </summary>
            public int GetIDByName(string kakuName)
            {
                int result = Array.FindIndex(_Name, d => d == kakuName);
                if (result < 0) {
                    return -1;
                }
                return result;
            }

            private string[] _Name = TOKUSEI_KAKU_NAME;
        }

        public class TokuseiKeitouNameTable {

            /// <summary>
            /// Code 9 is checked first and shows the same label as 8, 未使用, so two codes share one
            /// label. -1 gives empty text, and codes above 9 or below -1 give their number.
            /// </summary>
            public string this[int i] {
                get {
                    if (0x09 == i) {
                        return _Name[(int)TokuseiKeitouName.未使用];
                    } else if (0 <= i && i < _Name.Length) {
                        return _Name[i];
                    } else if (-1 == i) {
                        return string.Empty;
                    } else {
                        return i.ToString();
                    }
                }
            }

            /// <summary>
            /// A name maps back to only one position, so 未使用 always gives 8 and never 9.
            /// </summary>
            public int GetIDByName(string keitouName)
            {
                if (string.IsNullOrEmpty(keitouName)) {
                    return -1;
                }
                int result = Array.FindIndex(_Name, d => d == keitouName);
                return result;
            }
            
            private string[] _Name = TOKUSEI_KEITOU_NAME;
        }

        /// <summary>
        /// Numbered implicitly from 0 in declaration order, 武将 = 0 through 不明 = 24, so reordering
        /// or inserting a member changes every later value.
        /// </summary>
        public enum DataName {
            武将
            , 拠点
            , 区画
            , 勢力
            , 軍団
            , 部隊
            , 建物
            , 家宝
            , 国人衆
            , 要所
            , 街道
            , 施設
            , 政策
            , 戦法
            , 特性
            , 成長型
            , 地方
            , 国
            , 効果
            , 方針
            , 軍略
            , 城郭
            , 拠点名
            , Param
            , 不明
        };

        /// <summary>
        /// 無し is -1 and the rest continue from 0, matching positions in MIBUN_NAME up to 他 = 8.
        /// </summary>
        public enum MibunName {
            無し = -1
            , 生前
            , 成人前
            , 未発見
            , 浪人
            , 捕虜
            , 人質
            , 姫
            , 通常
            , 他
            , 不明
        };

        public enum MibunSyousaiName {
            無し = -1
            , 大名
            , 隠居
            , 軍団長
            , 軍団長直外
            , 家臣
            , 謹慎
            , 捕虜
            , 浪人
            , 成人前
            , 生前
            , 姫
            , 国人衆
            , 他
            , 不明
        };

        /// <summary>
        /// Numbered implicitly 0–7 in an order different from MibunName, so the same label has
        /// different numbers in the two enums; for example, 捕虜 is 1 here and 4 in MibunName.
        /// </summary>
        public enum RadioMibun {
            通常
            , 捕虜
            , 浪人
            , 成人前
            , 生前
            , 姫
            , 他
            , 全
        };

        /// <summary>
        /// Values of Kukaku.KukakuBase. 本城 is 41, the value the note on Kyoten.PtrTatemono gives
        /// for a main castle (本城41 城31).
        /// </summary>
        public static class KukakuType {
            public const short 本城 = 41;
        }

        /// <summary>
        /// Values 0–4 follow CHIKEI_NAME's order.
        /// </summary>
        public enum Chikei {
            平地
            , 山地
            , 平地川
            , 近海
            , 遠海
        };

        /// <summary>
        /// Implicit values 0–3 in declaration order.
        /// </summary>
        public enum RadioSeiryoku {
            選
            , 他
            , 無
            , 全
        };

        /// <summary>
        /// The values are explicit and not consecutive (0, 2–5, 15, 16), so a new member needs its
        /// own explicit value to avoid colliding with the implicit follow-on numbering.
        /// </summary>
        public enum SyozaiName {
            無し = 0
            , 築城中 = 2
            , 城 = 3
            , 部隊 = 4
            , 任務中 = 5
            , 国人衆 = 15
            , 要所 = 16
        };

        /// <summary>
        /// Values 0–8 follow TOKUSEI_KEITOU_NAME's order, so 未使用 is 8, and no member stands for the
        /// code 9 that TokuseiKeitouNameTable shows with the same label.
        /// </summary>
        public enum TokuseiKeitouName {
            統率
            , 武勇
            , 知略
            , 政治
            , 内政
            , 合戦
            , 役職
            , 官位
            , 未使用
        };
    }
}
