#pragma warning disable 1591

namespace PelriLix.Android {
	
	
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource {
		
		static Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public static void UpdateIdValues() {
		}
		
		public partial class Array {
			
			// aapt resource value: 0x7f060001
			public const int menuItemsVote_array = 2131099649;
			
			// aapt resource value: 0x7f060000
			public const int menuItems_array = 2131099648;
			
			static Array() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Array() {
			}
		}
		
		public partial class Attribute {
			
			static Attribute() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute() {
			}
		}
		
		public partial class Color {
			
			// aapt resource value: 0x7f040001
			public const int black = 2130968577;
			
			// aapt resource value: 0x7f040008
			public const int bluetext = 2130968584;
			
			// aapt resource value: 0x7f040003
			public const int grey = 2130968579;
			
			// aapt resource value: 0x7f040005
			public const int icongrey = 2130968581;
			
			// aapt resource value: 0x7f040002
			public const int lightgrey = 2130968578;
			
			// aapt resource value: 0x7f040006
			public const int listhighlight = 2130968582;
			
			// aapt resource value: 0x7f040007
			public const int listseparator = 2130968583;
			
			// aapt resource value: 0x7f040009
			public const int standard_background = 2130968585;
			
			// aapt resource value: 0x7f040000
			public const int transparent = 2130968576;
			
			// aapt resource value: 0x7f040004
			public const int white = 2130968580;
			
			static Color() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color() {
			}
		}
		
		public partial class Drawable {
			
			// aapt resource value: 0x7f020000
			public const int background_selector = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int btn_selector = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int calendar = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int clock = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int norralio = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int drawer_shadow_dark = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int drawer_shadow_light = 2130837510;
			
			// aapt resource value: 0x7f020007
			public const int HomeLogo = 2130837511;
			
			// aapt resource value: 0x7f020008
			public const int ic_action_place = 2130837512;
			
			// aapt resource value: 0x7f020009
			public const int ic_drawer_dark = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public const int ic_drawer_light = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public const int ic_menu_refresh = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public const int icon = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public const int list_selector = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public const int more_selector = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public const int speakers = 2130837519;
			
			// aapt resource value: 0x7f020010
			public const int Splash = 2130837520;
			
			// aapt resource value: 0x7f020011
			public const int star_gold = 2130837521;
			
			// aapt resource value: 0x7f020012
			public const int star_gold45 = 2130837522;
			
			// aapt resource value: 0x7f020013
			public const int star_gold_selector = 2130837523;
			
			// aapt resource value: 0x7f020014
			public const int star_grey = 2130837524;
			
			// aapt resource value: 0x7f020015
			public const int star_grey45 = 2130837525;
			
			// aapt resource value: 0x7f020016
			public const int star_grey_selector = 2130837526;
			
			// aapt resource value: 0x7f020017
			public const int thickblueline = 2130837527;
			
			// aapt resource value: 0x7f020018
			public const int thinblueline = 2130837528;
			
			// aapt resource value: 0x7f020019
			public const int avatar = 2130837529;
			
			// aapt resource value: 0x7f020014
			public const int star_gray = 2130837524;
			
			// aapt resource value: 0x7f020011
			public const int star_orange = 2130837521;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		public partial class Id {
			
			// aapt resource value: 0x7f090004
			public const int AppDescTextView = 2131296260;
			
			// aapt resource value: 0x7f09000c
			public const int AppNameTextView = 2131296268;
			
			// aapt resource value: 0x7f09000d
			public const int AppVersionTextView = 2131296269;
			
			// aapt resource value: 0x7f09001a
			public const int BigTextView = 2131296282;
			
			// aapt resource value: 0x7f09003f
			public const int Bio = 2131296319;
			
			// aapt resource value: 0x7f09001d
			public const int CalendarImageView = 2131296285;
			
			// aapt resource value: 0x7f09003c
			public const int CompanyTextView = 2131296316;
			
			// aapt resource value: 0x7f090006
			public const int ConfMobileTextView = 2131296262;
			
			// aapt resource value: 0x7f090007
			public const int ConfMotionTextView = 2131296263;
			
			// aapt resource value: 0x7f090005
			public const int ConfWebTextView = 2131296261;
			
			// aapt resource value: 0x7f09000f
			public const int DateTextView = 2131296271;
			
			// aapt resource value: 0x7f09002c
			public const int DateTimeTextView = 2131296300;
			
			// aapt resource value: 0x7f090021
			public const int DayList = 2131296289;
			
			// aapt resource value: 0x7f09001e
			public const int DayTextView = 2131296286;
			
			// aapt resource value: 0x7f090003
			public const int DevelopedByButton = 2131296259;
			
			// aapt resource value: 0x7f090002
			public const int DevelopedByTextView = 2131296258;
			
			// aapt resource value: 0x7f090009
			public const int EmailButton = 2131296265;
			
			// aapt resource value: 0x7f090014
			public const int FacebookButton = 2131296276;
			
			// aapt resource value: 0x7f090038
			public const int FavoriteButton = 2131296312;
			
			// aapt resource value: 0x7f090019
			public const int FavoritesList = 2131296281;
			
			// aapt resource value: 0x7f09002a
			public const int FavouriteButton = 2131296298;
			
			// aapt resource value: 0x7f09000b
			public const int KinectLegalTextView = 2131296267;
			
			// aapt resource value: 0x7f090012
			public const int LocationButton = 2131296274;
			
			// aapt resource value: 0x7f09001f
			public const int MonthTextView = 2131296287;
			
			// aapt resource value: 0x7f09003b
			public const int NameTextView = 2131296315;
			
			// aapt resource value: 0x7f09000e
			public const int OfficialTextView = 2131296270;
			
			// aapt resource value: 0x7f090028
			public const int OverviewTextView = 2131296296;
			
			// aapt resource value: 0x7f090001
			public const int PoweredByButton = 2131296257;
			
			// aapt resource value: 0x7f090000
			public const int PoweredByTextView = 2131296256;
			
			// aapt resource value: 0x7f09000a
			public const int RateButton = 2131296266;
			
			// aapt resource value: 0x7f090011
			public const int RegistrationButton = 2131296273;
			
			// aapt resource value: 0x7f09002e
			public const int RoomImage = 2131296302;
			
			// aapt resource value: 0x7f09002d
			public const int RoomPanel = 2131296301;
			
			// aapt resource value: 0x7f09002f
			public const int RoomTextView = 2131296303;
			
			// aapt resource value: 0x7f090042
			public const int SessionInfo = 2131296322;
			
			// aapt resource value: 0x7f09003d
			public const int SessionList = 2131296317;
			
			// aapt resource value: 0x7f090043
			public const int SessionNameTextView = 2131296323;
			
			// aapt resource value: 0x7f090044
			public const int SessionRoomTextView = 2131296324;
			
			// aapt resource value: 0x7f090035
			public const int SessionSpeakers = 2131296309;
			
			// aapt resource value: 0x7f090039
			public const int SessionSpeakersLayout = 2131296313;
			
			// aapt resource value: 0x7f090030
			public const int SessionTrack = 2131296304;
			
			// aapt resource value: 0x7f090041
			public const int SessionTrackColor = 2131296321;
			
			// aapt resource value: 0x7f09001c
			public const int SessionTrackImage = 2131296284;
			
			// aapt resource value: 0x7f090031
			public const int SessionTrackTextView = 2131296305;
			
			// aapt resource value: 0x7f09001b
			public const int SmallTextView = 2131296283;
			
			// aapt resource value: 0x7f09003a
			public const int SpeakerImageView = 2131296314;
			
			// aapt resource value: 0x7f090033
			public const int SpeakerList = 2131296307;
			
			// aapt resource value: 0x7f090032
			public const int SpeakerListLayout = 2131296306;
			
			// aapt resource value: 0x7f090040
			public const int SpeakerSessionLayout = 2131296320;
			
			// aapt resource value: 0x7f090036
			public const int SpeakersImage = 2131296310;
			
			// aapt resource value: 0x7f090037
			public const int SpeakersTextView = 2131296311;
			
			// aapt resource value: 0x7f090008
			public const int SupportTextView = 2131296264;
			
			// aapt resource value: 0x7f09003e
			public const int SurnameTextView = 2131296318;
			
			// aapt resource value: 0x7f09002b
			public const int TimeImage = 2131296299;
			
			// aapt resource value: 0x7f090029
			public const int TitleTextView = 2131296297;
			
			// aapt resource value: 0x7f090013
			public const int TwitterTextView = 2131296275;
			
			// aapt resource value: 0x7f090024
			public const int VotingPinHowTo = 2131296292;
			
			// aapt resource value: 0x7f090025
			public const int VotingPinOption1 = 2131296293;
			
			// aapt resource value: 0x7f090026
			public const int VotingPinOption2 = 2131296294;
			
			// aapt resource value: 0x7f090027
			public const int VotingPinOption3 = 2131296295;
			
			// aapt resource value: 0x7f090010
			public const int WebButton = 2131296272;
			
			// aapt resource value: 0x7f090049
			public const int action_refresh = 2131296329;
			
			// aapt resource value: 0x7f090023
			public const int btnValidatePin = 2131296291;
			
			// aapt resource value: 0x7f090016
			public const int content_frame = 2131296278;
			
			// aapt resource value: 0x7f090047
			public const int custombutton = 2131296327;
			
			// aapt resource value: 0x7f090015
			public const int drawer_layout = 2131296277;
			
			// aapt resource value: 0x7f090017
			public const int flyout = 2131296279;
			
			// aapt resource value: 0x7f090020
			public const int home = 2131296288;
			
			// aapt resource value: 0x7f090018
			public const int menuItem = 2131296280;
			
			// aapt resource value: 0x7f090045
			public const int pager = 2131296325;
			
			// aapt resource value: 0x7f090022
			public const int pin = 2131296290;
			
			// aapt resource value: 0x7f090034
			public const int primary_target = 2131296308;
			
			// aapt resource value: 0x7f090048
			public const int starbutton = 2131296328;
			
			// aapt resource value: 0x7f090046
			public const int web = 2131296326;
			
			// aapt resource value: 0x7f09004a
			public const int session_row_timeslot = 2131296330;
			
			// aapt resource value: 0x7f09004b
			public const int row_track_indicator = 2131296331;
			
			// aapt resource value: 0x7f09004c
			public const int row_number_box = 2131296332;
			
			// aapt resource value: 0x7f09004d
			public const int row_month = 2131296333;
			
			// aapt resource value: 0x7f09004e
			public const int row_monthday = 2131296334;
			
			// aapt resource value: 0x7f09004f
			public const int row_none_session_title = 2131296335;
			
			// aapt resource value: 0x7f090050
			public const int row_session_room = 2131296336;
			
			// aapt resource value: 0x7f090051
			public const int row_room_panel = 2131296337;
			
			// aapt resource value: 0x7f090052
			public const int row_track_panel = 2131296338;
			
			// aapt resource value: 0x7f090053
			public const int row_session_track = 2131296339;
			
			// aapt resource value: 0x7f090054
			public const int row_speakers_panel = 2131296340;
			
			// aapt resource value: 0x7f090055
			public const int row_speakers = 2131296341;
			
			// aapt resource value: 0x7f090056
			public const int row_favorite_symbol = 2131296342;
			
			// aapt resource value: 0x7f090057
			public const int row_main_info_panel = 2131296343;
			
			// aapt resource value: 0x7f090058
			public const int row_speakers_bigname = 2131296344;
			
			// aapt resource value: 0x7f090059
			public const int row_speakers_small_subtext = 2131296345;
			
			// aapt resource value: 0x7f09005a
			public const int row_speakers_avatar = 2131296346;
			
			// aapt resource value: 0x7f09005b
			public const int activationHeaderText = 2131296347;
			
			// aapt resource value: 0x7f09005c
			public const int activationHeaderExplain = 2131296348;
			
			// aapt resource value: 0x7f09005d
			public const int activationInputPinExplain = 2131296349;
			
			// aapt resource value: 0x7f09005e
			public const int activationNoPin = 2131296350;
			
			// aapt resource value: 0x7f09005f
			public const int activationInputPin = 2131296351;
			
			// aapt resource value: 0x7f090060
			public const int activationGetPin = 2131296352;
			
			// aapt resource value: 0x7f090046
			public const int webView = 2131296326;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public partial class Layout {
			
			// aapt resource value: 0x7f030000
			public const int AboutAppScreen = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int AboutConferenceScreen = 2130903041;
			
			// aapt resource value: 0x7f030002
			public const int activity_navigation_drawer = 2130903042;
			
			// aapt resource value: 0x7f030003
			public const int drawer_list_item = 2130903043;
			
			// aapt resource value: 0x7f030004
			public const int FavoritesScreen = 2130903044;
			
			// aapt resource value: 0x7f030005
			public const int GenericListItem = 2130903045;
			
			// aapt resource value: 0x7f030006
			public const int HomeListItem = 2130903046;
			
			// aapt resource value: 0x7f030007
			public const int HomeScreen = 2130903047;
			
			// aapt resource value: 0x7f030008
			public const int PinLoginScreen = 2130903048;
			
			// aapt resource value: 0x7f030009
			public const int ScrollableText = 2130903049;
			
			// aapt resource value: 0x7f03000a
			public const int SessionDetailsScreen = 2130903050;
			
			// aapt resource value: 0x7f03000b
			public const int SessionListItem = 2130903051;
			
			// aapt resource value: 0x7f03000c
			public const int SessionSpeakerItem = 2130903052;
			
			// aapt resource value: 0x7f03000d
			public const int SessionsScreen = 2130903053;
			
			// aapt resource value: 0x7f03000e
			public const int SessionTimeslotListItem = 2130903054;
			
			// aapt resource value: 0x7f03000f
			public const int SpeakerDetailsScreen = 2130903055;
			
			// aapt resource value: 0x7f030010
			public const int SpeakerListItem = 2130903056;
			
			// aapt resource value: 0x7f030011
			public const int SpeakerSessionItem = 2130903057;
			
			// aapt resource value: 0x7f030012
			public const int SpeakersScreen = 2130903058;
			
			// aapt resource value: 0x7f030013
			public const int ViewPager = 2130903059;
			
			// aapt resource value: 0x7f030014
			public const int WebView = 2130903060;
			
			// aapt resource value: 0x7f030015
			public const int daysListRow = 2130903061;
			
			// aapt resource value: 0x7f030016
			public const int slot_separator = 2130903062;
			
			// aapt resource value: 0x7f030017
			public const int session_list_row = 2130903063;
			
			// aapt resource value: 0x7f030018
			public const int speakerListRow = 2130903064;
			
			// aapt resource value: 0x7f030019
			public const int VotingWebLayout = 2130903065;
			
			// aapt resource value: 0x7f03001a
			public const int VotingActivationLayout = 2130903066;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public partial class Menu {
			
			// aapt resource value: 0x7f080000
			public const int navigation_drawer = 2131230720;
			
			static Menu() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu() {
			}
		}
		
		public partial class String {
			
			// aapt resource value: 0x7f050000
			public const int ApplicationName = 2131034112;
			
			// aapt resource value: 0x7f050003
			public const int action_refreshData = 2131034115;
			
			// aapt resource value: 0x7f050006
			public const int allTracks = 2131034118;
			
			// aapt resource value: 0x7f050002
			public const int drawer_close = 2131034114;
			
			// aapt resource value: 0x7f050001
			public const int drawer_open = 2131034113;
			
			// aapt resource value: 0x7f050005
			public const int refreshData_ended = 2131034117;
			
			// aapt resource value: 0x7f050004
			public const int refreshData_started = 2131034116;
			
			// aapt resource value: 0x7f050007
			public const int votingPinDesc = 2131034119;
			
			// aapt resource value: 0x7f050008
			public const int votingPinOption1 = 2131034120;
			
			// aapt resource value: 0x7f050009
			public const int votingPinOption2 = 2131034121;
			
			// aapt resource value: 0x7f05000a
			public const int votingPinOption3 = 2131034122;
			
			// aapt resource value: 0x7f05000b
			public const int validatePinButtonText = 2131034123;
			
			// aapt resource value: 0x7f05000c
			public const int validatingPin_started = 2131034124;
			
			// aapt resource value: 0x7f05000d
			public const int validatingPin_finishedSuccess = 2131034125;
			
			// aapt resource value: 0x7f05000e
			public const int validatingPin_finishedFail = 2131034126;
			
			// aapt resource value: 0x7f05000f
			public const int ActivationHeader = 2131034127;
			
			// aapt resource value: 0x7f050010
			public const int ActivationHeaderExplain = 2131034128;
			
			// aapt resource value: 0x7f050011
			public const int ActivationInputPinExplain = 2131034129;
			
			// aapt resource value: 0x7f050012
			public const int ActivationNoPin = 2131034130;
			
			// aapt resource value: 0x7f050013
			public const int ActivationTryingPin = 2131034131;
			
			// aapt resource value: 0x7f050014
			public const int ActivationPINOk = 2131034132;
			
			// aapt resource value: 0x7f050015
			public const int ActivationPINError = 2131034133;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
		
		public partial class Style {
			
			// aapt resource value: 0x7f070007
			public const int DescText = 2131165191;
			
			// aapt resource value: 0x7f070006
			public const int InfoText = 2131165190;

			// aapt resource value: 0x7f07000a
			public const int ListItemSubTitleText = 2131165194;

			// aapt resource value: 0x7f070009
			public const int ListItemTitleText = 2131165193;

			// aapt resource value: 0x7f070008
			public const int ListTitleText = 2131165192;
			
			// aapt resource value: 0x7f070000
			public const int MyBaseTheme = 2131165184;
			
			// aapt resource value: 0x7f070001
			public const int MyTheme = 2131165185;
			
			// aapt resource value: 0x7f070005
			public const int SubTitleText = 2131165189;

			// aapt resource value: 0x7f070002
			public const int Theme_Splash = 2131165186;

			// aapt resource value: 0x7f070004
			public const int TitleText = 2131165188;
			
			// aapt resource value: 0x7f070003
			public const int btnStyleBlack = 2131165187;
			
			static Style() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
	}
}
#pragma warning restore 1591
