/*
 * A plain property holder nested in ParamSource: four settable integers and one help string, with
 * no logic or validation.
 */
using Tool;
namespace N14PK
{
    public partial class ParamSource
    {
        public class ParamItem
        {
            public int ID{ get; set; }
            public int PtrName{ get; set; }
            public int PtrValue{ get; set; }
            public string HelpText{ get; set; }
            public int DefaultValue{ get; set; }
        }
    }
}
