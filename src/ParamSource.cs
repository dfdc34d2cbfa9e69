/*
 * Declares two static ParamItem arrays shared by every use of ParamSource.
 */
using System.Windows;

namespace N14PK {
	public partial class ParamSource {
		public static ParamItem[] DataArrayVer1001;
		public static ParamItem[] DataArrayVer1010;
	}

}
