// Stand-in for the Android API (Android.Graphics): not Android itself, only what CCG3 calls.
namespace Android.Graphics
{
	public struct Color
	{
		readonly int argb;
		public Color(int argb) { this.argb = argb; }
		public int ToArgb() => argb;

		public static Color Black => new Color(unchecked((int)0xFF000000));
		public static Color Green => new Color(unchecked((int)0xFF00FF00));
		public static Color Red => new Color(unchecked((int)0xFFFF0000));
	}
}
