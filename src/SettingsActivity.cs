/*
 * Edits the game settings stored in the "CCGTOOL" shared preferences, using the same keys and
 * defaults as MainActivity. OnCreate binds the views and wires the buttons, then load reads the
 * stored values into static fields and RefreshUI shows them. reset restores the defaults on screen
 * only. save validates the input, writes it, and leaves the screen on success.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Android.Runtime;
using Android.Views;
using Android.Graphics;
namespace CCG3
{
	[Activity (Label = "CCG TOOL Settings")]			
	public class SettingsActivity : Activity
	{
		static int starting_token = 0, won = 15;
		static bool twoplayers = true, winlimit = true, savegame = true;
		Button bt_set_reset;
		Button bt_set_cancel;
		Button bt_set_save;
		EditText et_won;
		EditText et_startingtoken;
		ToggleButton tb_singlewin;
		ToggleButton tb_twoplayers;
		ToggleButton tb_savegame;

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			SetContentView (Resource.Layout.Settings);
			Window.SetFlags(WindowManagerFlags.Fullscreen, WindowManagerFlags.Fullscreen);
			bt_set_reset    = FindViewById<Button>(Resource.Id.bt_set_reset);
			bt_set_cancel   = FindViewById<Button>(Resource.Id.bt_set_cancel);
			bt_set_save     = FindViewById<Button>(Resource.Id.bt_set_save);
			et_won          = FindViewById<EditText>(Resource.Id.et_won);
			et_startingtoken= FindViewById<EditText>(Resource.Id.et_startingtoken);
			tb_singlewin    = FindViewById<ToggleButton>(Resource.Id.tb_singlewin);
			tb_twoplayers   = FindViewById<ToggleButton>(Resource.Id.tb_twoplayers);
			tb_savegame     = FindViewById<ToggleButton>(Resource.Id.tb_savegame);
				
			bt_set_reset.Click += delegate {
				reset();
			};
			bt_set_cancel.Click += delegate {
				leave();
			};
			bt_set_save.Click += delegate {
				save();
			};
			// load already calls RefreshUI after reading; this second call covers the early
			// return.
			load ();
			RefreshUI();
		}

		//Update UI relevant to saved settings
		void RefreshUI()
		{
			tb_singlewin.Checked = winlimit;
			tb_twoplayers.Checked = twoplayers;
			tb_savegame.Checked = savegame;
			et_won.Text = string.Format ("{0}", won);
			et_startingtoken.Text = string.Format ("{0}", starting_token);
		}
		//load from global
		void load ()
		{
			ISharedPreferences save = Application.Context.GetSharedPreferences("CCGTOOL", FileCreationMode.Private);
			if (save == null)
			{
				//UNABLE TO LOAD FILE, STARTING ANEW
				return;
			}
			won          = save.GetInt     ("won_at", 15); 
			starting_token = save.GetInt     ("starting_token", 0);
			winlimit     = save.GetBoolean ("winlimit", true);
			twoplayers   = save.GetBoolean ("twoplayers", true);
			savegame     = save.GetBoolean ("savegame", true);
			RefreshUI ();
			return;
		}
		//Save settings to global
		void save ()
		{
			winlimit   = tb_singlewin.Checked;
			twoplayers = tb_twoplayers.Checked;
			savegame   = tb_savegame.Checked;
			// Unparsable text becomes an out-of-range value so validation rejects it: "abc" in won
			// becomes 0, which fails the 1..99 check.
			if (!int.TryParse(et_won.Text, out won))
				won = 0;
			if (!int.TryParse(et_startingtoken.Text, out starting_token))
				starting_token = -1;
			//VALIDATE INPUT
			if (won < 1 || won > 99) {
				// On failure the bad field is restored to its default, the toggles read above stay
				// in the fields, and nothing is written; won is checked before starting_token.
				won = 15;
				RefreshUI();
				alert("Invalid value at \'Won\'");
				return;
			}
			if (starting_token < 0 || starting_token > 99) {
				starting_token = 0;
				RefreshUI();
				alert("Invalid value at \'Starting Token\'");
				return;
			}
			//SAVE GLOBAL
			ISharedPreferences save = Application.Context.GetSharedPreferences("CCGTOOL", FileCreationMode.Private);
			ISharedPreferencesEditor editor = save.Edit();
			editor.PutInt     ("won_at", won); 
			editor.PutInt     ("starting_token", starting_token);
			editor.PutBoolean ("winlimit", winlimit);
			editor.PutBoolean ("twoplayers", twoplayers);
			editor.PutBoolean ("savegame", savegame); 
			editor.Commit();

			alert ("Saved!");
			leave ();
		}
		//Return
		void leave ()
		{
			SetContentView (Resource.Layout.Main);
			// Finish returns to the main screen, whose OnResume rereads the values committed here.
			Finish ();
		}
		//Reset
		void reset ()
		{
			// Changes only the fields and the on-screen controls; nothing is stored until save
			// runs.
			won = 15;
			starting_token = 0;
			winlimit = true;
			twoplayers = true;
			savegame = true;
			RefreshUI ();
			alert ("Defaults loaded.");
		}
		//create toasts
		void alert (string msg)
		{
			Toast.MakeText (this, msg, ToastLength.Short).Show ();
			return;
		}
	}
}
