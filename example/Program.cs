// Plays the launcher's part on the Android stand-in: starts the app, presses its views as standard input says,
// prints the screen after each command and sends the app to the background at the end.
using System.Reflection;
using Android.App;
using Android.Views;
using Android.Widget;
using CCG3;

// Shared preferences are kept under this folder, so runs given the same first argument see each
// other's saved settings and game.
Application.DataFolder = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "CCG3");
// The fields of Resource.Id map view names to ids both ways: a command's second word to an id, and
// a printed view's id back to its name.
var ids = typeof(Resource.Id).GetFields();
var plainColour = new TextView().TextColors.DefaultColor;
// The app and the stubs share one assembly, so this finds the activity marked MainLauncher; First
// throws if there is none.
Application.Context.StartActivity(typeof(Activity).Assembly.GetTypes().First(type => type.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true));
// PrintScreen reads line, so the first heading reads "after launch".
string line = "launch";
PrintScreen();
while ((line = Console.ReadLine()) != null)
{
	// At most three parts keep spaces in typed text: "type et_won 1 2" gives "1 2" as the text.
	var words = line.Split(' ', 3);
	var id = ids.FirstOrDefault(field => words.Length > 1 && field.Name == words[1]);
	// Only the top activity is searched, so views of screens below it are not found.
	var view = id == null ? null : Activity.Stack[^1].FindViewById<View>((int)id.GetValue(null));
	if (words[0] != "tap" && words[0] != "hold" && words[0] != "type")
		Console.WriteLine("Unknown command: " + line);
	else if (view == null)
		Console.WriteLine("No view with that id on this screen: " + line);
	else
	{
		// A "type" aimed at a view that is not an EditText changes nothing but still prints the
		// screen.
		if (words[0] == "tap")
			view.PerformClick();
		else if (words[0] == "hold")
			view.PerformLongClick();
		else if (view is EditText edit)
			edit.Text = words.Length > 2 ? words[2] : "";
		PrintScreen();
	}
}
// At the end of input the top activity is paused and stopped, as when the user leaves the app.
Activity.Stack[^1].MoveTaskToBack(true);

void PrintScreen()
{
	var activity = Activity.Stack[^1];
	Console.WriteLine("== " + activity.GetType().GetCustomAttribute<ActivityAttribute>().Label + " after " + line);
	PrintView(activity.Window.DecorView);
	// The decor view's first child is the inflated layout's root, whose background and rotation
	// describe the board.
	var root = ((ViewGroup)activity.Window.DecorView).GetChildAt(0);
	var statusBar = activity.Window.Attributes.Flags.HasFlag(WindowManagerFlags.Fullscreen) ? "hidden" : "shown";
	Console.WriteLine($"   background {root.BackgroundName ?? "none"}, rotation {root.Rotation}, status bar {statusBar}");
}

void PrintView(View view)
{
	// A hidden view is skipped with all its children.
	if (view.Visibility != ViewStates.Visible)
		return;
	// Views whose id matches no Resource.Id field print nothing themselves, but their children are
	// still walked.
	var name = ids.FirstOrDefault(field => (int)field.GetValue(null) == view.Id)?.Name;
	// CompoundButton comes first because it is also a TextView and would otherwise print its text
	// instead of on or off.
	if (name != null && view is CompoundButton toggle)
		Console.WriteLine($"   {name}: {(toggle.Checked ? "on" : "off")}");
	else if (name != null && view is TextView text)
		Console.WriteLine($"   {name}: {text.Text}" + (text.TextColors.DefaultColor != plainColour ? $" (colour #{text.TextColors.DefaultColor:X8})" : ""));
	else if (name != null)
		Console.WriteLine($"   {name}");
	if (view is ViewGroup group)
		for (int i = 0; i < group.ChildCount; i++)
			PrintView(group.GetChildAt(i));
}
