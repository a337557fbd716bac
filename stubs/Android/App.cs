// Stand-in for the Android API (Android.App): not Android itself, only what CCG3 calls, so that it runs on .NET.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Views;

namespace Android.App
{
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ActivityAttribute : Attribute
	{
		public string Label { get; set; }
		public bool MainLauncher { get; set; }
		public Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
	}

	public class Application : Context
	{
		public static Context Context { get; } = new Application();
		// Stand-in only: the folder that keeps the shared preferences, set by the host.
		public static string DataFolder;
	}

	public class Activity : Context
	{
		// Stand-in only: the activity stack, the top last.
		public static readonly List<Activity> Stack = new List<Activity>();

		public Window Window { get; } = new Window();

		protected virtual void OnCreate(Bundle savedInstanceState) { }
		protected virtual void OnStart() { }
		protected virtual void OnRestart() { }
		protected virtual void OnResume() { }
		protected virtual void OnPause() { }
		protected virtual void OnStop() { }
		protected virtual void OnDestroy() { }

		internal static void Launch(Type type)
		{
			var activity = (Activity)Activator.CreateInstance(type);
			Stack.Add(activity);
			activity.OnCreate(null);
			activity.OnStart();
			activity.OnResume();
		}

		/// <summary>
		/// The new activity is created, started and resumed before this call returns; Android
		/// starts it asynchronously, after the caller's code has run on.
		/// </summary>
		public override void StartActivity(Type type)
		{
			OnPause();
			Launch(type);
			OnStop();
		}

		public virtual void Finish()
		{
			Stack.Remove(this);
			OnPause();
			if (Stack.Count > 0)
			{
				var below = Stack[Stack.Count - 1];
				below.OnRestart();
				below.OnStart();
				below.OnResume();
			}
			OnStop();
			OnDestroy();
		}

		public bool MoveTaskToBack(bool nonRoot)
		{
			OnPause();
			OnStop();
			return true;
		}

		/// <summary>
		/// Ignores the feature and always returns true; Android applies it and throws if content
		/// was already set.
		/// </summary>
		public bool RequestWindowFeature(WindowFeatures featureId) => true;

		public void SetContentView(int layoutResID)
		{
			var decor = new ViewGroup();
			decor.AddView(Inflate(System.Xml.Linq.XElement.Load(Resources.File("layout", "Layout", layoutResID))));
			Window.DecorView = decor;
		}

		static View Inflate(System.Xml.Linq.XElement element)
		{
			var type = Type.GetType("Android.Widget." + element.Name.LocalName) ?? Type.GetType("Android.Views." + element.Name.LocalName);
			var view = (View)Activator.CreateInstance(type);
			foreach (var attribute in element.Attributes())
			{
				var value = attribute.Value;
				var name = value.Substring(value.IndexOf('/') + 1);
				// Only id, text and background are read; Android applies every layout attribute.
				if (attribute.Name.LocalName == "id")
					view.Id = Resources.Id("Id", name);
				else if (attribute.Name.LocalName == "text" && view is Android.Widget.TextView text)
					text.Text = value;
				else if (attribute.Name.LocalName == "background")
					view.SetBackgroundResource(Resources.Id("Drawable", name));
			}
			foreach (var child in element.Elements())
				((ViewGroup)view).AddView(Inflate(child));
			return view;
		}

		public T FindViewById<T>(int id) where T : View => (T)Window.DecorView?.Find(id);
	}
}
