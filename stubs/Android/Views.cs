// Stand-in for the Android API (Android.Views): not Android itself, only what CCG3 calls, plus the pressing of views.
using System;
using System.Collections.Generic;
using Android.Content.Res;

namespace Android.Views
{
	public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }
	public enum WindowFeatures { NoTitle = 1 }
	[Flags] public enum WindowManagerFlags { KeepScreenOn = 128, Fullscreen = 1024 }

	public class View
	{
		public int Id { get; set; }
		public ViewStates Visibility { get; set; }
		public float Rotation { get; set; }
		public bool Clickable { get; set; }
		// Stand-in only: the name of the drawable behind the view.
		public string BackgroundName { get; private set; }

		public event EventHandler Click;
		public event EventHandler<LongClickEventArgs> LongClick;

		public void SetBackgroundResource(int resid) =>
			BackgroundName = System.IO.Path.GetFileNameWithoutExtension(Resources.File("drawable", "Drawable", resid));

		public virtual bool PerformClick()
		{
			Click?.Invoke(this, EventArgs.Empty);
			return Click != null;
		}

		public bool PerformLongClick()
		{
			var e = new LongClickEventArgs(true);
			LongClick?.Invoke(this, e);
			return LongClick != null && e.Handled;
		}

		internal virtual View Find(int id) => Id == id ? this : null;

		public class LongClickEventArgs : EventArgs
		{
			public LongClickEventArgs(bool handled) { Handled = handled; }
			public bool Handled { get; set; }
		}
	}

	public class ViewGroup : View
	{
		readonly List<View> children = new List<View>();
		public int ChildCount => children.Count;
		public View GetChildAt(int index) => children[index];
		public void AddView(View child) => children.Add(child);

		internal override View Find(int id)
		{
			if (Id == id)
				return this;
			foreach (var child in children)
				if (child.Find(id) is View found)
					return found;
			return null;
		}
	}

	public class WindowManagerLayoutParams
	{
		public WindowManagerFlags Flags { get; set; }
	}

	public class Window
	{
		public WindowManagerLayoutParams Attributes { get; } = new WindowManagerLayoutParams();
		/// <summary>
		/// Null until SetContentView; Android's window creates its decor view on first request.
		/// </summary>
		public View DecorView { get; internal set; }

		public void SetFlags(WindowManagerFlags flags, WindowManagerFlags mask) => Attributes.Flags = Attributes.Flags & ~mask | flags & mask;
		public void ClearFlags(WindowManagerFlags flags) => Attributes.Flags &= ~flags;
	}
}
