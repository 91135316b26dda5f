#pragma warning disable 1591

namespace LiveHTS.Droid {
	
	
	/// <summary>
	///  This is a flat view of all the other resource classes.
	///  _Classes_ can be important if you are using types that don't support a
	///  flat namespace (e.g. Java 1.6)
	/// </summary>
	public partial class Resource {

		public class Id {
			
			public const int ALT = 2131492926;
			
			public const int CTRL = 2131492927;
			
			public const int FUNCTION = 2131492928;
			
			public const int META = 2131492929;
			
			public const int MvvmCrossTagId = 2131492892;
			
			public const int MvxBindingTagUnique = 2131492893;
			
			public const int SHIFT = 2131492930;
			
			public const int SYM = 2131492931;
			
			public const int action0 = 2131493167;
			
			public const int action_bar = 2131493000;
			
			public const int action_bar_activity_content = 2131492865;
			
			public const int action_bar_container = 2131492999;
			
			public const int action_bar_root = 2131492995;
			
			public const int action_bar_spinner = 2131492866;
			
			public const int action_bar_subtitle = 2131492967;
			
			public const int action_bar_title = 2131492966;
			
			public const int action_container = 2131493164;
			
			public const int action_context_bar = 2131493001;
			
			public const int action_divider = 2131493171;
			
			public const int action_image = 2131493165;
			
			public const int action_menu_divider = 2131492867;
			
			public const int action_menu_presenter = 2131492868;
			
			public const int action_mode_bar = 2131492997;
			
			public const int action_mode_bar_stub = 2131492996;
			
			public const int action_mode_close_button = 2131492968;
			
			public const int action_text = 2131493166;
			
			public const int actions = 2131493180;
			
			public const int activity_chooser_view_content = 2131492969;
			
			public const int add = 2131492920;
			
			public const int btnFTestAdd = 2131493139;
			
			public const int adjust_height = 2131492899;
			
			public const int adjust_width = 2131492900;
			
			public const int alertTitle = 2131492988;
			
			public const int all = 2131492957;
			
			public const int always = 2131492932;
			
			public const int async = 2131492961;
			
			public const int auto = 2131492904;
			
			public const int b00 = 2131493016;
			
			public const int b01 = 2131493017;
			
			public const int b02 = 2131493018;
			
			public const int b10 = 2131493020;
			
			public const int b11 = 2131493019;
			
			public const int b12 = 2131493022;
			
			public const int b20 = 2131493023;
			
			public const int b21 = 2131493024;
			
			public const int b22 = 2131493025;
			
			public const int beginning = 2131492923;
			
			public const int blocking = 2131492962;
			
			public const int bold = 2131492965;
			
			public const int bottom = 2131492937;
			
			public const int button = 2131493089;
			
			public const int button1 = 2131493136;
			
			public const int button2 = 2131493134;
			
			public const int buttonContactNext = 2131493043;
			
			public const int buttonContactPrev = 2131493042;
			
			public const int buttonDemographicNext = 2131493058;
			
			public const int buttonDemographicPrev = 2131493061;
			
			public const int buttonEnrollmentNext = 2131493087;
			
			public const int buttonEnrollmentPrev = 2131493086;
			
			public const int buttonPanel = 2131492975;
			
			public const int buttonProfileNext = 2131493110;
			
			public const int buttonProfilePrev = 2131493109;
			
			public const int buttonSave = 2131493209;
			
			public const int buttonSaveEncounter = 2131493068;
			
			public const int buttonok = 2131493232;
			
			public const int buttonread = 2131493221;
			
			public const int buttontest = 2131493224;
			
			public const int buttowrite = 2131493222;
			
			public const int cancel_action = 2131493168;
			
			public const int center = 2131492944;
			
			public const int center_horizontal = 2131492945;
			
			public const int center_vertical = 2131492946;
			
			public const int checkbox = 2131492991;
			
			public const int chronometer = 2131493176;
			
			public const int clip_horizontal = 2131492953;
			
			public const int clip_vertical = 2131492954;
			
			public const int collapseActionView = 2131492933;
			
			public const int contactform = 2131493026;
			
			public const int container = 2131493122;
			
			public const int contentPanel = 2131492978;
			
			public const int content_fragment = 2131493111;
			
			public const int content_frame_link = 2131493151;
			
			public const int coordinator = 2131493123;
			
			public const int custom = 2131492985;
			
			public const int customPanel = 2131492984;
			
			public const int dark = 2131492905;
			
			public const int decor_content_parent = 2131492998;
			
			public const int default_activity_button = 2131492972;
			
			public const int demographicform = 2131493046;
			
			public const int design_bottom_sheet = 2131493125;
			
			public const int design_menu_item_action_area = 2131493132;
			
			public const int design_menu_item_action_area_stub = 2131493131;
			
			public const int design_menu_item_text = 2131493130;
			
			public const int design_navigation_view = 2131493129;
			
			public const int disableHome = 2131492909;
			
			public const int editText = 2131493153;
			
			public const int editTextIdentifier = 2131493081;
			
			public const int editTextProfileKeyOtherPop = 2131493099;
			
			public const int editTextRemarks = 2131493229;
			
			public const int edit_query = 2131493002;
			
			public const int email = 2131493112;
			
			public const int email_login_form = 2131493215;
			
			public const int email_sign_in_button = 2131493150;
			
			public const int end = 2131492924;
			
			public const int end_padder = 2131493182;
			
			public const int enterAlways = 2131492939;
			
			public const int enterAlwaysCollapsed = 2131492940;
			
			public const int exitUntilCollapsed = 2131492941;
			
			public const int expand_activities_button = 2131492970;
			
			public const int expanded_menu = 2131492990;
			
			public const int fab = 2131493117;
			
			public const int fab2 = 2131493118;
			
			public const int fabSignInSetup = 2131493219;
			
			public const int fabfamilymembers = 2131493138;
			
			public const int fabpartners = 2131493115;
			
			public const int fill = 2131492955;
			
			public const int fill_horizontal = 2131492956;
			
			public const int fill_vertical = 2131492947;
			
			public const int @fixed = 2131492959;
			
			public const int fname = 2131493048;
			
			public const int forever = 2131492963;
			
			public const int gender = 2131493052;
			
			public const int ghost_view = 2131492874;
			
			public const int glGameBoard = 2131493015;
			
			public const int home = 2131492869;
			
			public const int homeAsUp = 2131492910;
			
			public const int hybrid = 2131492894;
			
			public const int icon = 2131492974;
			
			public const int icon_group = 2131493181;
			
			public const int icon_only = 2131492901;
			
			public const int ifRoom = 2131492934;
			
			public const int image = 2131492971;
			
			public const int imageButton = 2131493113;
			
			public const int imageButton2 = 2131493114;
			
			public const int imageView = 2131493216;
			
			public const int info = 2131493177;
			
			public const int italic = 2131492964;
			
			public const int item_touch_helper_previous_elevation = 2131492864;
			
			public const int largeLabel = 2131493121;
			
			public const int left = 2131492948;
			
			public const int light = 2131492906;
			
			public const int line1 = 2131492887;
			
			public const int line3 = 2131492888;
			
			public const int linearLayoutAge = 2131493057;
			
			public const int linearLayoutContent = 2131493027;
			
			public const int linearLayoutGender = 2131493053;
			
			public const int linearLayoutNav = 2131493041;
			
			public const int linearLayoutVisitType = 2131493071;
			
			public const int listView = 2131493116;
			
			public const int listMode = 2131492907;
			
			public const int list_item = 2131492973;
			
			public const int FamilyMembersListView = 2131493137;
			
			public const int listpartners = 2131493210;
			
			public const int lname = 2131493050;
			
			public const int loadingImage = 2131493156;
			
			public const int loadingProgressBar = 2131493154;
			
			public const int loadingProgressWheel = 2131493157;
			
			public const int login = 2131493218;
			
			public const int login_form = 2131493214;
			
			public const int lvobs = 2131493073;
			
			public const int masked = 2131493234;
			
			public const int media_actions = 2131493170;
			
			public const int message = 2131493231;
			
			public const int middle = 2131492925;
			
			public const int mini = 2131492958;
			
			public const int mname = 2131493049;
			
			public const int multiply = 2131492915;
			
			public const int mvxSpinner1 = 2131493159;
			
			public const int navigation_header_container = 2131493128;
			
			public const int never = 2131492935;
			
			public const int nickname = 2131493051;
			
			public const int none = 2131492895;
			
			public const int normal = 2131492896;
			
			public const int notification_background = 2131493179;
			
			public const int notification_main_column = 2131493173;
			
			public const int notification_main_column_container = 2131493172;
			
			public const int parallax = 2131492951;
			
			public const int parentPanel = 2131492977;
			
			public const int parent_matrix = 2131492875;
			
			public const int password = 2131493217;
			
			public const int pin = 2131492952;
			
			public const int progressBar = 2131493213;
			
			public const int progress_circular = 2131492870;
			
			public const int progress_horizontal = 2131492871;
			
			public const int psts_tab_title = 2131493212;
			
			public const int radio = 2131492993;
			
			public const int regimageView = 2131493149;
			
			public const int regimageViewW = 2131493148;
			
			public const int relativeLayout1 = 2131493220;
			
			public const int relativeLayoutx1 = 2131493223;
			
			public const int right = 2131492949;
			
			public const int right_icon = 2131493178;
			
			public const int right_side = 2131493174;
			
			public const int satellite = 2131492897;
			
			public const int save_image_matrix = 2131492876;
			
			public const int save_non_transition_alpha = 2131492877;
			
			public const int save_scale_type = 2131492878;
			
			public const int screen = 2131492916;
			
			public const int scroll = 2131492942;
			
			public const int scrollIndicatorDown = 2131492983;
			
			public const int scrollIndicatorUp = 2131492979;
			
			public const int scrollView = 2131492980;
			
			public const int scrollable = 2131492960;
			
			public const int search_badge = 2131493004;
			
			public const int search_bar = 2131493003;
			
			public const int search_button = 2131493005;
			
			public const int search_close_btn = 2131493010;
			
			public const int search_edit_frame = 2131493006;
			
			public const int search_go_btn = 2131493012;
			
			public const int search_mag_icon = 2131493007;
			
			public const int search_plate = 2131493008;
			
			public const int search_src_text = 2131493009;
			
			public const int search_voice_btn = 2131493013;
			
			public const int select_dialog_listview = 2131493014;
			
			public const int shortcut = 2131492992;
			
			public const int showCustom = 2131492911;
			
			public const int showHome = 2131492912;
			
			public const int showTitle = 2131492913;
			
			public const int smallLabel = 2131493120;
			
			public const int snackbar_action = 2131493127;
			
			public const int snackbar_text = 2131493126;
			
			public const int snap = 2131492943;
			
			public const int spacer = 2131492976;
			
			public const int spinner = 2131493088;
			
			public const int spinner11 = 2131493141;
			
			public const int spinner33 = 2131493143;
			
			public const int spinner44 = 2131493145;
			
			public const int spinner56 = 2131493147;
			
			public const int spinner576 = 2131493226;
			
			public const int spinner756 = 2131493228;
			
			public const int spinnerBookingDate = 2131493208;
			
			public const int spinnerCompletion = 2131493103;
			
			public const int spinnerCounties = 2131493032;
			
			public const int spinnerEducation = 2131493101;
			
			public const int spinnerEligibility = 2131493163;
			
			public const int spinnerHIVStatus = 2131493161;
			
			public const int spinnerIPVOutcome = 2131493196;
			
			public const int spinnerIdentifierType = 2131493079;
			
			public const int spinnerKeyPop = 2131493097;
			
			public const int spinnerKit = 2131493230;
			
			public const int spinnerLivingWithClient = 2131493200;
			
			public const int spinnerMaritalStatus = 2131493094;
			
			public const int spinnerOccupation = 2131493105;
			
			public const int spinnerPNSApproach = 2131493202;
			
			public const int spinnerPNSRealtionship = 2131493198;
			
			public const int spinnerPhysicalAssult = 2131493190;
			
			public const int spinnerPnsAccepted = 2131493186;
			
			public const int spinnerPractice = 2131493077;
			
			public const int spinnerRegistrationDate = 2131493083;
			
			public const int spinnerRelationshipType = 2131493107;
			
			public const int spinnerReminderDate = 2131493211;
			
			public const int spinnerScreening = 2131493188;
			
			public const int spinnerSexuallyUncomfortable = 2131493194;
			
			public const int spinnerSubCounties = 2131493034;
			
			public const int spinnerSubWards = 2131493044;
			
			public const int spinnerThreatened = 2131493192;
			
			public const int spTestResult = 2131493236;
			
			public const int spinnerWards = 2131493036;
			
			public const int split_action_bar = 2131492872;
			
			public const int src_atop = 2131492917;
			
			public const int src_in = 2131492918;
			
			public const int src_over = 2131492919;
			
			public const int standard = 2131492902;
			
			public const int start = 2131492950;
			
			public const int status_bar_latest_event_content = 2131493169;
			
			public const int submenuarrow = 2131492994;
			
			public const int submit_area = 2131493011;
			
			public const int tabMode = 2131492908;
			
			public const int tabs = 2131493235;
			
			public const int terrain = 2131492898;
			
			public const int text = 2131492889;
			
			public const int text2 = 2131492890;
			
			public const int textReason = 2131493205;
			
			public const int textSpacerNoButtons = 2131492982;
			
			public const int textSpacerNoTitle = 2131492981;
			
			public const int textView = 2131493021;
			
			public const int textView1 = 2131493158;
			
			public const int textView11 = 2131493140;
			
			public const int textView2 = 2131493183;
			
			public const int textView22 = 2131493142;
			
			public const int textView3 = 2131493184;
			
			public const int textView4 = 2131493090;
			
			public const int textView444 = 2131493144;
			
			public const int textView46 = 2131493146;
			
			public const int textView486 = 2131493227;
			
			public const int textView496 = 2131493225;
			
			public const int textViewAddressId = 2131493040;
			
			public const int textViewClientAge = 2131493066;
			
			public const int textViewClientFirstName = 2131493062;
			
			public const int textViewClientGender = 2131493065;
			
			public const int textViewClientLastName = 2131493064;
			
			public const int textViewClientMiddleName = 2131493063;
			
			public const int textViewConsent = 2131493206;
			
			public const int textViewContactClientInfo = 2131493029;
			
			public const int textViewContactId = 2131493039;
			
			public const int textViewContactPersonId = 2131493038;
			
			public const int textViewContactTitle = 2131493028;
			
			public const int textViewConties = 2131493031;
			
			public const int textViewDemographicTitle = 2131493047;
			
			public const int textViewEligibility = 2131493162;
			
			public const int textViewEnrollmentClientId = 2131493084;
			
			public const int textViewEnrollmentClientInfo = 2131493075;
			
			public const int textViewEnrollmentId = 2131493085;
			
			public const int textViewEnrollmentTitle = 2131493074;
			
			public const int textViewError = 2131493203;
			
			public const int textViewErrors = 2131493069;
			
			public const int textViewForm = 2131493067;
			
			public const int textViewGender = 2131493054;
			
			public const int textViewHIVStatus = 2131493160;
			
			public const int textViewHTS = 2131493045;
			
			public const int textViewIPVOutcome = 2131493195;
			
			public const int textViewIdentifier = 2131493080;
			
			public const int textViewIdentifierType = 2131493078;
			
			public const int textViewIndexClient = 2131493106;
			
			public const int textViewKit = 2131493204;
			
			public const int textViewLivingWithClient = 2131493199;
			
			public const int textViewPNSApproach = 2131493201;
			
			public const int textViewPNSRealtionship = 2131493197;
			
			public const int textViewPersonId = 2131493060;
			
			public const int textViewPhysicalAssult = 2131493189;
			
			public const int textViewPnsAccepted = 2131493185;
			
			public const int textViewPractice = 2131493076;
			
			public const int textViewPracticeId = 2131493135;
			
			public const int textViewProfileClientId = 2131493108;
			
			public const int textViewProfileClientInfo = 2131493092;
			
			public const int textViewProfileCompletion = 2131493102;
			
			public const int textViewProfileEductaion = 2131493100;
			
			public const int textViewProfileKeyPop = 2131493095;
			
			public const int textViewProfileKeyPopCat = 2131493096;
			
			public const int textViewProfileMaritalStatus = 2131493093;
			
			public const int textViewProfileOccupation = 2131493104;
			
			public const int textViewProfileOtherKeyPop = 2131493098;
			
			public const int textViewProfileTitle = 2131493091;
			
			public const int textViewRegistrationDate = 2131493082;
			
			public const int textViewReminder = 2131493207;
			
			public const int textViewScreening = 2131493187;
			
			public const int textViewSexuallyUncomfortable = 2131493193;
			
			public const int textViewStatus = 2131493155;
			
			public const int textViewSubConties = 2131493033;
			
			public const int textViewThreatened = 2131493191;
			
			public const int textViewWards = 2131493035;
			
			public const int text_input_password_toggle = 2131493133;
			
			public const int textinput_counter = 2131492884;
			
			public const int textinput_error = 2131492885;
			
			public const int time = 2131493175;
			
			public const int title = 2131492891;
			
			public const int titleDividerNoCustom = 2131492989;
			
			public const int title_template = 2131492987;
			
			public const int top = 2131492938;
			
			public const int topPanel = 2131492986;
			
			public const int touch_outside = 2131493124;
			
			public const int transition_current_scene = 2131492879;
			
			public const int transition_layout_save = 2131492880;
			
			public const int transition_position = 2131492881;
			
			public const int transition_scene_layoutid_cache = 2131492882;
			
			public const int transition_transform = 2131492883;
			
			public const int txtTestDate = 2131493070;
			
			public const int txtage = 2131493056;
			
			public const int txtageLandmark = 2131493037;
			
			public const int txtageTelephone = 2131493030;
			
			public const int txtageUnit = 2131493059;
			
			public const int txtbirthdate = 2131493055;
			
			public const int uniform = 2131492921;
			
			public const int up = 2131492873;
			
			public const int useLogo = 2131492914;
			
			public const int view_offset_helper = 2131492886;
			
			public const int viewPager = 2131493119;
			
			public const int viewpagerlink = 2131493152;
			
			public const int visible = 2131493233;
			
			public const int visitType = 2131493072;
			
			public const int wide = 2131492903;
			
			public const int withText = 2131492936;
			
			public const int wrap_content = 2131492922;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}

		public class Integer {
			
			public const int abc_config_activityDefaultDur = 2131230721;
			
			public const int abc_config_activityShortDur = 2131230722;
			
			public const int app_bar_elevation_anim_duration = 2131230726;
			
			public const int bottom_sheet_slide_duration = 2131230727;
			
			public const int cancel_button_image_alpha = 2131230723;
			
			public const int config_tooltipAnimTime = 2131230724;
			
			public const int design_snackbar_text_max_lines = 2131230725;
			
			public const int google_play_services_version = 2131230720;
			
			public const int hide_password_duration = 2131230728;
			
			public const int show_password_duration = 2131230729;
			
			public const int status_bar_notification_info_maxnum = 2131230730;
			
			static Integer() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer() {
			}
		}

		public class Layout {
			
			public const int abc_action_bar_title_item = 2130968576;
			
			public const int abc_action_bar_up_container = 2130968577;
			
			public const int abc_action_bar_view_list_nav_layout = 2130968578;
			
			public const int abc_action_menu_item_layout = 2130968579;
			
			public const int abc_action_menu_layout = 2130968580;
			
			public const int abc_action_mode_bar = 2130968581;
			
			public const int abc_action_mode_close_item_material = 2130968582;
			
			public const int abc_activity_chooser_view = 2130968583;
			
			public const int abc_activity_chooser_view_list_item = 2130968584;
			
			public const int abc_alert_dialog_button_bar_material = 2130968585;
			
			public const int abc_alert_dialog_material = 2130968586;
			
			public const int abc_alert_dialog_title_material = 2130968587;
			
			public const int abc_dialog_title_material = 2130968588;
			
			public const int abc_expanded_menu_layout = 2130968589;
			
			public const int abc_list_menu_item_checkbox = 2130968590;
			
			public const int abc_list_menu_item_icon = 2130968591;
			
			public const int abc_list_menu_item_layout = 2130968592;
			
			public const int abc_list_menu_item_radio = 2130968593;
			
			public const int abc_popup_menu_header_item_layout = 2130968594;
			
			public const int abc_popup_menu_item_layout = 2130968595;
			
			public const int abc_screen_content_include = 2130968596;
			
			public const int abc_screen_simple = 2130968597;
			
			public const int abc_screen_simple_overlay_action_mode = 2130968598;
			
			public const int abc_screen_toolbar = 2130968599;
			
			public const int abc_search_dropdown_item_icons_2line = 2130968600;
			
			public const int abc_search_view = 2130968601;
			
			public const int abc_select_dialog_material = 2130968602;
			
			public const int AppDashboardActivity = 2130968603;
			
			public const int ClientContactFragment = 2130968604;
			
			public const int ClientDashboard = 2130968605;
			
			public const int ClientDemographicView = 2130968606;
			
			public const int ClientEncounterActivity = 2130968607;
			
			public const int ClientEnrollmentView = 2130968608;
			
			public const int ClientHIVTestView = 2130968609;
			
			public const int ClientProfileView = 2130968610;
			
			public const int ClientRegistrationActivity = 2130968611;
			
			public const int ClientRelationshipsActivity = 2130968612;
			
			public const int CohortClientsActivity = 2130968613;
			
			public const int CohortFragment = 2130968614;
			
			public const int CounsellingView = 2130968615;
			
			public const int DashboardActivity = 2130968616;
			
			public const int design_bottom_navigation_item = 2130968617;
			
			public const int design_bottom_sheet_dialog = 2130968618;
			
			public const int design_layout_snackbar = 2130968619;
			
			public const int design_layout_snackbar_include = 2130968620;
			
			public const int design_layout_tab_icon = 2130968621;
			
			public const int design_layout_tab_text = 2130968622;
			
			public const int design_menu_item_action_area = 2130968623;
			
			public const int design_navigation_item = 2130968624;
			
			public const int design_navigation_item_header = 2130968625;
			
			public const int design_navigation_item_separator = 2130968626;
			
			public const int design_navigation_item_subheader = 2130968627;
			
			public const int design_navigation_menu = 2130968628;
			
			public const int design_navigation_menu_item = 2130968629;
			
			public const int design_text_input_password_icon = 2130968630;
			
			public const int DeviceSetupActivity = 2130968631;
			
			public const int EncounterFragment = 2130968632;
			
			public const int FacilitySetupActivity = 2130968633;
			
			public const int FamilyMemberFragment = 2130968634;
			
			public const int FirstHIVTestView = 2130968635;
			
			public const int FirstTestEpisodeFragment = 2130968636;
			
			public const int HIVTestView = 2130968637;
			
			public const int InterviewView = 2130968638;
			
			public const int Item_Client = 2130968639;
			
			public const int Item_Client_FamilyMember = 2130968640;
			
			public const int Item_Client_Partner = 2130968641;
			
			public const int Item_Client_Summary = 2130968642;
			
			public const int Item_ClientId = 2130968643;
			
			public const int Item_Cohort = 2130968644;
			
			public const int Item_Encounter = 2130968645;
			
			public const int Item_FamilyTrace = 2130968646;
			
			public const int Item_Form = 2130968647;
			
			public const int Item_Gender = 2130968648;
			
			public const int Item_Module = 2130968649;
			
			public const int Item_Partner = 2130968650;
			
			public const int Item_Question = 2130968651;
			
			public const int Item_Search_Partner = 2130968652;
			
			public const int Item_Summary = 2130968653;
			
			public const int Item_Test = 2130968654;
			
			public const int Item_Trace = 2130968655;
			
			public const int Item_VisitType = 2130968656;
			
			public const int LinkageActivity = 2130968657;
			
			public const int LinkedToCareView = 2130968658;
			
			public const int loading = 2130968659;
			
			public const int loadingimage = 2130968660;
			
			public const int loadingprogress = 2130968661;
			
			public const int MainActivity = 2130968662;
			
			public const int MemberScreeningActivity = 2130968663;
			
			public const int MemberTracingActivity = 2130968664;
			
			public const int notification_action = 2130968665;
			
			public const int notification_action_tombstone = 2130968666;
			
			public const int notification_media_action = 2130968667;
			
			public const int notification_media_cancel_action = 2130968668;
			
			public const int notification_template_big_media = 2130968669;
			
			public const int notification_template_big_media_custom = 2130968670;
			
			public const int notification_template_big_media_narrow = 2130968671;
			
			public const int notification_template_big_media_narrow_custom = 2130968672;
			
			public const int notification_template_custom_big = 2130968673;
			
			public const int notification_template_icon_group = 2130968674;
			
			public const int notification_template_lines_media = 2130968675;
			
			public const int notification_template_media = 2130968676;
			
			public const int notification_template_media_custom = 2130968677;
			
			public const int notification_template_part_chronometer = 2130968678;
			
			public const int notification_template_part_time = 2130968679;
			
			public const int Obs_Item_Multi = 2130968680;
			
			public const int Obs_Item_Multi_D = 2130968681;
			
			public const int Obs_Item_Multi_S = 2130968682;
			
			public const int Obs_Item_Single = 2130968683;
			
			public const int Obs_Single = 2130968684;
			
			public const int ObsActivity = 2130968685;
			
			public const int PartnerScreeningActivity = 2130968686;
			
			public const int dftrace = 2130968687;
			
			public const int PartnerTracingActivity = 2130968688;
			
			public const int PartnerView = 2130968689;
			
			public const int pftrace = 2130968690;
			
			public const int psts_tab = 2130968691;
			
			public const int PullDataActivity = 2130968692;
			
			public const int PushDataActivity = 2130968693;
			
			public const int ReferralView = 2130968694;
			
			public const int RegistryActivity = 2130968695;
			
			public const int RemoteRegistryActivity = 2130968696;
			
			public const int RemoteClientSearch = 2130968697;
			
			public const int SecondHIVTestView = 2130968698;
			
			public const int SecondTestEpisodeFragment = 2130968699;
			
			public const int select_dialog_item_material = 2130968700;
			
			public const int select_dialog_multichoice_material = 2130968701;
			
			public const int select_dialog_singlechoice_material = 2130968702;
			
			public const int SetupWizardActivity = 2130968703;
			
			public const int SignInActivity = 2130968704;
			
			public const int SmartCardView = 2130968705;
			
			public const int SplashScreen = 2130968706;
			
			public const int StandByActivity = 2130968707;
			
			public const int SummaryView = 2130968708;
			
			public const int support_simple_spinner_dropdown_item = 2130968709;
			
			public const int Test_History = 2130968710;
			
			public const int TestingActivity = 2130968711;
			
			public const int TestScreen = 2130968712;
			
			public const int tooltip = 2130968713;
			
			public const int TraceView = 2130968714;
			
			public const int UserSummaryActivity = 2130968715;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}

		public class Mipmap {
			
			public const int Icon = 2130903040;
			
			static Mipmap() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Mipmap() {
			}
		}

		public class String {
			
			public const int ApplicationName = 2131296315;
			
			public const int abc_action_bar_home_description = 2131296273;
			
			public const int abc_action_bar_home_description_format = 2131296274;
			
			public const int abc_action_bar_home_subtitle_description_format = 2131296275;
			
			public const int abc_action_bar_up_description = 2131296276;
			
			public const int abc_action_menu_overflow_description = 2131296277;
			
			public const int abc_action_mode_done = 2131296278;
			
			public const int abc_activity_chooser_view_see_all = 2131296279;
			
			public const int abc_activitychooserview_choose_application = 2131296280;
			
			public const int abc_capital_off = 2131296281;
			
			public const int abc_capital_on = 2131296282;
			
			public const int abc_font_family_body_1_material = 2131296294;
			
			public const int abc_font_family_body_2_material = 2131296295;
			
			public const int abc_font_family_button_material = 2131296296;
			
			public const int abc_font_family_caption_material = 2131296297;
			
			public const int abc_font_family_display_1_material = 2131296298;
			
			public const int abc_font_family_display_2_material = 2131296299;
			
			public const int abc_font_family_display_3_material = 2131296300;
			
			public const int abc_font_family_display_4_material = 2131296301;
			
			public const int abc_font_family_headline_material = 2131296302;
			
			public const int abc_font_family_menu_material = 2131296303;
			
			public const int abc_font_family_subhead_material = 2131296304;
			
			public const int abc_font_family_title_material = 2131296305;
			
			public const int abc_search_hint = 2131296283;
			
			public const int abc_searchview_description_clear = 2131296284;
			
			public const int abc_searchview_description_query = 2131296285;
			
			public const int abc_searchview_description_search = 2131296286;
			
			public const int abc_searchview_description_submit = 2131296287;
			
			public const int abc_searchview_description_voice = 2131296288;
			
			public const int abc_shareactionprovider_share_with = 2131296289;
			
			public const int abc_shareactionprovider_share_with_application = 2131296290;
			
			public const int abc_toolbar_collapse_description = 2131296291;
			
			public const int action_sign_in = 2131296318;
			
			public const int action_sign_in_short = 2131296319;
			
			public const int appbar_scrolling_view_behavior = 2131296306;
			
			public const int bottom_sheet_behavior = 2131296307;
			
			public const int character_counter_pattern = 2131296308;
			
			public const int common_google_play_services_enable_button = 2131296257;
			
			public const int common_google_play_services_enable_text = 2131296258;
			
			public const int common_google_play_services_enable_title = 2131296259;
			
			public const int common_google_play_services_install_button = 2131296260;
			
			public const int common_google_play_services_install_text = 2131296261;
			
			public const int common_google_play_services_install_title = 2131296262;
			
			public const int common_google_play_services_notification_ticker = 2131296263;
			
			public const int common_google_play_services_unknown_issue = 2131296256;
			
			public const int common_google_play_services_unsupported_text = 2131296264;
			
			public const int common_google_play_services_update_button = 2131296265;
			
			public const int common_google_play_services_update_text = 2131296266;
			
			public const int common_google_play_services_update_title = 2131296267;
			
			public const int common_google_play_services_updating_text = 2131296268;
			
			public const int common_google_play_services_wear_update_text = 2131296269;
			
			public const int common_open_on_phone = 2131296270;
			
			public const int common_signin_button_text = 2131296271;
			
			public const int common_signin_button_text_long = 2131296272;
			
			public const int library_name = 2131296314;
			
			public const int new_encounter = 2131296320;
			
			public const int password_toggle_content_description = 2131296309;
			
			public const int path_password_eye = 2131296310;
			
			public const int path_password_eye_mask_strike_through = 2131296311;
			
			public const int path_password_eye_mask_visible = 2131296312;
			
			public const int path_password_strike_through = 2131296313;
			
			public const int prompt_email = 2131296316;
			
			public const int prompt_password = 2131296317;
			
			public const int search_menu_title = 2131296292;
			
			public const int status_bar_notification_info_overflow = 2131296293;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
		
		public partial class Styleable {
			
			public static int[] ActionBar, ActionBarLayout, ActionMenuItemView, ActionMode, ActivityChooserView, AlertDialog, AppBarLayout, AppBarLayoutStates, AppBarLayout_Layout, AppCompatImageView, AppCompatSeekBar, AppCompatTextHelper, AppCompatTextView, AppCompatTheme, BottomNavigationView, BottomSheetBehavior_Layout, ButtonBarLayout, CardView, CollapsingToolbarLayout, CollapsingToolbarLayout_Layout, ColorStateListItem, CompoundButton, CoordinatorLayout, CoordinatorLayout_Layout, DesignTheme, DrawerArrowToggle, FloatingActionButton, FloatingActionButton_Behavior_Layout, FontFamily, FontFamilyFont, ForegroundLinearLayout, LinearLayoutCompat, LinearLayoutCompat_Layout, ListPopupWindow, LoadingImageView, MapAttrs, MenuGroup, MenuItem, MenuView, MvxBinding, MvxControl, MvxExpandableListView, MvxImageView, MvxListView, MvxRecyclerView, NavigationView, PagerSlidingTabStrip, PopupWindow, PopupWindowBackgroundState, ProgressWheel, RecycleListView, RecyclerView, ScrimInsetsFrameLayout, ScrollingViewBehavior_Layout, SearchView, SignInButton, SnackbarLayout, Spinner, SwitchCompat, TabItem, TabLayout, TextAppearance, TextInputLayout, Toolbar, View, ViewBackgroundHelper, ViewStubCompat;
			
			static Styleable()
			{
				ActionBar = new int[] { 2130772018, 2130772020, 2130772021, 2130772022, 2130772023, 2130772024, 2130772025, 2130772026, 2130772027, 2130772028, 2130772029, 2130772030, 2130772031, 2130772032, 2130772033, 2130772034, 2130772035, 2130772036, 2130772037, 2130772038, 2130772039, 2130772040, 2130772041, 2130772042, 2130772043, 2130772044, 2130772045, 2130772046, 2130772116 };
				ActionBarLayout = new int[] { 16842931 };
				ActionMenuItemView = new int[] { 16843071 };
				ActionMode = new int[] { 2130772018, 2130772024, 2130772025, 2130772029, 2130772031, 2130772047 };
				ActivityChooserView = new int[] { 2130772048, 2130772049 };
				AlertDialog = new int[] { 16842994, 2130772050, 2130772051, 2130772052, 2130772053, 2130772054, 2130772055 };
				AppBarLayout = new int[] { 16842964, 16843919, 16844096, 2130772045, 2130772263 };
				AppBarLayoutStates = new int[] { 2130772264, 2130772265 };
				AppBarLayout_Layout = new int[] { 2130772266, 2130772267 };
				AppCompatImageView = new int[] { 16843033, 2130772056, 2130772057, 2130772058 };
				AppCompatSeekBar = new int[] { 16843074, 2130772059, 2130772060, 2130772061 };
				AppCompatTextHelper = new int[] { 16842804, 16843117, 16843118, 16843119, 16843120, 16843666, 16843667 };
				AppCompatTextView = new int[] { 16842804, 2130772062, 2130772063, 2130772064, 2130772065, 2130772066, 2130772067, 2130772068 };
				AppCompatTheme = new int[] { 16842839, 16842926, 2130772069, 2130772070, 2130772071, 2130772072, 2130772073, 2130772074, 2130772075, 2130772076, 2130772077, 2130772078, 2130772079, 2130772080, 2130772081, 2130772082, 2130772083, 2130772084, 2130772085, 2130772086, 2130772087, 2130772088, 2130772089, 2130772090, 2130772091, 2130772092, 2130772093, 2130772094, 2130772095, 2130772096, 2130772097, 2130772098, 2130772099, 2130772100, 2130772101, 2130772102, 2130772103, 2130772104, 2130772105, 2130772106, 2130772107, 2130772108, 2130772109, 2130772110, 2130772111, 2130772112, 2130772113, 2130772114, 2130772115, 2130772116, 2130772117, 2130772118, 2130772119, 2130772120, 2130772121, 2130772122, 2130772123, 2130772124, 2130772125, 2130772126, 2130772127, 2130772128, 2130772129, 2130772130, 2130772131, 2130772132, 2130772133, 2130772134, 2130772135, 2130772136, 2130772137, 2130772138, 2130772139, 2130772140, 2130772141, 2130772142, 2130772143, 2130772144, 2130772145, 2130772146, 2130772147, 2130772148, 2130772149, 2130772150, 2130772151, 2130772152, 2130772153, 2130772154, 2130772155, 2130772156, 2130772157, 2130772158, 2130772159, 2130772160, 2130772161, 2130772162, 2130772163, 2130772164, 2130772165, 2130772166, 2130772167, 2130772168, 2130772169, 2130772170, 2130772171, 2130772172, 2130772173, 2130772174, 2130772175, 2130772176, 2130772177, 2130772178, 2130772179, 2130772180, 2130772181, 2130772182, 2130772183, 2130772184, 2130772185 };
				BottomNavigationView = new int[] { 2130772045, 2130772306, 2130772307, 2130772308, 2130772309 };
				BottomSheetBehavior_Layout = new int[] { 2130772268, 2130772269, 2130772270 };
				ButtonBarLayout = new int[] { 2130772186 };
				CardView = new int[] { 16843071, 16843072, 2130772006, 2130772007, 2130772008, 2130772009, 2130772010, 2130772011, 2130772012, 2130772013, 2130772014, 2130772015, 2130772016 };
				CollapsingToolbarLayout = new int[] { 2130772020, 2130772271, 2130772272, 2130772273, 2130772274, 2130772275, 2130772276, 2130772277, 2130772278, 2130772279, 2130772280, 2130772281, 2130772282, 2130772283, 2130772284, 2130772285 };
				CollapsingToolbarLayout_Layout = new int[] { 2130772286, 2130772287 };
				ColorStateListItem = new int[] { 16843173, 16843551, 2130772187 };
				CompoundButton = new int[] { 16843015, 2130772188, 2130772189 };
				CoordinatorLayout = new int[] { 2130772288, 2130772289 };
				CoordinatorLayout_Layout = new int[] { 16842931, 2130772290, 2130772291, 2130772292, 2130772293, 2130772294, 2130772295 };
				DesignTheme = new int[] { 2130772296, 2130772297, 2130772298 };
				DrawerArrowToggle = new int[] { 2130772190, 2130772191, 2130772192, 2130772193, 2130772194, 2130772195, 2130772196, 2130772197 };
				FloatingActionButton = new int[] { 2130772045, 2130772261, 2130772262, 2130772299, 2130772300, 2130772301, 2130772302, 2130772303, 2130772371, 2130772372, 2130772373, 2130772374, 2130772375, 2130772376 };
				FloatingActionButton_Behavior_Layout = new int[] { 2130772304 };
				FontFamily = new int[] { 2130772345, 2130772346, 2130772347, 2130772348, 2130772349, 2130772350 };
				FontFamilyFont = new int[] { 2130772351, 2130772352, 2130772353 };
				ForegroundLinearLayout = new int[] { 16843017, 16843264, 2130772305 };
				LinearLayoutCompat = new int[] { 16842927, 16842948, 16843046, 16843047, 16843048, 2130772028, 2130772198, 2130772199, 2130772200 };
				LinearLayoutCompat_Layout = new int[] { 16842931, 16842996, 16842997, 16843137 };
				ListPopupWindow = new int[] { 16843436, 16843437 };
				LoadingImageView = new int[] { 2130771991, 2130771992, 2130771993 };
				MapAttrs = new int[] { 2130771968, 2130771969, 2130771970, 2130771971, 2130771972, 2130771973, 2130771974, 2130771975, 2130771976, 2130771977, 2130771978, 2130771979, 2130771980, 2130771981, 2130771982, 2130771983, 2130771984, 2130771985, 2130771986, 2130771987, 2130771988, 2130771989, 2130771990 };
				MenuGroup = new int[] { 16842766, 16842960, 16843156, 16843230, 16843231, 16843232 };
				MenuItem = new int[] { 16842754, 16842766, 16842960, 16843014, 16843156, 16843230, 16843231, 16843233, 16843234, 16843235, 16843236, 16843237, 16843375, 2130772201, 2130772202, 2130772203, 2130772204, 2130772205, 2130772206, 2130772207, 2130772208, 2130772209, 2130772210 };
				MenuView = new int[] { 16842926, 16843052, 16843053, 16843054, 16843055, 16843056, 16843057, 2130772211, 2130772212 };
				MvxBinding = new int[] { 2130772378, 2130772379 };
				MvxControl = new int[] { 2130772380 };
				MvxExpandableListView = new int[] { 2130772383 };
				MvxImageView = new int[] { 2130772384 };
				MvxListView = new int[] { 2130772381, 2130772382 };
				MvxRecyclerView = new int[] { 2130772377 };
				NavigationView = new int[] { 16842964, 16842973, 16843039, 2130772045, 2130772306, 2130772307, 2130772308, 2130772309, 2130772310, 2130772311 };
				PagerSlidingTabStrip = new int[] { 2130772354, 2130772355, 2130772356, 2130772357, 2130772358, 2130772359, 2130772360, 2130772361, 2130772362, 2130772363, 2130772364, 2130772365, 2130772366, 2130772367, 2130772368, 2130772369, 2130772370 };
				PopupWindow = new int[] { 16843126, 16843465, 2130772213 };
				PopupWindowBackgroundState = new int[] { 2130772214 };
				ProgressWheel = new int[] { 2130772385, 2130772386, 2130772387, 2130772388, 2130772389, 2130772390, 2130772391, 2130772392, 2130772393, 2130772394, 2130772395, 2130772396 };
				RecycleListView = new int[] { 2130772215, 2130772216 };
				RecyclerView = new int[] { 16842948, 16842993, 2130771997, 2130771998, 2130771999, 2130772000, 2130772001, 2130772002, 2130772003, 2130772004, 2130772005 };
				ScrimInsetsFrameLayout = new int[] { 2130772312 };
				ScrollingViewBehavior_Layout = new int[] { 2130772313 };
				SearchView = new int[] { 16842970, 16843039, 16843296, 16843364, 2130772217, 2130772218, 2130772219, 2130772220, 2130772221, 2130772222, 2130772223, 2130772224, 2130772225, 2130772226, 2130772227, 2130772228, 2130772229 };
				SignInButton = new int[] { 2130771994, 2130771995, 2130771996 };
				SnackbarLayout = new int[] { 16843039, 2130772045, 2130772314 };
				Spinner = new int[] { 16842930, 16843126, 16843131, 16843362, 2130772046 };
				SwitchCompat = new int[] { 16843044, 16843045, 16843074, 2130772230, 2130772231, 2130772232, 2130772233, 2130772234, 2130772235, 2130772236, 2130772237, 2130772238, 2130772239, 2130772240 };
				TabItem = new int[] { 16842754, 16842994, 16843087 };
				TabLayout = new int[] { 2130772315, 2130772316, 2130772317, 2130772318, 2130772319, 2130772320, 2130772321, 2130772322, 2130772323, 2130772324, 2130772325, 2130772326, 2130772327, 2130772328, 2130772329, 2130772330 };
				TextAppearance = new int[] { 16842901, 16842902, 16842903, 16842904, 16842906, 16842907, 16843105, 16843106, 16843107, 16843108, 16843692, 2130772062, 2130772068 };
				TextInputLayout = new int[] { 16842906, 16843088, 2130772331, 2130772332, 2130772333, 2130772334, 2130772335, 2130772336, 2130772337, 2130772338, 2130772339, 2130772340, 2130772341, 2130772342, 2130772343, 2130772344 };
				Toolbar = new int[] { 16842927, 16843072, 2130772020, 2130772023, 2130772027, 2130772039, 2130772040, 2130772041, 2130772042, 2130772043, 2130772044, 2130772046, 2130772241, 2130772242, 2130772243, 2130772244, 2130772245, 2130772246, 2130772247, 2130772248, 2130772249, 2130772250, 2130772251, 2130772252, 2130772253, 2130772254, 2130772255, 2130772256, 2130772257 };
				View = new int[] { 16842752, 16842970, 2130772258, 2130772259, 2130772260 };
				ViewBackgroundHelper = new int[] { 16842964, 2130772261, 2130772262 };
				ViewStubCompat = new int[] { 16842960, 16842994, 16842995 };
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Styleable() {
			}
		}
	}
}
#pragma warning restore 1591
