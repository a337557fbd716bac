/*
 * Tracks score and token counts for two players on one landscape screen: the active player's
 * values fill the large views and the other player's values fill the upper readout. The button
 * handlers set up in OnCreate call scorer, subtoken and signer. Each of these changes the Players
 * entry at index player and then calls display to redraw. Every method shares the static fields
 * player, player2, sign and token_add and the loaded settings, and SwitchPlayer swaps the two
 * indexes. Game values and settings live in the "CCGTOOL" shared preferences: they are saved on
 * pause and stop and read back on resume.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Animation;
using Android.Content.Res;
using Android.Graphics;
using Android.Provider;
using Android.Text;
using Android.Util;
namespace CCG3
{
	[Activity (Label = "MLP CCG TOOL", MainLauncher = true, ScreenOrientation = ScreenOrientation.Landscape)]

	public class MainActivity : Activity
	{

		//******** FILE DATA ********//
		//variables
		static int player = 0, player2 = 1, won = 15, starting_token = 0;
		/// <summary>
		/// winlimit caps both scores at won, twoplayers decides whether the opponent's score counts
		/// toward token_add, and savegame decides whether OnResume restores or resets the game.
		/// </summary>
		static bool winlimit = true, twoplayers = true, savegame = true;
		/// <summary>
		/// Bonus shown in tw_token_add and added when a token view is tapped; scorer recomputes it
		/// from the highest score, and reset sets it back to 2.
		/// </summary>
		static int token_add = 2;
		/// <summary>
		/// Mode for the number buttons: '-' subtracts, '+' adds and '=' sets the token count
		/// outright; subtoken returns it to '=' after every use.
		/// </summary>
		static char sign = '=';
		/// <summary>
		/// Players is an array of structs, so writes such as Players[0].token = x change the stored
		/// element in place.
		/// </summary>
		static Player[] Players;
		//functional objects
		LinearLayout LinearOne;
		RelativeLayout MainBackground;
		TextView tw_score;
		TextView tw_p2_score;
		TextView tw_token_add;
		TextView tw_token;
		TextView tw_p2_token;

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate (bundle);
			// RequestWindowFeature has to run before SetContentView; Android throws if a feature
			// is requested after content has been added.
			RequestWindowFeature(WindowFeatures.NoTitle); //SETTING TO FULL SCREEN
			Window.SetFlags(WindowManagerFlags.Fullscreen, WindowManagerFlags.Fullscreen); //SETTING TO FULL SCREEN
			// Keeps the display awake while this activity is visible.
			Window.SetFlags (WindowManagerFlags.KeepScreenOn, WindowManagerFlags.KeepScreenOn);
			SetContentView (Resource.Layout.Main);
			// Everything below, including the Players array and the view fields, is set up only
			// when the screen is in landscape, whatever rotation the display reports for it.
			if (this.Resources.Configuration.Orientation == Android.Content.Res.Orientation.Landscape) {
				//INIT
				Button bt_sub = FindViewById<Button> (Resource.Id.bt_score_sub);
				Button bt_add = FindViewById<Button> (Resource.Id.bt_score_add);
				Button bt_reset = FindViewById<Button> (Resource.Id.bt_reset);
				Button bt_t1 = FindViewById<Button> (Resource.Id.bt_t1);
				Button bt_t2 = FindViewById<Button> (Resource.Id.bt_t2);
				Button bt_t3 = FindViewById<Button> (Resource.Id.bt_t3);
				Button bt_t4 = FindViewById<Button> (Resource.Id.bt_t4);
				Button bt_t5 = FindViewById<Button> (Resource.Id.bt_t5);
				Button bt_t6 = FindViewById<Button> (Resource.Id.bt_t6);
				Button bt_tsub = FindViewById<Button> (Resource.Id.bt_tsub);
				Button bt_tadd = FindViewById<Button> (Resource.Id.bt_tadd);
				Button bt_t0 = FindViewById<Button> (Resource.Id.bt_t0);
				Button bt_switch = FindViewById<Button> (Resource.Id.bt_switch);
				Button bt_switch2 = FindViewById<Button> (Resource.Id.bt_switch2);
				ToggleButton cb_bar = FindViewById<ToggleButton> (Resource.Id.cb_bar);
				tw_score = FindViewById<TextView> (Resource.Id.tw_score);
				tw_p2_score = FindViewById<TextView> (Resource.Id.tw_p2_score);
				tw_token_add = FindViewById<TextView> (Resource.Id.tw_token_add);
				tw_token = FindViewById<TextView> (Resource.Id.tw_token);
				tw_p2_token = FindViewById<TextView> (Resource.Id.tw_p2_token);
				LinearOne = FindViewById<LinearLayout> (Resource.Id.linearLayout1);
				MainBackground = FindViewById<RelativeLayout> (Resource.Id.relativeLayout1);
				//BUTTON EVENTS
				bt_add.Click += delegate {
					scorer (1);
				};

				bt_sub.Click += delegate {
					scorer (-1);
				};

				bt_reset.Click += delegate {
					reset ();
				};
				bt_t0.Click += delegate {
					subtoken (0);
				};
				bt_t1.Click += delegate {
					subtoken (1);
				};
				bt_t2.Click += delegate {
					subtoken (2);
				};
				bt_t3.Click += delegate {
					subtoken (3);
				};
				bt_t4.Click += delegate {
					subtoken (4);
				};
				bt_t5.Click += delegate {
					subtoken (5);
				};
				bt_t6.Click += delegate {
					subtoken (6);
				};
				bt_tsub.Click += delegate {
					signer (-1);
				};
				bt_tadd.Click += delegate {
					signer (1);
				};
				// Tapping either token view always adds the bonus, because it forces '+' before
				// the call, whatever mode the sign buttons had set.
				FindViewById<TextView> (Resource.Id.tw_token).Click += delegate {
					sign = '+';
					subtoken (token_add);
				};

				FindViewById<TextView> (Resource.Id.tw_token_add).Click += delegate {
					sign = '+';
					subtoken (token_add);
				};

				cb_bar.CheckedChange += delegate {
					slidebar ();
				};
				bt_switch.Click += delegate {
					SwitchPlayer ();
				};
				bt_switch2.Click += delegate {
					SwitchPlayer ();
				};
				// Only DisplayWin makes the background clickable, so this tap is only live while
				// the win screen is showing.
				MainBackground.Click += delegate {
					ClearWin ();
				};
				// A long press on reset opens settings, and a short press clears the game.
				bt_reset.LongClick += delegate {
					CallSettingsWindow ();
				};
				// Must exist before LoadSettings, LoadGame or reset run, since they all index it;
				// OnResume also reads it, so a portrait start leaves it null there.
				Players = new Player[2];//SHOULD BE LENGTH 2
				//SETTINGS
				LoadSettings ();

				// OnResume runs right after OnCreate and repeats this load or reset.
				if (savegame) {
					LoadGame ();
					alert ("Game loaded!");
				} else {
					reset ();
				}
				// Single-player mode hides the upper readout and bt_switch, but bt_switch2 stays
				// visible.
				if (!twoplayers) {
					FindViewById<LinearLayout> (Resource.Id.linearLayout2).Visibility = Android.Views.ViewStates.Gone;
					bt_switch.Visibility = Android.Views.ViewStates.Gone;
				}
			}
        }

        //BUTTONS
        //RESET BUTTON
        public void reset()
        {
            // Both players restart at the configured starting token and zero score; 2 is the bonus
            // for the lowest score tier.
            Players[0].token = starting_token;
            Players[0].score = 0;

            Players[1].token = starting_token;
            Players[1].score = 0;

            token_add = 2;
            display();
        }

        //DISPLAY STUFF
        public void display()
        {
            tw_score.Text = string.Format("{0}", Players[player].score);
            tw_token_add.Text = string.Format("{0}", token_add);
            //UPPER HUD
            tw_p2_score.Text = string.Format("{0}", Players[player2].score);
            tw_p2_token.Text = string.Format("{0}", Players[player2].token);
            // Tokens run up to 999, so three-digit counts shrink from 110sp to 80sp to fit the
            // view.
            if (Players[player].token > 99)
            {
                tw_token.SetTextSize(ComplexUnitType.Sp, 80);
            }
            else
            {
                tw_token.SetTextSize(ComplexUnitType.Sp, 110);
            }
            tw_token.Text = string.Format("{0}", Players[player].token);
        }

        //SCORE BUTTONS
        public void scorer(int mod)
        {
            // Clamps to 0..99 first; with winlimit on, both players are then capped at won. For
            // example, won 15, score 15 and mod +1 gives 16, which is cut back to 15.
            Players[player].score += mod;
            if (Players[player].score < 0)
            {
                Players[player].score = 0;
            }
            if (Players[player].score > 99)
            {
                Players[player].score = 99;
            }

            if (winlimit == true)
            {
                if (Players[player].score > won)
                {
                    Players[player].score = won;
                }
                if (Players[player2].score > won)
                {
                    Players[player2].score = won;
                }
            }
            // Bonus tiers from the highest score: 0–1 gives 2, 2–5 gives 3, 6–10 gives 4, and 11
            // or more gives 5. For example, scores 4 and 7 give 4, but in single-player mode only
            // the active score counts.
            token_add = 2;
            int highest = Players[player].score;
            if (twoplayers == true)
            {
                if (Players[player2].score > highest)
                {
                    highest = Players[player2].score;
                }
            }
            if (highest > 1)
            {
                token_add = 3;
            }
            if (highest > 5)
            {
                token_add = 4;
            }
            if (highest > 10)
            {
                token_add = 5;
            }
            display();

            // The mod > 0 test keeps subtraction and LoadGame's scorer(0) from showing the win
            // screen; pressing add again at won shows it again.
            if (Players[player].score == won && mod > 0)
            {
                DisplayWin();
            }
        }

        //TOKEN SUB/SET
        public void subtoken(int mod)
        {
            // With sign '-', a token count of 3 and mod 5, the result is -2, which is raised to 0
            // below.
            if (sign == '-')
            {
                Players[player].token -= mod;
            }
            if (sign == '+')
            {
                Players[player].token += mod;
            }
            if (sign == '=')
            {
                Players[player].token = mod;
            }
            if (Players[player].token < 0)
            {
                Players[player].token = 0;
            }
            if (Players[player].token > 999)
            {
                Players[player].token = 999;
            }
            // Drops back to '=' so that an add or subtract applies to a single number press.
            signer(0);
            display();
        }

        //TOKEN SIGN BUTTON
        public void signer(int direction)
        {
            Button bt_tsub = FindViewById<Button>(Resource.Id.bt_tsub);
            Button bt_tadd = FindViewById<Button>(Resource.Id.bt_tadd);
            Button bt_t0 = FindViewById<Button>(Resource.Id.bt_t0);
            // Any pending mode is cancelled rather than switched: with sign '+', signer(-1) resets
            // colors to bt_t0's, sets '=', and zeroes direction so neither branch below runs.
            if (direction == 0 || sign != '=')
            {
                bt_tadd.SetTextColor(bt_t0.TextColors);
                bt_tsub.SetTextColor(bt_t0.TextColors);
                setbuttoncolors(bt_t0.TextColors);
                sign = '=';
                direction = 0;
            }

            if (direction > 0)
            {
                bt_tadd.SetTextColor(Android.Graphics.Color.Green);
                // The number buttons take the sign button's color, which shows the active mode on
                // every digit.
                setbuttoncolors(bt_tadd.TextColors);
                sign = '+';
            }

            if (direction < 0)
            {
                bt_tsub.SetTextColor(Android.Graphics.Color.Red);
                setbuttoncolors(bt_tsub.TextColors);
                sign = '-';
            }
        }

        public void setbuttoncolors(ColorStateList _color)
        {
            FindViewById<Button>(Resource.Id.bt_t1).SetTextColor(_color);
            FindViewById<Button>(Resource.Id.bt_t2).SetTextColor(_color);
            FindViewById<Button>(Resource.Id.bt_t3).SetTextColor(_color);
            FindViewById<Button>(Resource.Id.bt_t4).SetTextColor(_color);
            FindViewById<Button>(Resource.Id.bt_t5).SetTextColor(_color);
            FindViewById<Button>(Resource.Id.bt_t6).SetTextColor(_color);
        }

        public void alert(string msg)
        {
            Toast.MakeText(this, msg, ToastLength.Short).Show();
            return;
        }

        public void slidebar()
        {
            ToggleButton cb_bar = FindViewById<ToggleButton>(Resource.Id.cb_bar);
            if (cb_bar.Checked)
            {
                // When the toggle is checked the status bar is shown; otherwise full screen is
                // restored.
                Window.ClearFlags(WindowManagerFlags.Fullscreen); //SHOW THE STATUS BAR
                return;
            }
            Window.SetFlags(WindowManagerFlags.Fullscreen, WindowManagerFlags.Fullscreen); //HIDE THE STATUS BAR
        }
        public void SwitchPlayer()
        {
            // Clears any pending sign so it cannot carry over to the other player's count.
            signer(0);
            if (player == 0)
            {
                // Rotates the whole layout 180° so the second player reads it from the opposite
                // side of the table.
                MainBackground.Rotation = 180;
                player = 1;
                player2 = 0;
                display();
            }
            else if (player == 1)
            {
                MainBackground.Rotation = 0;
                player = 0;
                player2 = 1;
                display();
            }
        }
        public void DisplayWin()
        {
            // Makes the background clickable so that the next tap calls ClearWin; the controls in
            // LinearOne are hidden until then.
            MainBackground.Clickable = true;
            MainBackground.SetBackgroundResource(Resource.Drawable.lunawin_big);
            LinearOne.Visibility = Android.Views.ViewStates.Invisible;
        }
        public void ClearWin()
        {
            MainBackground.Clickable = false;
            MainBackground.SetBackgroundResource(Resource.Drawable.harmony);
            LinearOne.Visibility = Android.Views.ViewStates.Visible;
        }
        //SETTINGS
        public void LoadSettings()
        {
            ISharedPreferences save = Application.Context.GetSharedPreferences("CCGTOOL", FileCreationMode.Private);
            
            if (save == null)
            {
                //UNABLE TO LOAD FILE, STARTING ANEW
                return;
            }
            // Absent keys fall back to these defaults, which match the ones SettingsActivity uses.
            won          = save.GetInt     ("won_at", 15);
            starting_token = save.GetInt   ("starting_token", 0);
            winlimit     = save.GetBoolean ("winlimit", true);
            twoplayers   = save.GetBoolean ("twoplayers", true);
            savegame     = save.GetBoolean ("savegame", true);

        }
        public void SaveSettings()
        {
            ISharedPreferences save = Application.Context.GetSharedPreferences("CCGTOOL", FileCreationMode.Private);
            ISharedPreferencesEditor editor = save.Edit();
            editor.PutInt     ("won_at", won); 
            editor.PutInt     ("starting_token", starting_token);
            editor.PutBoolean ("winlimit", winlimit);
            editor.PutBoolean ("twoplayers", twoplayers);
            editor.PutBoolean ("savegame", savegame); 
            editor.Commit();
        }
        //GAME SAVE
        public void SaveGame()
        {
            ISharedPreferences save = Application.Context.GetSharedPreferences("CCGTOOL", FileCreationMode.Private);
            ISharedPreferencesEditor editor = save.Edit();
            editor.PutInt("p1score", Players[0].score);
            editor.PutInt("p1token", Players[0].token);
            editor.PutInt("p2score", Players[1].score);
            editor.PutInt("p2token", Players[1].token);
            editor.Commit();
        }
        public void LoadGame()
        {
            // reset clears the game first; the saved values then overwrite it, and each missing
            // key defaults to 0.
            reset();
            ISharedPreferences save = Application.Context.GetSharedPreferences("CCGTOOL", FileCreationMode.Private);
            if (save == null)
            {
                //UNABLE TO LOAD FILE, STARTING ANEW
                return;
            }
            Players[0].score = save.GetInt("p1score", 0);
            Players[0].token = save.GetInt("p1token", 0);
            Players[1].score = save.GetInt("p2score", 0);
            Players[1].token = save.GetInt("p2token", 0);
            // scorer(0) reapplies the caps, recomputes token_add and redraws without triggering
            // the win screen.
            scorer(0);
        }

        public void CallSettingsWindow()
        {
            SaveGame();
            // StartActivity returns before the settings screen appears, so the loads below see the
            // current values; edits made there are picked up by OnResume when this activity
            // returns.
            StartActivity(typeof(SettingsActivity));
            LoadSettings();
            LoadGame();
        }
        protected override void OnStop()
        {
            base.OnStop();
            if (savegame == true)
            {
                // OnPause has normally already saved by this point; this save also shows a toast.
                SaveGame();
                alert("Game saved!");
            }
        }
        protected override void OnPause()
        {
            base.OnPause();
            if (savegame == true)
            {
                SaveGame();
            }
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Settings are reread on every resume because SettingsActivity may have written new
            // values meanwhile.
            LoadSettings();
            if (savegame == true)
            {
                LoadGame();
                alert("Game loaded.");
            }
            else
            {
                reset();
            }
        }

    }

    /// <summary>
    /// A value type, so it is copied when read out of Players into a local variable.
    /// </summary>
    public struct Player
    {
        public int token;
        public int score;
    }
}
