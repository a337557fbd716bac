// Stand-in for the Android API (Android.Content, .Content.PM, .Content.Res): not Android itself, only what CCG3 calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using Android.Graphics;

namespace Android.Content
{
	public enum FileCreationMode { Private = 0 }

	public class Context
	{
		public Android.Content.Res.Resources Resources { get; } = new Android.Content.Res.Resources();

		public virtual void StartActivity(Type type) => Activity.Launch(type);

		/// <summary>
		/// Ignores the mode and builds a new object on each call; Android returns one shared
		/// instance per name.
		/// </summary>
		public ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode) =>
			new SharedPreferences(Path.Combine(Application.DataFolder, name + ".prefs"));
	}

	public interface ISharedPreferences
	{
		int GetInt(string key, int defValue);
		bool GetBoolean(string key, bool defValue);
		ISharedPreferencesEditor Edit();
	}

	public interface ISharedPreferencesEditor
	{
		ISharedPreferencesEditor PutInt(string key, int value);
		ISharedPreferencesEditor PutBoolean(string key, bool value);
		bool Commit();
	}

	// Keeps the values as key=value lines in one file a name.
	class SharedPreferences : ISharedPreferences, ISharedPreferencesEditor
	{
		readonly string path;
		readonly Dictionary<string, string> changes = new Dictionary<string, string>();

		public SharedPreferences(string path) { this.path = path; }

		Dictionary<string, string> Read() => File.Exists(path)
			? File.ReadAllLines(path).Select(line => line.Split('=', 2)).ToDictionary(pair => pair[0], pair => pair[1])
			: new Dictionary<string, string>();

		public int GetInt(string key, int defValue) => Read().TryGetValue(key, out var value) ? int.Parse(value) : defValue;
		public bool GetBoolean(string key, bool defValue) => Read().TryGetValue(key, out var value) ? bool.Parse(value) : defValue;
		public ISharedPreferencesEditor Edit() => new SharedPreferences(path);

		public ISharedPreferencesEditor PutInt(string key, int value) { changes[key] = value.ToString(); return this; }
		public ISharedPreferencesEditor PutBoolean(string key, bool value) { changes[key] = value.ToString(); return this; }

		/// <summary>
		/// Always returns true, and a failed write throws; Android's commit returns false when the
		/// write fails.
		/// </summary>
		public bool Commit()
		{
			var values = Read();
			foreach (var change in changes)
				values[change.Key] = change.Value;
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			File.WriteAllLines(path, values.Select(pair => pair.Key + "=" + pair.Value));
			return true;
		}
	}
}

namespace Android.Content.PM
{
	public enum ScreenOrientation { Unspecified = -1, Landscape = 0, Portrait = 1 }
}

namespace Android.Content.Res
{
	public class ColorStateList
	{
		public int DefaultColor { get; private set; }
		public static ColorStateList ValueOf(Color color) => new ColorStateList { DefaultColor = color.ToArgb() };
	}

	public enum Orientation { Undefined = 0, Portrait = 1, Landscape = 2 }

	// The screen is in landscape, as the activity's ScreenOrientation asks.
	public class Configuration
	{
		/// <summary>
		/// Always landscape, unlike Android, which reports the screen's current orientation.
		/// </summary>
		public Orientation Orientation => Orientation.Landscape;
	}

	public class Resources
	{
		public Configuration Configuration { get; } = new Configuration();

		public class NotFoundException : Exception
		{
			public NotFoundException(string message) : base(message) { }
		}

		// Stand-in only: the app's Resource class maps names to ids, and each name to a file under Resources/.
		static Type Kind(string kind) => typeof(Resources).Assembly.GetTypes().First(type => type.Name == "Resource").GetNestedType(kind);

		internal static int Id(string kind, string name) => (int)Kind(kind).GetField(name).GetValue(null);

		internal static string File(string folder, string kind, int id)
		{
			var name = Kind(kind).GetFields().FirstOrDefault(field => (int)field.GetValue(null) == id)?.Name;
			var files = name == null ? new string[0] : Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Resources", folder), name + ".*");
			return files.Length > 0 ? files[0] : throw new NotFoundException("Resource ID #0x" + id.ToString("x"));
		}
	}
}
