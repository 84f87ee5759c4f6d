#pragma warning disable 1591

namespace com.dravavan {
	
	
	/// <summary>
	///  AUTO-GENERATED Class, do not modify
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource {
		
		static Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public static void UpdateIdValues() {
		}
		
		public partial class Animation {
			
			// aapt resource value: 0x7f040000
			public const int popup_animation = 2130968576;
			
			// aapt resource value: 0x7f040001
			public const int popup_slide = 2130968577;
			
			// aapt resource value: 0x7f040002
			public const int fadein = 2130968578;
			
			static Animation() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Animation() {
			}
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
			public const int blood_00000_2 = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int btn_default_normal = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int btn_default_pressed = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int button_bg = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int button_bg_on = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int button_diseases = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int button_diseases_256 = 2130837510;
			
			// aapt resource value: 0x7f020007
			public const int button_flag_bg2_256 = 2130837511;
			
			// aapt resource value: 0x7f020008
			public const int button_flag_bg_256 = 2130837512;
			
			// aapt resource value: 0x7f020009
			public const int button_language = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public const int button_resize = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public const int button_stockings = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public const int button_veins = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public const int button_veins_256 = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public const int ic_launcher = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public const int Icon = 2130837519;
			
			// aapt resource value: 0x7f020010
			public const int icon_close = 2130837520;
			
			// aapt resource value: 0x7f020011
			public const int icon_diseases_256 = 2130837521;
			
			// aapt resource value: 0x7f020012
			public const int icon_diseases_on_256 = 2130837522;
			
			// aapt resource value: 0x7f020013
			public const int icon_info_256 = 2130837523;
			
			// aapt resource value: 0x7f020014
			public const int icon_language_256 = 2130837524;
			
			// aapt resource value: 0x7f020015
			public const int icon_language_on_256 = 2130837525;
			
			// aapt resource value: 0x7f020016
			public const int icon_resize_256 = 2130837526;
			
			// aapt resource value: 0x7f020017
			public const int icon_resize_on_256 = 2130837527;
			
			// aapt resource value: 0x7f020018
			public const int icon_stockings_256 = 2130837528;
			
			// aapt resource value: 0x7f020019
			public const int icon_stockings_on_256 = 2130837529;
			
			// aapt resource value: 0x7f02001a
			public const int icon_veins_256 = 2130837530;
			
			// aapt resource value: 0x7f02001b
			public const int icon_veins_on_256 = 2130837531;
			
			// aapt resource value: 0x7f02001c
			public const int language_button = 2130837532;
			
			// aapt resource value: 0x7f02001d
			public const int popup_button_veins = 2130837533;
			
			// aapt resource value: 0x7f02001e
			public const int popup_info_scrollbar_thumb = 2130837534;
			
			// aapt resource value: 0x7f02001f
			public const int restart = 2130837535;
			
			// aapt resource value: 0x7f020020
			public const int scroll_thumb = 2130837536;
			
			// aapt resource value: 0x7f020021
			public const int scroll_thumb_64 = 2130837537;
			
			// aapt resource value: 0x7f020022
			public const int scroll_track = 2130837538;
			
			// aapt resource value: 0x7f020023
			public const int seekbar_progress = 2130837539;
			
			// aapt resource value: 0x7f020024
			public const int seekbar_thumb = 2130837540;
			
			// aapt resource value: 0x7f020025
			public const int seekbar_thumb_normal = 2130837541;
			
			// aapt resource value: 0x7f020026
			public const int dravavan_logo_512 = 2130837542;
			
			// aapt resource value: 0x7f020027
			public const int dravavan_logo_w_text = 2130837543;
			
			// aapt resource value: 0x7f020028
			public const int splash_logo = 2130837544;
			
			// aapt resource value: 0x7f020029
			public const int vein_pulse_1 = 2130837545;
			
			// aapt resource value: 0x7f02002a
			public const int vein_pulse_2 = 2130837546;
			
			// aapt resource value: 0x7f02002b
			public const int vein_pulse_3 = 2130837547;
			
			// aapt resource value: 0x7f02002c
			public const int vein_pulse_4 = 2130837548;
			
			// aapt resource value: 0x7f02002d
			public const int vein_pulse_5 = 2130837549;
			
			// aapt resource value: 0x7f02002e
			public const int vein_pulse_6 = 2130837550;
			
			// aapt resource value: 0x7f02002f
			public const int vein_pulse_7 = 2130837551;
			
			// aapt resource value: 0x7f020030
			public const int button_marker = 2130837552;
			
			// aapt resource value: 0x7f020031
			public const int flag = 2130837553;
			
			// aapt resource value: 0x7f020032
			public const int hq_animated = 2130837554;
			
			// aapt resource value: 0x7f020033
			public const int vorvenenbutton_golf = 2130837555;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		public partial class Id {
			
			// aapt resource value: 0x7f060016
			public const int MyButton = 2131099670;
			
			// aapt resource value: 0x7f060025
			public const int body_view = 2131099685;
			
			// aapt resource value: 0x7f060019
			public const int buttonDiseases = 2131099673;
			
			// aapt resource value: 0x7f06001d
			public const int buttonLanguage = 2131099677;
			
			// aapt resource value: 0x7f06001f
			public const int buttonResize = 2131099679;
			
			// aapt resource value: 0x7f06001b
			public const int buttonStockings = 2131099675;
			
			// aapt resource value: 0x7f060018
			public const int buttonVeins = 2131099672;
			
			// aapt resource value: 0x7f060014
			public const int button_cn = 2131099668;
			
			// aapt resource value: 0x7f06000d
			public const int button_de = 2131099661;
			
			// aapt resource value: 0x7f06000e
			public const int button_en = 2131099662;
			
			// aapt resource value: 0x7f06000f
			public const int button_es = 2131099663;
			
			// aapt resource value: 0x7f060010
			public const int button_fr = 2131099664;
			
			// aapt resource value: 0x7f060011
			public const int button_it = 2131099665;
			
			// aapt resource value: 0x7f060015
			public const int button_ko = 2131099669;
			
			// aapt resource value: 0x7f060012
			public const int button_po = 2131099666;
			
			// aapt resource value: 0x7f060013
			public const int button_ru = 2131099667;
			
			// aapt resource value: 0x7f060026
			public const int footnote_view = 2131099686;
			
			// aapt resource value: 0x7f060001
			public const int frameLayout1 = 2131099649;
			
			// aapt resource value: 0x7f060002
			public const int frameLayout2 = 2131099650;
			
			// aapt resource value: 0x7f06000c
			public const int language_center_view = 2131099660;
			
			// aapt resource value: 0x7f060007
			public const int language_view = 2131099655;
			
			// aapt resource value: 0x7f060017
			public const int linear1 = 2131099671;
			
			// aapt resource value: 0x7f060021
			public const int linearLayout1 = 2131099681;
			
			// aapt resource value: 0x7f060029
			public const int linearLayout2 = 2131099689;
			
			// aapt resource value: 0x7f060022
			public const int linearLayout3 = 2131099682;
			
			// aapt resource value: 0x7f060005
			public const int logo_view = 2131099653;
			
			// aapt resource value: 0x7f060006
			public const int menu1 = 2131099654;
			
			// aapt resource value: 0x7f060000
			public const int menu_center_view = 2131099648;
			
			// aapt resource value: 0x7f060028
			public const int popup_close = 2131099688;
			
			// aapt resource value: 0x7f06002b
			public const int popup_info = 2131099691;
			
			// aapt resource value: 0x7f06002c
			public const int popup_progress = 2131099692;
			
			// aapt resource value: 0x7f06002d
			public const int popup_restart = 2131099693;
			
			// aapt resource value: 0x7f060027
			public const int popup_title = 2131099687;
			
			// aapt resource value: 0x7f06002a
			public const int popup_video = 2131099690;
			
			// aapt resource value: 0x7f06000b
			public const int relativeLayout1 = 2131099659;
			
			// aapt resource value: 0x7f060023
			public const int scrollView1 = 2131099683;
			
			// aapt resource value: 0x7f060009
			public const int textView1 = 2131099657;
			
			// aapt resource value: 0x7f06001a
			public const int textView2 = 2131099674;
			
			// aapt resource value: 0x7f06001c
			public const int textView3 = 2131099676;
			
			// aapt resource value: 0x7f06001e
			public const int textView4 = 2131099678;
			
			// aapt resource value: 0x7f060020
			public const int textView5 = 2131099680;
			
			// aapt resource value: 0x7f060024
			public const int title_view = 2131099684;
			
			// aapt resource value: 0x7f060008
			public const int version = 2131099656;
			
			// aapt resource value: 0x7f060004
			public const int video = 2131099652;
			
			// aapt resource value: 0x7f060003
			public const int video_bg = 2131099651;
			
			// aapt resource value: 0x7f06000a
			public const int view1 = 2131099658;
			
			// aapt resource value: 0x7f06002e
			public const int btnChineseLang = 2131099694;
			
			// aapt resource value: 0x7f06002f
			public const int btnEnglishLang = 2131099695;
			
			// aapt resource value: 0x7f060030
			public const int btnFrenchLang = 2131099696;
			
			// aapt resource value: 0x7f060031
			public const int btnGermanLang = 2131099697;
			
			// aapt resource value: 0x7f060032
			public const int btnItalianLang = 2131099698;
			
			// aapt resource value: 0x7f060033
			public const int btnKoreanLang = 2131099699;
			
			// aapt resource value: 0x7f060034
			public const int btnPortugeseLang = 2131099700;
			
			// aapt resource value: 0x7f060035
			public const int btnRussianLang = 2131099701;
			
			// aapt resource value: 0x7f060036
			public const int btnSpanishLang = 2131099702;
			
			// aapt resource value: 0x7f060037
			public const int buttonFullscreenResize = 2131099703;
			
			// aapt resource value: 0x7f060038
			public const int buttonVeinsResize = 2131099704;
			
			// aapt resource value: 0x7f060039
			public const int centerImage = 2131099705;
			
			// aapt resource value: 0x7f06003a
			public const int contentFrame = 2131099706;
			
			// aapt resource value: 0x7f06003b
			public const int frame = 2131099707;
			
			// aapt resource value: 0x7f06003c
			public const int languageChooser = 2131099708;
			
			// aapt resource value: 0x7f06003d
			public const int logo = 2131099709;
			
			// aapt resource value: 0x7f06003e
			public const int menuLabelDiseases = 2131099710;
			
			// aapt resource value: 0x7f06003f
			public const int menuLabelFullscreenResize = 2131099711;
			
			// aapt resource value: 0x7f060040
			public const int menuLabelLanguage = 2131099712;
			
			// aapt resource value: 0x7f060041
			public const int menuLabelStockings = 2131099713;
			
			// aapt resource value: 0x7f060042
			public const int menuLabelVeinsResize = 2131099714;
			
			// aapt resource value: 0x7f060043
			public const int popupInfoBody = 2131099715;
			
			// aapt resource value: 0x7f060044
			public const int popupInfoFootNote = 2131099716;
			
			// aapt resource value: 0x7f060045
			public const int popupInfoTitle = 2131099717;
			
			// aapt resource value: 0x7f060046
			public const int popupVideo = 2131099718;
			
			// aapt resource value: 0x7f060047
			public const int popupVideoClose = 2131099719;
			
			// aapt resource value: 0x7f060048
			public const int popupVideoInfo = 2131099720;
			
			// aapt resource value: 0x7f060049
			public const int popupVideoProgress = 2131099721;
			
			// aapt resource value: 0x7f06004a
			public const int popupVideoRestart = 2131099722;
			
			// aapt resource value: 0x7f06004b
			public const int popupVideoTitle = 2131099723;
			
			// aapt resource value: 0x7f06004c
			public const int topLevelFrame = 2131099724;
			
			// aapt resource value: 0x7f06004d
			public const int videoBg = 2131099725;
			
			// aapt resource value: 0x7f06004e
			public const int videoTexture = 2131099726;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public partial class Layout {
			
			// aapt resource value: 0x7f030000
			public const int body = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int LanguageChooser = 2130903041;
			
			// aapt resource value: 0x7f030002
			public const int Main = 2130903042;
			
			// aapt resource value: 0x7f030003
			public const int Menu = 2130903043;
			
			// aapt resource value: 0x7f030004
			public const int MenuVeins = 2130903044;
			
			// aapt resource value: 0x7f030005
			public const int popup_info = 2130903045;
			
			// aapt resource value: 0x7f030006
			public const int popup_video = 2130903046;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public partial class Raw {
			
			// aapt resource value: 0x7f050000
			public const int Blood24px720 = 2131034112;
			
			// aapt resource value: 0x7f050001
			public const int Blood25px1920 = 2131034113;
			
			// aapt resource value: 0x7f050002
			public const int blood_animated = 2131034114;
			
			// aapt resource value: 0x7f050003
			public const int VideoBG146 = 2131034115;
			
			// aapt resource value: 0x7f050004
			public const int VideoBG142 = 2131034116;
			
			// aapt resource value: 0x7f050005
			public const int Stocking25p = 2131034117;
			
			// aapt resource value: 0x7f050006
			public const int Stocking25p_animated = 2131034118;
			
			// aapt resource value: 0x7f050007
			public const int Stockings = 2131034119;
			
			// aapt resource value: 0x7f050008
			public const int VideoBG140 = 2131034120;
			
			// aapt resource value: 0x7f050009
			public const int VideoBG147 = 2131034121;
			
			// aapt resource value: 0x7f05000a
			public const int VideoBG144 = 2131034122;
			
			// aapt resource value: 0x7f05000b
			public const int date_background_full_hd = 2131034123;
			
			// aapt resource value: 0x7f05000c
			public const int date_background_hd = 2131034124;
			
			// aapt resource value: 0x7f05000d
			public const int icon_bein = 2131034125;
			
			// aapt resource value: 0x7f05000e
			public const int VideoBG149a = 2131034126;
			
			// aapt resource value: 0x7f05000f
			public const int VideoBG149b = 2131034127;
			
			static Raw() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Raw() {
			}
		}
		
		public partial class String {
			
			// aapt resource value: 0x7f070001
			public const int ApplicationName = 2131165185;
			
			// aapt resource value: 0x7f070000
			public const int Hello = 2131165184;
			
			// aapt resource value: 0x7f070003
			public const int icon_diseases = 2131165187;
			
			// aapt resource value: 0x7f070005
			public const int icon_language = 2131165189;
			
			// aapt resource value: 0x7f070006
			public const int icon_resize = 2131165190;
			
			// aapt resource value: 0x7f070004
			public const int icon_stockings = 2131165188;
			
			// aapt resource value: 0x7f070002
			public const int icon_veins = 2131165186;
			
			// aapt resource value: 0x7f0700db
			public const int infobase_disease_info_text_1_cn = 2131165403;
			
			// aapt resource value: 0x7f070009
			public const int infobase_disease_info_text_1_de = 2131165193;
			
			// aapt resource value: 0x7f070027
			public const int infobase_disease_info_text_1_en = 2131165223;
			
			// aapt resource value: 0x7f070081
			public const int infobase_disease_info_text_1_es = 2131165313;
			
			// aapt resource value: 0x7f070063
			public const int infobase_disease_info_text_1_fr = 2131165283;
			
			// aapt resource value: 0x7f07009f
			public const int infobase_disease_info_text_1_it = 2131165343;
			
			// aapt resource value: 0x7f0700f9
			public const int infobase_disease_info_text_1_ko = 2131165433;
			
			// aapt resource value: 0x7f070045
			public const int infobase_disease_info_text_1_po = 2131165253;
			
			// aapt resource value: 0x7f0700bd
			public const int infobase_disease_info_text_1_ru = 2131165373;
			
			// aapt resource value: 0x7f0700de
			public const int infobase_disease_info_text_2_cn = 2131165406;
			
			// aapt resource value: 0x7f07000c
			public const int infobase_disease_info_text_2_de = 2131165196;
			
			// aapt resource value: 0x7f07002a
			public const int infobase_disease_info_text_2_en = 2131165226;
			
			// aapt resource value: 0x7f070084
			public const int infobase_disease_info_text_2_es = 2131165316;
			
			// aapt resource value: 0x7f070066
			public const int infobase_disease_info_text_2_fr = 2131165286;
			
			// aapt resource value: 0x7f0700a2
			public const int infobase_disease_info_text_2_it = 2131165346;
			
			// aapt resource value: 0x7f0700fc
			public const int infobase_disease_info_text_2_ko = 2131165436;
			
			// aapt resource value: 0x7f070048
			public const int infobase_disease_info_text_2_po = 2131165256;
			
			// aapt resource value: 0x7f0700c0
			public const int infobase_disease_info_text_2_ru = 2131165376;
			
			// aapt resource value: 0x7f0700e1
			public const int infobase_disease_info_text_3_cn = 2131165409;
			
			// aapt resource value: 0x7f07000f
			public const int infobase_disease_info_text_3_de = 2131165199;
			
			// aapt resource value: 0x7f07002d
			public const int infobase_disease_info_text_3_en = 2131165229;
			
			// aapt resource value: 0x7f070087
			public const int infobase_disease_info_text_3_es = 2131165319;
			
			// aapt resource value: 0x7f070069
			public const int infobase_disease_info_text_3_fr = 2131165289;
			
			// aapt resource value: 0x7f0700a5
			public const int infobase_disease_info_text_3_it = 2131165349;
			
			// aapt resource value: 0x7f0700ff
			public const int infobase_disease_info_text_3_ko = 2131165439;
			
			// aapt resource value: 0x7f07004b
			public const int infobase_disease_info_text_3_po = 2131165259;
			
			// aapt resource value: 0x7f0700c3
			public const int infobase_disease_info_text_3_ru = 2131165379;
			
			// aapt resource value: 0x7f0700e4
			public const int infobase_disease_info_text_4_cn = 2131165412;
			
			// aapt resource value: 0x7f070012
			public const int infobase_disease_info_text_4_de = 2131165202;
			
			// aapt resource value: 0x7f070030
			public const int infobase_disease_info_text_4_en = 2131165232;
			
			// aapt resource value: 0x7f07008a
			public const int infobase_disease_info_text_4_es = 2131165322;
			
			// aapt resource value: 0x7f07006c
			public const int infobase_disease_info_text_4_fr = 2131165292;
			
			// aapt resource value: 0x7f0700a8
			public const int infobase_disease_info_text_4_it = 2131165352;
			
			// aapt resource value: 0x7f070102
			public const int infobase_disease_info_text_4_ko = 2131165442;
			
			// aapt resource value: 0x7f07004e
			public const int infobase_disease_info_text_4_po = 2131165262;
			
			// aapt resource value: 0x7f0700c6
			public const int infobase_disease_info_text_4_ru = 2131165382;
			
			// aapt resource value: 0x7f0700e7
			public const int infobase_disease_info_text_5_cn = 2131165415;
			
			// aapt resource value: 0x7f070015
			public const int infobase_disease_info_text_5_de = 2131165205;
			
			// aapt resource value: 0x7f070033
			public const int infobase_disease_info_text_5_en = 2131165235;
			
			// aapt resource value: 0x7f07008d
			public const int infobase_disease_info_text_5_es = 2131165325;
			
			// aapt resource value: 0x7f07006f
			public const int infobase_disease_info_text_5_fr = 2131165295;
			
			// aapt resource value: 0x7f0700ab
			public const int infobase_disease_info_text_5_it = 2131165355;
			
			// aapt resource value: 0x7f070105
			public const int infobase_disease_info_text_5_ko = 2131165445;
			
			// aapt resource value: 0x7f070051
			public const int infobase_disease_info_text_5_po = 2131165265;
			
			// aapt resource value: 0x7f0700c9
			public const int infobase_disease_info_text_5_ru = 2131165385;
			
			// aapt resource value: 0x7f0700ea
			public const int infobase_disease_info_text_6_cn = 2131165418;
			
			// aapt resource value: 0x7f070018
			public const int infobase_disease_info_text_6_de = 2131165208;
			
			// aapt resource value: 0x7f070036
			public const int infobase_disease_info_text_6_en = 2131165238;
			
			// aapt resource value: 0x7f070090
			public const int infobase_disease_info_text_6_es = 2131165328;
			
			// aapt resource value: 0x7f070072
			public const int infobase_disease_info_text_6_fr = 2131165298;
			
			// aapt resource value: 0x7f0700ae
			public const int infobase_disease_info_text_6_it = 2131165358;
			
			// aapt resource value: 0x7f070108
			public const int infobase_disease_info_text_6_ko = 2131165448;
			
			// aapt resource value: 0x7f070054
			public const int infobase_disease_info_text_6_po = 2131165268;
			
			// aapt resource value: 0x7f0700cc
			public const int infobase_disease_info_text_6_ru = 2131165388;
			
			// aapt resource value: 0x7f0700da
			public const int infobase_disease_info_title_1_cn = 2131165402;
			
			// aapt resource value: 0x7f070008
			public const int infobase_disease_info_title_1_de = 2131165192;
			
			// aapt resource value: 0x7f070026
			public const int infobase_disease_info_title_1_en = 2131165222;
			
			// aapt resource value: 0x7f070080
			public const int infobase_disease_info_title_1_es = 2131165312;
			
			// aapt resource value: 0x7f070062
			public const int infobase_disease_info_title_1_fr = 2131165282;
			
			// aapt resource value: 0x7f07009e
			public const int infobase_disease_info_title_1_it = 2131165342;
			
			// aapt resource value: 0x7f0700f8
			public const int infobase_disease_info_title_1_ko = 2131165432;
			
			// aapt resource value: 0x7f070044
			public const int infobase_disease_info_title_1_po = 2131165252;
			
			// aapt resource value: 0x7f0700bc
			public const int infobase_disease_info_title_1_ru = 2131165372;
			
			// aapt resource value: 0x7f0700dd
			public const int infobase_disease_info_title_2_cn = 2131165405;
			
			// aapt resource value: 0x7f07000b
			public const int infobase_disease_info_title_2_de = 2131165195;
			
			// aapt resource value: 0x7f070029
			public const int infobase_disease_info_title_2_en = 2131165225;
			
			// aapt resource value: 0x7f070083
			public const int infobase_disease_info_title_2_es = 2131165315;
			
			// aapt resource value: 0x7f070065
			public const int infobase_disease_info_title_2_fr = 2131165285;
			
			// aapt resource value: 0x7f0700a1
			public const int infobase_disease_info_title_2_it = 2131165345;
			
			// aapt resource value: 0x7f0700fb
			public const int infobase_disease_info_title_2_ko = 2131165435;
			
			// aapt resource value: 0x7f070047
			public const int infobase_disease_info_title_2_po = 2131165255;
			
			// aapt resource value: 0x7f0700bf
			public const int infobase_disease_info_title_2_ru = 2131165375;
			
			// aapt resource value: 0x7f0700e0
			public const int infobase_disease_info_title_3_cn = 2131165408;
			
			// aapt resource value: 0x7f07000e
			public const int infobase_disease_info_title_3_de = 2131165198;
			
			// aapt resource value: 0x7f07002c
			public const int infobase_disease_info_title_3_en = 2131165228;
			
			// aapt resource value: 0x7f070086
			public const int infobase_disease_info_title_3_es = 2131165318;
			
			// aapt resource value: 0x7f070068
			public const int infobase_disease_info_title_3_fr = 2131165288;
			
			// aapt resource value: 0x7f0700a4
			public const int infobase_disease_info_title_3_it = 2131165348;
			
			// aapt resource value: 0x7f0700fe
			public const int infobase_disease_info_title_3_ko = 2131165438;
			
			// aapt resource value: 0x7f07004a
			public const int infobase_disease_info_title_3_po = 2131165258;
			
			// aapt resource value: 0x7f0700c2
			public const int infobase_disease_info_title_3_ru = 2131165378;
			
			// aapt resource value: 0x7f0700e3
			public const int infobase_disease_info_title_4_cn = 2131165411;
			
			// aapt resource value: 0x7f070011
			public const int infobase_disease_info_title_4_de = 2131165201;
			
			// aapt resource value: 0x7f07002f
			public const int infobase_disease_info_title_4_en = 2131165231;
			
			// aapt resource value: 0x7f070089
			public const int infobase_disease_info_title_4_es = 2131165321;
			
			// aapt resource value: 0x7f07006b
			public const int infobase_disease_info_title_4_fr = 2131165291;
			
			// aapt resource value: 0x7f0700a7
			public const int infobase_disease_info_title_4_it = 2131165351;
			
			// aapt resource value: 0x7f070101
			public const int infobase_disease_info_title_4_ko = 2131165441;
			
			// aapt resource value: 0x7f07004d
			public const int infobase_disease_info_title_4_po = 2131165261;
			
			// aapt resource value: 0x7f0700c5
			public const int infobase_disease_info_title_4_ru = 2131165381;
			
			// aapt resource value: 0x7f0700e6
			public const int infobase_disease_info_title_5_cn = 2131165414;
			
			// aapt resource value: 0x7f070014
			public const int infobase_disease_info_title_5_de = 2131165204;
			
			// aapt resource value: 0x7f070032
			public const int infobase_disease_info_title_5_en = 2131165234;
			
			// aapt resource value: 0x7f07008c
			public const int infobase_disease_info_title_5_es = 2131165324;
			
			// aapt resource value: 0x7f07006e
			public const int infobase_disease_info_title_5_fr = 2131165294;
			
			// aapt resource value: 0x7f0700aa
			public const int infobase_disease_info_title_5_it = 2131165354;
			
			// aapt resource value: 0x7f070104
			public const int infobase_disease_info_title_5_ko = 2131165444;
			
			// aapt resource value: 0x7f070050
			public const int infobase_disease_info_title_5_po = 2131165264;
			
			// aapt resource value: 0x7f0700c8
			public const int infobase_disease_info_title_5_ru = 2131165384;
			
			// aapt resource value: 0x7f0700e9
			public const int infobase_disease_info_title_6_cn = 2131165417;
			
			// aapt resource value: 0x7f070017
			public const int infobase_disease_info_title_6_de = 2131165207;
			
			// aapt resource value: 0x7f070035
			public const int infobase_disease_info_title_6_en = 2131165237;
			
			// aapt resource value: 0x7f07008f
			public const int infobase_disease_info_title_6_es = 2131165327;
			
			// aapt resource value: 0x7f070071
			public const int infobase_disease_info_title_6_fr = 2131165297;
			
			// aapt resource value: 0x7f0700ad
			public const int infobase_disease_info_title_6_it = 2131165357;
			
			// aapt resource value: 0x7f070107
			public const int infobase_disease_info_title_6_ko = 2131165447;
			
			// aapt resource value: 0x7f070053
			public const int infobase_disease_info_title_6_po = 2131165267;
			
			// aapt resource value: 0x7f0700cb
			public const int infobase_disease_info_title_6_ru = 2131165387;
			
			// aapt resource value: 0x7f0700d9
			public const int infobase_disease_title_1_cn = 2131165401;
			
			// aapt resource value: 0x7f070007
			public const int infobase_disease_title_1_de = 2131165191;
			
			// aapt resource value: 0x7f070025
			public const int infobase_disease_title_1_en = 2131165221;
			
			// aapt resource value: 0x7f07007f
			public const int infobase_disease_title_1_es = 2131165311;
			
			// aapt resource value: 0x7f070061
			public const int infobase_disease_title_1_fr = 2131165281;
			
			// aapt resource value: 0x7f07009d
			public const int infobase_disease_title_1_it = 2131165341;
			
			// aapt resource value: 0x7f0700f7
			public const int infobase_disease_title_1_ko = 2131165431;
			
			// aapt resource value: 0x7f070043
			public const int infobase_disease_title_1_po = 2131165251;
			
			// aapt resource value: 0x7f0700bb
			public const int infobase_disease_title_1_ru = 2131165371;
			
			// aapt resource value: 0x7f0700dc
			public const int infobase_disease_title_2_cn = 2131165404;
			
			// aapt resource value: 0x7f07000a
			public const int infobase_disease_title_2_de = 2131165194;
			
			// aapt resource value: 0x7f070028
			public const int infobase_disease_title_2_en = 2131165224;
			
			// aapt resource value: 0x7f070082
			public const int infobase_disease_title_2_es = 2131165314;
			
			// aapt resource value: 0x7f070064
			public const int infobase_disease_title_2_fr = 2131165284;
			
			// aapt resource value: 0x7f0700a0
			public const int infobase_disease_title_2_it = 2131165344;
			
			// aapt resource value: 0x7f0700fa
			public const int infobase_disease_title_2_ko = 2131165434;
			
			// aapt resource value: 0x7f070046
			public const int infobase_disease_title_2_po = 2131165254;
			
			// aapt resource value: 0x7f0700be
			public const int infobase_disease_title_2_ru = 2131165374;
			
			// aapt resource value: 0x7f0700df
			public const int infobase_disease_title_3_cn = 2131165407;
			
			// aapt resource value: 0x7f07000d
			public const int infobase_disease_title_3_de = 2131165197;
			
			// aapt resource value: 0x7f07002b
			public const int infobase_disease_title_3_en = 2131165227;
			
			// aapt resource value: 0x7f070085
			public const int infobase_disease_title_3_es = 2131165317;
			
			// aapt resource value: 0x7f070067
			public const int infobase_disease_title_3_fr = 2131165287;
			
			// aapt resource value: 0x7f0700a3
			public const int infobase_disease_title_3_it = 2131165347;
			
			// aapt resource value: 0x7f0700fd
			public const int infobase_disease_title_3_ko = 2131165437;
			
			// aapt resource value: 0x7f070049
			public const int infobase_disease_title_3_po = 2131165257;
			
			// aapt resource value: 0x7f0700c1
			public const int infobase_disease_title_3_ru = 2131165377;
			
			// aapt resource value: 0x7f0700e2
			public const int infobase_disease_title_4_cn = 2131165410;
			
			// aapt resource value: 0x7f070010
			public const int infobase_disease_title_4_de = 2131165200;
			
			// aapt resource value: 0x7f07002e
			public const int infobase_disease_title_4_en = 2131165230;
			
			// aapt resource value: 0x7f070088
			public const int infobase_disease_title_4_es = 2131165320;
			
			// aapt resource value: 0x7f07006a
			public const int infobase_disease_title_4_fr = 2131165290;
			
			// aapt resource value: 0x7f0700a6
			public const int infobase_disease_title_4_it = 2131165350;
			
			// aapt resource value: 0x7f070100
			public const int infobase_disease_title_4_ko = 2131165440;
			
			// aapt resource value: 0x7f07004c
			public const int infobase_disease_title_4_po = 2131165260;
			
			// aapt resource value: 0x7f0700c4
			public const int infobase_disease_title_4_ru = 2131165380;
			
			// aapt resource value: 0x7f0700e5
			public const int infobase_disease_title_5_cn = 2131165413;
			
			// aapt resource value: 0x7f070013
			public const int infobase_disease_title_5_de = 2131165203;
			
			// aapt resource value: 0x7f070031
			public const int infobase_disease_title_5_en = 2131165233;
			
			// aapt resource value: 0x7f07008b
			public const int infobase_disease_title_5_es = 2131165323;
			
			// aapt resource value: 0x7f07006d
			public const int infobase_disease_title_5_fr = 2131165293;
			
			// aapt resource value: 0x7f0700a9
			public const int infobase_disease_title_5_it = 2131165353;
			
			// aapt resource value: 0x7f070103
			public const int infobase_disease_title_5_ko = 2131165443;
			
			// aapt resource value: 0x7f07004f
			public const int infobase_disease_title_5_po = 2131165263;
			
			// aapt resource value: 0x7f0700c7
			public const int infobase_disease_title_5_ru = 2131165383;
			
			// aapt resource value: 0x7f0700e8
			public const int infobase_disease_title_6_cn = 2131165416;
			
			// aapt resource value: 0x7f070016
			public const int infobase_disease_title_6_de = 2131165206;
			
			// aapt resource value: 0x7f070034
			public const int infobase_disease_title_6_en = 2131165236;
			
			// aapt resource value: 0x7f07008e
			public const int infobase_disease_title_6_es = 2131165326;
			
			// aapt resource value: 0x7f070070
			public const int infobase_disease_title_6_fr = 2131165296;
			
			// aapt resource value: 0x7f0700ac
			public const int infobase_disease_title_6_it = 2131165356;
			
			// aapt resource value: 0x7f070106
			public const int infobase_disease_title_6_ko = 2131165446;
			
			// aapt resource value: 0x7f070052
			public const int infobase_disease_title_6_po = 2131165266;
			
			// aapt resource value: 0x7f0700ca
			public const int infobase_disease_title_6_ru = 2131165386;
			
			// aapt resource value: 0x7f0700f2
			public const int infobase_icon_title_1_cn = 2131165426;
			
			// aapt resource value: 0x7f070020
			public const int infobase_icon_title_1_de = 2131165216;
			
			// aapt resource value: 0x7f07003e
			public const int infobase_icon_title_1_en = 2131165246;
			
			// aapt resource value: 0x7f070098
			public const int infobase_icon_title_1_es = 2131165336;
			
			// aapt resource value: 0x7f07007a
			public const int infobase_icon_title_1_fr = 2131165306;
			
			// aapt resource value: 0x7f0700b6
			public const int infobase_icon_title_1_it = 2131165366;
			
			// aapt resource value: 0x7f070110
			public const int infobase_icon_title_1_ko = 2131165456;
			
			// aapt resource value: 0x7f07005c
			public const int infobase_icon_title_1_po = 2131165276;
			
			// aapt resource value: 0x7f0700d4
			public const int infobase_icon_title_1_ru = 2131165396;
			
			// aapt resource value: 0x7f0700f3
			public const int infobase_icon_title_2_cn = 2131165427;
			
			// aapt resource value: 0x7f070021
			public const int infobase_icon_title_2_de = 2131165217;
			
			// aapt resource value: 0x7f07003f
			public const int infobase_icon_title_2_en = 2131165247;
			
			// aapt resource value: 0x7f070099
			public const int infobase_icon_title_2_es = 2131165337;
			
			// aapt resource value: 0x7f07007b
			public const int infobase_icon_title_2_fr = 2131165307;
			
			// aapt resource value: 0x7f0700b7
			public const int infobase_icon_title_2_it = 2131165367;
			
			// aapt resource value: 0x7f070111
			public const int infobase_icon_title_2_ko = 2131165457;
			
			// aapt resource value: 0x7f07005d
			public const int infobase_icon_title_2_po = 2131165277;
			
			// aapt resource value: 0x7f0700d5
			public const int infobase_icon_title_2_ru = 2131165397;
			
			// aapt resource value: 0x7f0700f4
			public const int infobase_icon_title_3_cn = 2131165428;
			
			// aapt resource value: 0x7f070022
			public const int infobase_icon_title_3_de = 2131165218;
			
			// aapt resource value: 0x7f070040
			public const int infobase_icon_title_3_en = 2131165248;
			
			// aapt resource value: 0x7f07009a
			public const int infobase_icon_title_3_es = 2131165338;
			
			// aapt resource value: 0x7f07007c
			public const int infobase_icon_title_3_fr = 2131165308;
			
			// aapt resource value: 0x7f0700b8
			public const int infobase_icon_title_3_it = 2131165368;
			
			// aapt resource value: 0x7f070112
			public const int infobase_icon_title_3_ko = 2131165458;
			
			// aapt resource value: 0x7f07005e
			public const int infobase_icon_title_3_po = 2131165278;
			
			// aapt resource value: 0x7f0700d6
			public const int infobase_icon_title_3_ru = 2131165398;
			
			// aapt resource value: 0x7f0700f5
			public const int infobase_icon_title_4_cn = 2131165429;
			
			// aapt resource value: 0x7f070023
			public const int infobase_icon_title_4_de = 2131165219;
			
			// aapt resource value: 0x7f070041
			public const int infobase_icon_title_4_en = 2131165249;
			
			// aapt resource value: 0x7f07009b
			public const int infobase_icon_title_4_es = 2131165339;
			
			// aapt resource value: 0x7f07007d
			public const int infobase_icon_title_4_fr = 2131165309;
			
			// aapt resource value: 0x7f0700b9
			public const int infobase_icon_title_4_it = 2131165369;
			
			// aapt resource value: 0x7f070113
			public const int infobase_icon_title_4_ko = 2131165459;
			
			// aapt resource value: 0x7f07005f
			public const int infobase_icon_title_4_po = 2131165279;
			
			// aapt resource value: 0x7f0700d7
			public const int infobase_icon_title_4_ru = 2131165399;
			
			// aapt resource value: 0x7f0700f6
			public const int infobase_icon_title_5_cn = 2131165430;
			
			// aapt resource value: 0x7f070024
			public const int infobase_icon_title_5_de = 2131165220;
			
			// aapt resource value: 0x7f070042
			public const int infobase_icon_title_5_en = 2131165250;
			
			// aapt resource value: 0x7f07009c
			public const int infobase_icon_title_5_es = 2131165340;
			
			// aapt resource value: 0x7f07007e
			public const int infobase_icon_title_5_fr = 2131165310;
			
			// aapt resource value: 0x7f0700ba
			public const int infobase_icon_title_5_it = 2131165370;
			
			// aapt resource value: 0x7f070114
			public const int infobase_icon_title_5_ko = 2131165460;
			
			// aapt resource value: 0x7f070060
			public const int infobase_icon_title_5_po = 2131165280;
			
			// aapt resource value: 0x7f0700d8
			public const int infobase_icon_title_5_ru = 2131165400;
			
			// aapt resource value: 0x7f0700eb
			public const int infobase_vein_title_1_cn = 2131165419;
			
			// aapt resource value: 0x7f070019
			public const int infobase_vein_title_1_de = 2131165209;
			
			// aapt resource value: 0x7f070037
			public const int infobase_vein_title_1_en = 2131165239;
			
			// aapt resource value: 0x7f070091
			public const int infobase_vein_title_1_es = 2131165329;
			
			// aapt resource value: 0x7f070073
			public const int infobase_vein_title_1_fr = 2131165299;
			
			// aapt resource value: 0x7f0700af
			public const int infobase_vein_title_1_it = 2131165359;
			
			// aapt resource value: 0x7f070109
			public const int infobase_vein_title_1_ko = 2131165449;
			
			// aapt resource value: 0x7f070055
			public const int infobase_vein_title_1_po = 2131165269;
			
			// aapt resource value: 0x7f0700cd
			public const int infobase_vein_title_1_ru = 2131165389;
			
			// aapt resource value: 0x7f0700ec
			public const int infobase_vein_title_2_cn = 2131165420;
			
			// aapt resource value: 0x7f07001a
			public const int infobase_vein_title_2_de = 2131165210;
			
			// aapt resource value: 0x7f070038
			public const int infobase_vein_title_2_en = 2131165240;
			
			// aapt resource value: 0x7f070092
			public const int infobase_vein_title_2_es = 2131165330;
			
			// aapt resource value: 0x7f070074
			public const int infobase_vein_title_2_fr = 2131165300;
			
			// aapt resource value: 0x7f0700b0
			public const int infobase_vein_title_2_it = 2131165360;
			
			// aapt resource value: 0x7f07010a
			public const int infobase_vein_title_2_ko = 2131165450;
			
			// aapt resource value: 0x7f070056
			public const int infobase_vein_title_2_po = 2131165270;
			
			// aapt resource value: 0x7f0700ce
			public const int infobase_vein_title_2_ru = 2131165390;
			
			// aapt resource value: 0x7f0700ed
			public const int infobase_vein_title_3_cn = 2131165421;
			
			// aapt resource value: 0x7f07001b
			public const int infobase_vein_title_3_de = 2131165211;
			
			// aapt resource value: 0x7f070039
			public const int infobase_vein_title_3_en = 2131165241;
			
			// aapt resource value: 0x7f070093
			public const int infobase_vein_title_3_es = 2131165331;
			
			// aapt resource value: 0x7f070075
			public const int infobase_vein_title_3_fr = 2131165301;
			
			// aapt resource value: 0x7f0700b1
			public const int infobase_vein_title_3_it = 2131165361;
			
			// aapt resource value: 0x7f07010b
			public const int infobase_vein_title_3_ko = 2131165451;
			
			// aapt resource value: 0x7f070057
			public const int infobase_vein_title_3_po = 2131165271;
			
			// aapt resource value: 0x7f0700cf
			public const int infobase_vein_title_3_ru = 2131165391;
			
			// aapt resource value: 0x7f0700ee
			public const int infobase_vein_title_4_cn = 2131165422;
			
			// aapt resource value: 0x7f07001c
			public const int infobase_vein_title_4_de = 2131165212;
			
			// aapt resource value: 0x7f07003a
			public const int infobase_vein_title_4_en = 2131165242;
			
			// aapt resource value: 0x7f070094
			public const int infobase_vein_title_4_es = 2131165332;
			
			// aapt resource value: 0x7f070076
			public const int infobase_vein_title_4_fr = 2131165302;
			
			// aapt resource value: 0x7f0700b2
			public const int infobase_vein_title_4_it = 2131165362;
			
			// aapt resource value: 0x7f07010c
			public const int infobase_vein_title_4_ko = 2131165452;
			
			// aapt resource value: 0x7f070058
			public const int infobase_vein_title_4_po = 2131165272;
			
			// aapt resource value: 0x7f0700d0
			public const int infobase_vein_title_4_ru = 2131165392;
			
			// aapt resource value: 0x7f0700ef
			public const int infobase_vein_title_5_cn = 2131165423;
			
			// aapt resource value: 0x7f07001d
			public const int infobase_vein_title_5_de = 2131165213;
			
			// aapt resource value: 0x7f07003b
			public const int infobase_vein_title_5_en = 2131165243;
			
			// aapt resource value: 0x7f070095
			public const int infobase_vein_title_5_es = 2131165333;
			
			// aapt resource value: 0x7f070077
			public const int infobase_vein_title_5_fr = 2131165303;
			
			// aapt resource value: 0x7f0700b3
			public const int infobase_vein_title_5_it = 2131165363;
			
			// aapt resource value: 0x7f07010d
			public const int infobase_vein_title_5_ko = 2131165453;
			
			// aapt resource value: 0x7f070059
			public const int infobase_vein_title_5_po = 2131165273;
			
			// aapt resource value: 0x7f0700d1
			public const int infobase_vein_title_5_ru = 2131165393;
			
			// aapt resource value: 0x7f0700f0
			public const int infobase_vein_title_6_cn = 2131165424;
			
			// aapt resource value: 0x7f07001e
			public const int infobase_vein_title_6_de = 2131165214;
			
			// aapt resource value: 0x7f07003c
			public const int infobase_vein_title_6_en = 2131165244;
			
			// aapt resource value: 0x7f070096
			public const int infobase_vein_title_6_es = 2131165334;
			
			// aapt resource value: 0x7f070078
			public const int infobase_vein_title_6_fr = 2131165304;
			
			// aapt resource value: 0x7f0700b4
			public const int infobase_vein_title_6_it = 2131165364;
			
			// aapt resource value: 0x7f07010e
			public const int infobase_vein_title_6_ko = 2131165454;
			
			// aapt resource value: 0x7f07005a
			public const int infobase_vein_title_6_po = 2131165274;
			
			// aapt resource value: 0x7f0700d2
			public const int infobase_vein_title_6_ru = 2131165394;
			
			// aapt resource value: 0x7f0700f1
			public const int infobase_vein_title_7_cn = 2131165425;
			
			// aapt resource value: 0x7f07001f
			public const int infobase_vein_title_7_de = 2131165215;
			
			// aapt resource value: 0x7f07003d
			public const int infobase_vein_title_7_en = 2131165245;
			
			// aapt resource value: 0x7f070097
			public const int infobase_vein_title_7_es = 2131165335;
			
			// aapt resource value: 0x7f070079
			public const int infobase_vein_title_7_fr = 2131165305;
			
			// aapt resource value: 0x7f0700b5
			public const int infobase_vein_title_7_it = 2131165365;
			
			// aapt resource value: 0x7f07010f
			public const int infobase_vein_title_7_ko = 2131165455;
			
			// aapt resource value: 0x7f07005b
			public const int infobase_vein_title_7_po = 2131165275;
			
			// aapt resource value: 0x7f0700d3
			public const int infobase_vein_title_7_ru = 2131165395;
			
			// aapt resource value: 0x7f070115
			public const int infobase_disease_info_footnote_6_cn = 2131165461;
			
			// aapt resource value: 0x7f070116
			public const int infobase_disease_info_footnote_6_de = 2131165462;
			
			// aapt resource value: 0x7f070117
			public const int infobase_disease_info_footnote_6_en = 2131165463;
			
			// aapt resource value: 0x7f070118
			public const int infobase_disease_info_footnote_6_es = 2131165464;
			
			// aapt resource value: 0x7f070119
			public const int infobase_disease_info_footnote_6_fr = 2131165465;
			
			// aapt resource value: 0x7f07011a
			public const int infobase_disease_info_footnote_6_it = 2131165466;
			
			// aapt resource value: 0x7f07011b
			public const int infobase_disease_info_footnote_6_ko = 2131165467;
			
			// aapt resource value: 0x7f07011c
			public const int infobase_disease_info_footnote_6_po = 2131165468;
			
			// aapt resource value: 0x7f07011d
			public const int infobase_disease_info_footnote_6_ru = 2131165469;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
		
		public partial class Style {
			
			// aapt resource value: 0x7f080000
			public const int Theme_Splash = 2131230720;
			
			// aapt resource value: 0x7f08000a
			public const int language_button = 2131230730;
			
			// aapt resource value: 0x7f080001
			public const int menu_button_icon = 2131230721;
			
			// aapt resource value: 0x7f080002
			public const int menu_button_text = 2131230722;
			
			// aapt resource value: 0x7f080004
			public const int menu_popup_flag_text = 2131230724;
			
			// aapt resource value: 0x7f080003
			public const int popup_button_icon = 2131230723;
			
			// aapt resource value: 0x7f080008
			public const int popup_info_footnote = 2131230728;
			
			// aapt resource value: 0x7f080009
			public const int popup_info_scrollbar = 2131230729;
			
			// aapt resource value: 0x7f080007
			public const int popup_info_text = 2131230727;
			
			// aapt resource value: 0x7f080006
			public const int popup_info_title = 2131230726;
			
			// aapt resource value: 0x7f080005
			public const int popup_window_title = 2131230725;
			
			// aapt resource value: 0x7f08000b
			public const int FlagStyle = 2131230731;
			
			static Style() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
	}
}
#pragma warning restore 1591
