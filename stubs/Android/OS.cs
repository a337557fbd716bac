// Stand-in for the Android API (Android.OS, .Runtime, .Util, and the namespaces CCG3 names but does not use).
namespace Android.OS
{
	public class Bundle { }
}

namespace Android.Runtime
{
	public static class ResourceIdManager
	{
		public static void UpdateIdValues() { }
	}
}

namespace Android.Util
{
	public enum ComplexUnitType { Px = 0, Dip = 1, Sp = 2 }
}

namespace Android.Animation { }
namespace Android.Provider { }
namespace Android.Text { }
