#pragma warning disable 1591

namespace CCG3 {
	
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource {
		static Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public static void UpdateIdValues() {
		}

		public partial class Attribute {
			
			static Attribute() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute() {
			}
		}

		public partial class Drawable {
			
			// aapt resource value: 0x7f020000
			public const int harmony = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int info = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int luna = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int lunawin_big = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int lunawin_med = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int pinkie_timer_2 = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int token_full = 2130837510;
			
			// aapt resource value: 0x7f020007
			public const int token_icon = 2130837511;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		public partial class Id {
			
			// aapt resource value: 0x7f050005
			public const int LinearLayout99 = 2131034117;
			
			// aapt resource value: 0x7f050020
			public const int bt_reset = 2131034144;
			
			// aapt resource value: 0x7f05001d
			public const int bt_score_add = 2131034141;
			
			// aapt resource value: 0x7f05001b
			public const int bt_score_sub = 2131034139;
			
			// aapt resource value: 0x7f050048
			public const int bt_set_cancel = 2131034184;
			
			// aapt resource value: 0x7f050049
			public const int bt_set_reset = 2131034185;
			
			// aapt resource value: 0x7f05004a
			public const int bt_set_save = 2131034186;
			
			// aapt resource value: 0x7f050029
			public const int bt_switch = 2131034153;
			
			// aapt resource value: 0x7f05000a
			public const int bt_switch2 = 2131034122;
			
			// aapt resource value: 0x7f050039
			public const int bt_t0 = 2131034169;
			
			// aapt resource value: 0x7f05002d
			public const int bt_t1 = 2131034157;
			
			// aapt resource value: 0x7f05002e
			public const int bt_t2 = 2131034158;
			
			// aapt resource value: 0x7f05002f
			public const int bt_t3 = 2131034159;
			
			// aapt resource value: 0x7f050033
			public const int bt_t4 = 2131034163;
			
			// aapt resource value: 0x7f050034
			public const int bt_t5 = 2131034164;
			
			// aapt resource value: 0x7f050035
			public const int bt_t6 = 2131034165;
			
			// aapt resource value: 0x7f05003a
			public const int bt_tadd = 2131034170;
			
			// aapt resource value: 0x7f050038
			public const int bt_tsub = 2131034168;
			
			// aapt resource value: 0x7f050022
			public const int cb_bar = 2131034146;
			
			// aapt resource value: 0x7f05003f
			public const int et_startingtoken = 2131034175;
			
			// aapt resource value: 0x7f05003e
			public const int et_won = 2131034174;
			
			// aapt resource value: 0x7f050001
			public const int imageView1 = 2131034113;
			
			// aapt resource value: 0x7f050045
			public const int iv_info = 2131034181;
			
			// aapt resource value: 0x7f05000e
			public const int label_p2_score = 2131034126;
			
			// aapt resource value: 0x7f050008
			public const int label_p2_token = 2131034120;
			
			// aapt resource value: 0x7f050003
			public const int linearLayout1 = 2131034115;
			
			// aapt resource value: 0x7f050019
			public const int linearLayout10 = 2131034137;
			
			// aapt resource value: 0x7f05001a
			public const int linearLayout11 = 2131034138;
			
			// aapt resource value: 0x7f05001c
			public const int linearLayout12 = 2131034140;
			
			// aapt resource value: 0x7f050004
			public const int linearLayout2 = 2131034116;
			
			// aapt resource value: 0x7f050023
			public const int linearLayout22 = 2131034147;
			
			// aapt resource value: 0x7f050024
			public const int linearLayout23 = 2131034148;
			
			// aapt resource value: 0x7f05001e
			public const int linearLayout24 = 2131034142;
			
			// aapt resource value: 0x7f050026
			public const int linearLayout26 = 2131034150;
			
			// aapt resource value: 0x7f05002a
			public const int linearLayout27 = 2131034154;
			
			// aapt resource value: 0x7f05002b
			public const int linearLayout29 = 2131034155;
			
			// aapt resource value: 0x7f05000f
			public const int linearLayout3 = 2131034127;
			
			// aapt resource value: 0x7f050030
			public const int linearLayout30 = 2131034160;
			
			// aapt resource value: 0x7f050031
			public const int linearLayout31 = 2131034161;
			
			// aapt resource value: 0x7f050036
			public const int linearLayout32 = 2131034166;
			
			// aapt resource value: 0x7f05002c
			public const int linearLayout33 = 2131034156;
			
			// aapt resource value: 0x7f050032
			public const int linearLayout34 = 2131034162;
			
			// aapt resource value: 0x7f050037
			public const int linearLayout35 = 2131034167;
			
			// aapt resource value: 0x7f050025
			public const int linearLayout36 = 2131034149;
			
			// aapt resource value: 0x7f050028
			public const int linearLayout37 = 2131034152;
			
			// aapt resource value: 0x7f05001f
			public const int linearLayout38 = 2131034143;
			
			// aapt resource value: 0x7f050010
			public const int linearLayout4 = 2131034128;
			
			// aapt resource value: 0x7f050007
			public const int linearLayout41 = 2131034119;
			
			// aapt resource value: 0x7f050009
			public const int linearLayout42 = 2131034121;
			
			// aapt resource value: 0x7f05000b
			public const int linearLayout43 = 2131034123;
			
			// aapt resource value: 0x7f05000d
			public const int linearLayout44 = 2131034125;
			
			// aapt resource value: 0x7f050021
			public const int linearLayout45 = 2131034145;
			
			// aapt resource value: 0x7f050012
			public const int linearLayout5 = 2131034130;
			
			// aapt resource value: 0x7f050047
			public const int linearLayout6 = 2131034183;
			
			// aapt resource value: 0x7f050013
			public const int linearLayout7 = 2131034131;
			
			// aapt resource value: 0x7f050016
			public const int linearLayout8 = 2131034134;
			
			// aapt resource value: 0x7f050018
			public const int linearLayout9 = 2131034136;
			
			// aapt resource value: 0x7f050002
			public const int relativeLayout1 = 2131034114;
			
			// aapt resource value: 0x7f05003b
			public const int scrollView1 = 2131034171;
			
			// aapt resource value: 0x7f050046
			public const int space1 = 2131034182;
			
			// aapt resource value: 0x7f050042
			public const int tb_savegame = 2131034178;
			
			// aapt resource value: 0x7f050040
			public const int tb_singlewin = 2131034176;
			
			// aapt resource value: 0x7f050041
			public const int tb_twoplayers = 2131034177;
			
			// aapt resource value: 0x7f05003c
			public const int textView1 = 2131034172;
			
			// aapt resource value: 0x7f050000
			public const int textView10 = 2131034112;
			
			// aapt resource value: 0x7f050011
			public const int textView11 = 2131034129;
			
			// aapt resource value: 0x7f050014
			public const int textView12 = 2131034132;
			
			// aapt resource value: 0x7f05003d
			public const int textView2 = 2131034173;
			
			// aapt resource value: 0x7f05004b
			public const int textView3 = 2131034187;
			
			// aapt resource value: 0x7f050044
			public const int textView_touchluna = 2131034180;
			
			// aapt resource value: 0x7f050043
			public const int tv_version = 2131034179;
			
			// aapt resource value: 0x7f05000c
			public const int tw_p2_score = 2131034124;
			
			// aapt resource value: 0x7f050006
			public const int tw_p2_token = 2131034118;
			
			// aapt resource value: 0x7f050015
			public const int tw_score = 2131034133;
			
			// aapt resource value: 0x7f050027
			public const int tw_token = 2131034151;
			
			// aapt resource value: 0x7f050017
			public const int tw_token_add = 2131034135;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public partial class Layout {
			
			// aapt resource value: 0x7f030000
			public const int Main = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int Settings = 2130903041;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public partial class String {
			
			// aapt resource value: 0x7f040001
			public const int app_name = 2130968577;
			
			// aapt resource value: 0x7f040000
			public const int hello = 2130968576;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
	}
}
#pragma warning restore 1591
