// Stand-in for the Android API (Android.Widget): not Android itself, only what CCG3 calls.
using System;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	public enum ToastLength { Short = 0, Long = 1 }

	public class Toast
	{
		string text;
		public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast { text = text };
		/// <summary>
		/// Prints the text to standard output instead of showing it on screen.
		/// </summary>
		public void Show() => Console.WriteLine("Toast: " + text);
	}

	public class LinearLayout : ViewGroup { }
	public class RelativeLayout : ViewGroup { }

	public class TextView : View
	{
		public string Text { get; set; } = "";
		public float TextSize { get; set; } = 14;
		public ColorStateList TextColors { get; private set; } = ColorStateList.ValueOf(Color.Black);

		/// <summary>
		/// The unit is ignored, so TextSize gives the number as passed; Android converts it to
		/// pixels.
		/// </summary>
		public void SetTextSize(ComplexUnitType unit, float size) => TextSize = size;
		public void SetTextColor(Color color) => TextColors = ColorStateList.ValueOf(color);
		public void SetTextColor(ColorStateList colors) => TextColors = colors;
	}

	public class EditText : TextView { }
	public class Button : TextView { }

	public class CompoundButton : Button
	{
		bool isChecked;
		public event EventHandler<CheckedChangeEventArgs> CheckedChange;

		public bool Checked
		{
			get => isChecked;
			set
			{
				if (isChecked == value)
					return;
				isChecked = value;
				CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
			}
		}

		public override bool PerformClick()
		{
			Checked = !Checked;
			return base.PerformClick();
		}

		public class CheckedChangeEventArgs : EventArgs
		{
			public CheckedChangeEventArgs(bool isChecked) { IsChecked = isChecked; }
			public bool IsChecked { get; }
		}
	}

	public class ToggleButton : CompoundButton { }
}
