// Launches the app on the Android stand-in, as example/ does, and presses its views.
// MainActivity's fields are static, so the tests stay in this one class and run one by one.
using Android.App;
using Android.Views;
using Android.Widget;
using CCG3;
using Xunit;
using Id = CCG3.Resource.Id;

public class AppTests : IDisposable
{
	readonly StringWriter console = new StringWriter();

	public AppTests()
	{
		// Each test gets an empty folder, so settings and games stored by one test never reach
		// another and defaults apply at first launch.
		Application.DataFolder = Directory.CreateTempSubdirectory().FullName;
		// The stub's toasts go to standard output, so capturing it lets tests assert on messages
		// such as "Saved!".
		Console.SetOut(console);
		Launch();
	}

	public void Dispose() => Directory.Delete(Application.DataFolder, true);

	static void Launch()
	{
		// Clearing drops any activities left from an earlier launch without calling their
		// callbacks, so the app starts as the only activity.
		Activity.Stack.Clear();
		Application.Context.StartActivity(typeof(MainActivity));
	}

	static T Find<T>(int id) where T : View => Activity.Stack[^1].FindViewById<T>(id);
	static string Text(int id) => Find<TextView>(id).Text;
	static int Colour(int id) => Find<TextView>(id).TextColors.DefaultColor;
	static void Type(int id, string text) => Find<EditText>(id).Text = text;
	/// <summary>
	/// A long press on the reset button is what opens the settings screen.
	/// </summary>
	static void OpenSettings() => Find<View>(Id.bt_reset).PerformLongClick();

	static void Tap(int id, int times = 1)
	{
		for (int i = 0; i < times; i++)
			Find<View>(id).PerformClick();
	}

	[Fact]
	public void ScoreStaysInRangeWithTheGainFromTheHigherScoreAndTheCapForBothPlayers()
	{
		Tap(Id.bt_score_sub);
		Assert.Equal("0", Text(Id.tw_score));
		// The digit at index s is the gain expected at score s, for instance '3' at score 5; the
		// loop checks scores 1 to 12.
		var gains = "2233334444455";
		for (int score = 1; score < gains.Length; score++)
		{
			Tap(Id.bt_score_add);
			Assert.Equal($"{score}", Text(Id.tw_score));
			Assert.Equal($"{gains[score]}", Text(Id.tw_token_add));
		}
		// Five more taps would reach 17, but the score stops at the default win value of 15.
		Tap(Id.bt_score_add, 5);
		Assert.Equal("15", Text(Id.tw_score));
		Tap(Id.bt_switch);
		Tap(Id.bt_score_add);
		// Player two has score 1 here, yet the gain is 5, the one for the higher score 15.
		Assert.Equal("5", Text(Id.tw_token_add));
		OpenSettings();
		Type(Id.et_won, "10");
		Tap(Id.bt_set_save);
		// tw_p2_score now shows player one, whose 15 is lowered to the new win value 10.
		Assert.Equal("10", Text(Id.tw_p2_score));
		Tap(Id.bt_switch2);
	}

	[Fact]
	public void ReachingTheWinValueShowsTheWinScreenUntilTheBackgroundIsTapped()
	{
		var root = Find<RelativeLayout>(Id.relativeLayout1);
		// Fourteen taps stop one short of the default win value, so the board stays visible.
		Tap(Id.bt_score_add, 14);
		Assert.Equal(ViewStates.Visible, Find<View>(Id.linearLayout1).Visibility);
		Tap(Id.bt_score_add);
		Assert.Equal("lunawin_big", root.BackgroundName);
		Assert.Equal(ViewStates.Invisible, Find<View>(Id.linearLayout1).Visibility);
		Tap(Id.relativeLayout1);
		Assert.Equal("harmony", root.BackgroundName);
		Assert.Equal(ViewStates.Visible, Find<View>(Id.linearLayout1).Visibility);
		Activity.Stack[^1].MoveTaskToBack(true);
		// After a background and relaunch the score is kept but the win background is not
		// restored.
		Launch();
		Assert.Equal("15", Text(Id.tw_score));
		Assert.Equal("harmony", Find<View>(Id.relativeLayout1).BackgroundName);
	}

	[Fact]
	public void TokenButtonsSetOrArmOneSignAndTheCountStaysInRange()
	{
		// bt_t0 is never armed in this test, so its colour serves as the plain one.
		var plain = Colour(Id.bt_t0);
		Tap(Id.bt_t5);
		Assert.Equal("5", Text(Id.tw_token));
		Tap(Id.bt_tadd);
		Assert.Equal(Android.Graphics.Color.Green.ToArgb(), Colour(Id.bt_t1));
		Tap(Id.bt_t6);
		// The armed plus adds 6 to 5 and then disarms, so bt_t1 goes back to plain.
		Assert.Equal("11", Text(Id.tw_token));
		Assert.Equal(plain, Colour(Id.bt_t1));
		Tap(Id.bt_tsub);
		Assert.Equal(Android.Graphics.Color.Red.ToArgb(), Colour(Id.bt_t6));
		// A second tap on minus disarms it.
		Tap(Id.bt_tsub);
		Assert.Equal(plain, Colour(Id.bt_t6));
		Tap(Id.bt_t3);
		Assert.Equal("3", Text(Id.tw_token));
		Tap(Id.bt_tsub);
		Tap(Id.bt_t6);
		// Three minus six stops at zero rather than going negative.
		Assert.Equal("0", Text(Id.tw_token));
		Tap(Id.tw_token);
		Tap(Id.tw_token_add);
		// One tap on the count text and one on the gain text take the count from 0 to 4, at size
		// 110.
		Assert.Equal("4", Text(Id.tw_token));
		Assert.Equal(110, Find<TextView>(Id.tw_token).TextSize);
		Tap(Id.tw_token, 500);
		// The count stops at 999, and its size drops to 80.
		Assert.Equal("999", Text(Id.tw_token));
		Assert.Equal(80, Find<TextView>(Id.tw_token).TextSize);
	}

	[Fact]
	public void ResetClearsBothPlayers()
	{
		Tap(Id.bt_switch);
		Tap(Id.bt_score_add, 3);
		Tap(Id.bt_t4);
		Tap(Id.bt_switch2);
		Tap(Id.bt_score_add);
		Tap(Id.bt_reset);
		// Both players are cleared, and the gain returns to 2, the value for score 0.
		Assert.Equal(new[] { "0", "2", "0", "0", "0" },
			new[] { Id.tw_score, Id.tw_token_add, Id.tw_token, Id.tw_p2_score, Id.tw_p2_token }.Select(Text));
	}

	[Fact]
	public void SwitchTurnsTheBoardToTheOtherPlayer()
	{
		Tap(Id.bt_score_add, 2);
		Tap(Id.bt_t5);
		Tap(Id.bt_tadd);
		Tap(Id.bt_switch);
		// The board turns half a circle to face the other player, whose values now fill the main
		// fields while player one's move to the p2 fields.
		Assert.Equal(180, Find<View>(Id.relativeLayout1).Rotation);
		Assert.Equal(new[] { "0", "0", "2", "5" }, new[] { Id.tw_score, Id.tw_token, Id.tw_p2_score, Id.tw_p2_token }.Select(Text));
		// Switching also disarms the plus button.
		Assert.Equal(Colour(Id.bt_t0), Colour(Id.bt_tadd));
		Tap(Id.bt_switch2);
		Assert.Equal(0, Find<View>(Id.relativeLayout1).Rotation);
		Assert.Equal("2", Text(Id.tw_score));
	}

	[Fact]
	public void StatusBarToggleShowsAndHidesTheStatusBar()
	{
		var window = Activity.Stack[^1].Window;
		// The app starts in fullscreen, and each tap on cb_bar flips it.
		Assert.True(window.Attributes.Flags.HasFlag(WindowManagerFlags.Fullscreen));
		Tap(Id.cb_bar);
		Assert.False(window.Attributes.Flags.HasFlag(WindowManagerFlags.Fullscreen));
		Tap(Id.cb_bar);
		Assert.True(window.Attributes.Flags.HasFlag(WindowManagerFlags.Fullscreen));
	}

	[Fact]
	public void SettingsOpenWithTheStoredValuesAndSaveValidOnes()
	{
		OpenSettings();
		Assert.IsType<SettingsActivity>(Activity.Stack[^1]);
		// With nothing stored, the fields show 15 and 0 and all three toggles are on.
		Assert.Equal(new[] { "15", "0" }, new[] { Id.et_won, Id.et_startingtoken }.Select(Text));
		Assert.All(new[] { Id.tb_singlewin, Id.tb_twoplayers, Id.tb_savegame }, id => Assert.True(Find<ToggleButton>(id).Checked));
		Type(Id.et_won, "3");
		Type(Id.et_startingtoken, "7");
		Tap(Id.bt_set_save);
		Assert.Contains("Saved!", console.ToString());
		// A valid save closes settings and leaves MainActivity alone on the stack.
		Assert.IsType<MainActivity>(Assert.Single(Activity.Stack));
		Tap(Id.bt_score_add, 3);
		// The stored win value 3 is used at once: three taps win.
		Assert.Equal("lunawin_big", Find<View>(Id.relativeLayout1).BackgroundName);
		OpenSettings();
		Assert.Equal(new[] { "3", "7" }, new[] { Id.et_won, Id.et_startingtoken }.Select(Text));
	}

	[Fact]
	public void InvalidSettingsStayOnTheScreenAndStoreNothing()
	{
		OpenSettings();
		// An empty win value, a win value of 100 and a starting token of 100 are each refused with
		// a message naming the field.
		foreach (var (won, token, message) in new[] { ("", "4", "Won"), ("100", "4", "Won"), ("20", "100", "Starting Token") })
		{
			Type(Id.et_won, won);
			Type(Id.et_startingtoken, token);
			Tap(Id.bt_set_save);
			Assert.Contains($"Invalid value at '{message}'", console.ToString());
			Assert.IsType<SettingsActivity>(Activity.Stack[^1]);
		}
		// Cancel after the refused saves; reopening shows the defaults, so none of them was
		// stored.
		Tap(Id.bt_set_cancel);
		OpenSettings();
		Assert.Equal(new[] { "15", "0" }, new[] { Id.et_won, Id.et_startingtoken }.Select(Text));
	}

	[Fact]
	public void CancelAndDefaultsStoreNothing()
	{
		OpenSettings();
		Type(Id.et_won, "30");
		Tap(Id.tb_savegame);
		Tap(Id.bt_set_save);
		OpenSettings();
		// The defaults button resets the fields but not storage, as the cancel and reopen below
		// show with 30 and save game off.
		Tap(Id.bt_set_reset);
		Assert.Equal(new[] { "15", "0" }, new[] { Id.et_won, Id.et_startingtoken }.Select(Text));
		Assert.True(Find<ToggleButton>(Id.tb_savegame).Checked);
		Type(Id.et_won, "40");
		Tap(Id.bt_set_cancel);
		Assert.IsType<MainActivity>(Assert.Single(Activity.Stack));
		OpenSettings();
		Assert.Equal("30", Text(Id.et_won));
		Assert.False(Find<ToggleButton>(Id.tb_savegame).Checked);
	}

	[Fact]
	public void TheGameIsKeptBetweenRunsUnlessSaveGameIsOff()
	{
		Tap(Id.bt_score_add, 2);
		Tap(Id.bt_t5);
		Tap(Id.bt_switch);
		Tap(Id.bt_score_add);
		Tap(Id.bt_switch2);
		Activity.Stack[^1].MoveTaskToBack(true);
		// Moving to the background saves the game, and that message is the last thing printed.
		Assert.EndsWith("Game saved!" + Environment.NewLine, console.ToString());
		Launch();
		Assert.Contains("Game loaded!", console.ToString());
		Assert.Equal(new[] { "2", "5", "1" }, new[] { Id.tw_score, Id.tw_token, Id.tw_p2_score }.Select(Text));
		OpenSettings();
		Tap(Id.tb_savegame);
		Tap(Id.bt_set_save);
		// Saving with save game off clears both scores at once.
		Assert.Equal(new[] { "0", "0" }, new[] { Id.tw_score, Id.tw_p2_score }.Select(Text));
	}

	[Fact]
	public void SettingsTakeEffectOnTheMainScreen()
	{
		Tap(Id.bt_switch);
		Tap(Id.bt_score_add, 7);
		Tap(Id.bt_switch2);
		OpenSettings();
		Tap(Id.tb_twoplayers);
		Tap(Id.tb_singlewin);
		Type(Id.et_startingtoken, "4");
		Tap(Id.bt_set_save);
		// With both toggles off, the gain is 2, from player one's score of 0, though player two
		// has 7.
		Assert.Equal("2", Text(Id.tw_token_add));
		Tap(Id.bt_score_add, 100);
		// A hundred taps stop at 99 rather than at the win value.
		Assert.Equal("99", Text(Id.tw_score));
		Tap(Id.bt_reset);
		// Reset sets both counts to the new starting token.
		Assert.Equal(new[] { "4", "4" }, new[] { Id.tw_token, Id.tw_p2_token }.Select(Text));
		Launch();
		// After a relaunch linearLayout2 and the switch button are gone.
		Assert.Equal(ViewStates.Gone, Find<View>(Id.linearLayout2).Visibility);
		Assert.Equal(ViewStates.Gone, Find<View>(Id.bt_switch).Visibility);
	}
}
