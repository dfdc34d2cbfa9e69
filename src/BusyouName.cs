/*
 * Holds one warlord's name block, a 248-byte copy read from the game process at a given address,
 * and decodes its fixed-width text fields. The constructor reads the block and works out the
 * personal and common names once, while the Sei, Mei and reading getters decode Buf each time they
 * are read. GetTitle, ToString and BufToString produce tab-separated rows for export.
 */
using System.Collections.Generic;

namespace N14PK
{
    public class BusyouName
    {
        public byte[] Buf { get; set; }

        public int ID { get; private set; }     // 武将ID
        public int Address { get; private set; }     // 武将のADデータの先頭アドレス

        public string Sei
        {
            // Each field is a fixed slot of Buf given as offset and length, e.g. Sei is the 11
            // bytes from offset 4, so these getters need Buf to hold at least 96 bytes.
            get { return Tool.Text.BytesToString(Buf, 4, 11); }
        }
        public string Mei
        {
            get { return Tool.Text.BytesToString(Buf, 15, 11); }
        }

        public string SeiYomi
        {
            get { return Tool.Text.BytesToString(Buf, 26, 19); }
        }
        public string MeiYomi
        {
            get { return Tool.Text.BytesToString(Buf, 45, 19); }
        }

        public string Mei2
        {
            get { return Tool.Text.BytesToString(Buf, 64, 11); }
        }
        public string Mei2Yomi
        {
            get { return Tool.Text.BytesToString(Buf, 75, 21); }
        }

        public string SeiMei
        {
            get { return Sei + Mei; }
        }

        public string SeiMeiYomi
        {
            get { return SeiYomi + " " + MeiYomi; }
        }

        public string SeiMei2
        {
            // Mei2 replaces Mei only when it is non-empty, so a name without a second given name
            // falls back to Sei + Mei.
            get { return Sei + (string.IsNullOrEmpty(Mei2) ? Mei : Mei2); }
        }

        public string SeiMei2Yomi
        {
            get { return SeiYomi + " " + (string.IsNullOrEmpty(Mei2Yomi) ? MeiYomi : Mei2Yomi); }
        }

        public string Honmyou { get; private set; }
        public string HonmyouYomi { get; private set; }
        public string Tsuusyou { get; private set; }
        public string TsuusyouYomi { get; private set; }

        public string SeiAndHonmyou { get; private set; }

        public BusyouName(int address, int id)
        {
            ID = id;
            Address = address;

            // Buf has to be filled before the lines below, which read Mei, Mei2 and their readings
            // through it.
            Buf = Tool.Debug.ReadProcessMemory(Process.Handle, Address, 248);

            // Computed once here, so replacing Buf later changes the decoding getters but not
            // these values; when Mei2 is present Mei becomes the common name, otherwise the common
            // name is empty.
            Honmyou = string.IsNullOrEmpty(Mei2) ? Mei : Mei2;
            HonmyouYomi = string.IsNullOrEmpty(Mei2Yomi) ? MeiYomi : Mei2Yomi;

            Tsuusyou = string.IsNullOrEmpty(Mei2) ? string.Empty : Mei;
            TsuusyouYomi = string.IsNullOrEmpty(Mei2Yomi) ? string.Empty : MeiYomi;

            SeiAndHonmyou = Sei + Honmyou;
        }

        public static string GetTitle()
        {
            string text = string.Empty;
            char c = '\t';

            text += "ID" + c;
            text += "アドレス" + c;
            text += "姓名" + c;
            text += "姓名読み" + c;
            text += "名2" + c;
            text += "名2読み" + c;
            text += "本名" + c;
            text += "通称" + c;

            // Drops the trailing tab, leaving eight header columns that line up with ToString.
            text = text.Remove(text.Length - 1);

            return text;
        }

        public override string ToString()
        {
            string text = string.Empty;
            char c = '\t';

            text += ID.ToString() + c;
            text += string.Format("{0:X8}", Address) + c;
            text += SeiMei + c;
            text += SeiMeiYomi + c;
            text += Mei2 + c;
            text += Mei2Yomi + c;
            text += Honmyou + c;
            text += Tsuusyou + c;

            text = text.Remove(text.Length - 1);

            return text;
        }

        public string BufToString()
        {
            string text = string.Empty;
            char c = '\t';

            text += ID.ToString() + c;
            text += string.Format("{0:X8}", Address) + c;

            // Every byte becomes two hex digits, so a 248-byte buffer yields 250 columns including
            // ID and address.
            foreach (byte b in Buf)
            {
                text += string.Format("{0:X2}", b) + c;
            }

            text = text.Remove(text.Length - 1);

            return text;
        }
    }
}
