// The one game image that every test reads: built and loaded once, as the stand-in holds one
// process memory and Reference one set of tables.
using System;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace N14PK.Tests
{
    public static class Game
    {
        public static readonly int[] Busyou, Seiryoku, Gundan, Kuni, Chihou, Gunryaku, Kahou, Kokujin, Kyoten, Yousyo, Kaidou, Senpou;

        static Game()
        {
            var image = new GameImage();
            image.SetScenario("桶狭間の戦い", new byte[] { 0x2E, 0x06, 5, 19, 6, 0, 0x2E, 0x06, 6, 1, 12, 0 });
            Busyou = image.AddTable(IndexAddressTable.Index.武将, Reference.BusyouDataSize, Reference.BusyouDataCount);
            Seiryoku = image.AddTable(IndexAddressTable.Index.勢力, 0x10E4, 3);
            Gundan = image.AddTable(IndexAddressTable.Index.軍団, 0x128, 2);
            Kuni = image.AddTable(IndexAddressTable.Index.国, 0x8C, 2);
            Chihou = image.AddTable(IndexAddressTable.Index.地方, 0x38, 2);
            Gunryaku = image.AddTable(IndexAddressTable.Index.軍略, 0x40, 2);
            Kahou = image.AddTable(IndexAddressTable.Index.家宝, 0x48, 4);
            Kokujin = image.AddTable(IndexAddressTable.Index.国人, 0x340, 3);
            Kyoten = image.AddTable(IndexAddressTable.Index.拠点, 0x200, 2);
            Yousyo = image.AddTable(IndexAddressTable.Index.要所, 0x40, 3);
            Kaidou = image.AddTable(IndexAddressTable.Index.街道, 0x20, 2);
            Senpou = image.AddTable(IndexAddressTable.Index.戦法, 0x94, 2);

            // 武将: 姓 0x04, 名 0x0F, 姓読み 0x1A, 軍団 0xB4, 勢力 0xB8, 身分 0x15A, 特性 0xE0
            GameImage.Write(Busyou[0], GameImage.Record(Reference.BusyouDataSize, 0x04, "織田", 0x0F, "信長", 0x1A, "おだ", 0xB4, Gundan[0], 0xB8, Seiryoku[0], 0x15A, (byte)Reference.MibunName.通常, 0xE0 + 33 / 8, (byte)(1 << (33 % 8))));
            GameImage.Write(Busyou[1], GameImage.Record(Reference.BusyouDataSize, 0x04, "今川", 0x0F, "義元", 0x1A, "いまがわ", 0xB4, Gundan[1], 0xB8, Seiryoku[1], 0x15A, (byte)Reference.MibunName.通常));
            // 所在 0xBC, 所在種別 0xC0 (任務中: the mission's 0x1C points at a block whose 0x3C is the 拠点), 相性 0xD9, 創造 0xDA
            int ninmu = image.Alloc(0x20), ninmuSaki = image.Alloc(0x40);
            GameImage.Write(Busyou[2], GameImage.Record(Reference.BusyouDataSize, 0x04, "柴田", 0x0F, "勝家", 0xBC, ninmu, 0xC0, (int)Reference.SyozaiName.任務中, 0xD9, (byte)3, 0xDA, (byte)1));
            GameImage.Write(ninmu + 0x1C, BitConverter.GetBytes(ninmuSaki));
            GameImage.Write(ninmuSaki + 0x3C, BitConverter.GetBytes(Kyoten[1]));
            // 勢力: 名 0x04, 読み 0x11, 当主 0x28
            GameImage.Write(Seiryoku[0], GameImage.Record(0x10E4, 0x04, "織田家", 0x11, "おだけ", 0x28, Busyou[0]));
            GameImage.Write(Seiryoku[1], GameImage.Record(0x10E4, 0x04, "今川家", 0x11, "いまがわけ", 0x28, Busyou[1]));
            // 軍団: 軍団長 0x20, 勢力 0x28
            GameImage.Write(Gundan[0], GameImage.Record(0x128, 0x20, Busyou[0], 0x28, Seiryoku[0]));
            GameImage.Write(Gundan[1], GameImage.Record(0x128, 0x20, Busyou[1], 0x28, Seiryoku[1]));
            // 国: 地方 0x04, 名 0x39
            GameImage.Write(Kuni[0], GameImage.Record(0x8C, 0x04, Chihou[0], 0x39, "尾張"));
            GameImage.Write(Kuni[1], GameImage.Record(0x8C, 0x04, Chihou[1], 0x39, "駿河"));
            // 地方: 名 0x04, 読み 0x0D
            GameImage.Write(Chihou[0], GameImage.Record(0x38, 0x04, "東海", 0x0D, "とうかい", 0x28, 1560));
            GameImage.Write(Chihou[1], GameImage.Record(0x38, 0x04, "近畿", 0x0D, "きんき"));
            // 軍略: 名 0x06
            GameImage.Write(Gunryaku[0], GameImage.Record(0x40, 0x06, "挟撃"));
            GameImage.Write(Gunryaku[1], GameImage.Record(0x40, 0x06, "奇襲"));
            // 家宝: 名 0x04, 読み 0x11, 所有勢力 0x30
            GameImage.Write(Kahou[0], GameImage.Record(0x48, 0x04, "九十九髪茄子", 0x11, "つくもなす", 0x30, Seiryoku[1]));
            GameImage.Write(Kahou[1], GameImage.Record(0x48, 0x04, "平蜘蛛", 0x11, "ひらぐも"));
            GameImage.Write(Kahou[2], GameImage.Record(0x48, 0x04, "初花", 0x11, "はつはな", 0x30, Seiryoku[0]));
            GameImage.Write(Kahou[3], GameImage.Record(0x48, 0x04, "新田肩衝", 0x11, "にったかたつき", 0x30, Seiryoku[0]));
            // 国人衆: 名 0xA4, 読み 0xAF, 頭領 0x2CC, 所属勢力 0x2D0
            GameImage.Write(Kokujin[0], GameImage.Record(0x340, 0xA4, "雑賀衆", 0xAF, "さいかしゅう", 0x2CC, Busyou[0]));
            GameImage.Write(Kokujin[1], GameImage.Record(0x340, 0xA4, "甲賀衆", 0xAF, "こうかしゅう", 0x2CC, Busyou[0], 0x2D0, Seiryoku[1]));
            GameImage.Write(Kokujin[2], GameImage.Record(0x340, 0xA4, "伊賀衆", 0xAF, "いがしゅう", 0x2CC, Busyou[1], 0x2D0, Seiryoku[1]));
            // 要所: 国 0x24, X座標 0x28; slot 0 has X 0 and is dropped.
            GameImage.Write(Yousyo[1], GameImage.Record(0x40, 0x24, Kuni[1], 0x28, 5));
            GameImage.Write(Yousyo[2], GameImage.Record(0x40, 0x24, Kuni[0], 0x28, 7));
            // 街道: 要所1 0x0C, 要所2 0x10; slot 1 ends at the dropped 要所 slot 0.
            GameImage.Write(Kaidou[0], GameImage.Record(0x20, 0x0C, Yousyo[2], 0x10, Yousyo[1]));
            GameImage.Write(Kaidou[1], GameImage.Record(0x20, 0x0C, Yousyo[2], 0x10, Yousyo[0]));

            // 戦法: 名 0x04, bytes 0x47-0x4B, shorts 0x4C and 0x4E
            GameImage.Write(Senpou[0], GameImage.Record(0x94, 0x04, "車懸り", 0x47, (byte)1, 0x48, (byte)2, 0x49, (byte)3, 0x4A, (byte)4, 0x4B, (byte)5, 0x4C, (short)300, 0x4E, (short)-2));

            GameImage.Load();
        }

        /// <summary>
        /// Runs the static constructor once.
        /// </summary>
        public static void Loaded()
        {
        }
    }
}
