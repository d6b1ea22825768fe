#pragma warning disable 1591

namespace EldaVio.Droid {
	
	
	/// <summary>
	/// Helper class to get R.String values
	/// </summary>
	public partial class Resource {
		
		/// <summary>
		///  String resources. 
		/// </summary>
		public partial class String {
			/// <summary>String resource</summary>
			public const int abc_action_bar_home_description = 2131755121;
			
			/// <summary>String resource</summary>
			public const int abc_action_bar_up_description = 2131755122;
			
			/// <summary>String resource</summary>
			public const int abc_action_menu_overflow_description = 2131755123;
			
			/// <summary>String resource</summary>
			public const int abc_action_mode_done = 2131755124;
			
			/// <summary>String resource</summary>
			public const int abc_activity_chooser_view_see_all = 2131755125;
			
			/// <summary>String resource</summary>
			public const int abc_activitychooserview_choose_application = 2131755126;
			
			/// <summary>String resource</summary>
			public const int abc_capital_off = 2131755127;
			
			/// <summary>String resource</summary>
			public const int abc_capital_on = 2131755128;
			
			/// <summary>String resource</summary>
			public const int abc_menu_alt_shortcut_label = 2131755129;
			
			/// <summary>String resource</summary>
			public const int abc_menu_ctrl_shortcut_label = 2131755130;
			
			/// <summary>String resource</summary>
			public const int abc_menu_delete_shortcut_label = 2131755131;
			
			/// <summary>String resource</summary>
			public const int abc_menu_enter_shortcut_label = 2131755132;
			
			/// <summary>String resource</summary>
			public const int abc_menu_function_shortcut_label = 2131755133;
			
			/// <summary>String resource</summary>
			public const int abc_menu_meta_shortcut_label = 2131755134;
			
			/// <summary>String resource</summary>
			public const int abc_menu_shift_shortcut_label = 2131755135;
			
			/// <summary>String resource</summary>
			public const int abc_menu_space_shortcut_label = 2131755136;
			
			/// <summary>String resource</summary>
			public const int abc_menu_sym_shortcut_label = 2131755137;
			
			/// <summary>String resource</summary>
			public const int abc_prepend_shortcut_label = 2131755138;
			
			/// <summary>String resource</summary>
			public const int abc_search_hint = 2131755139;
			
			/// <summary>String resource</summary>
			public const int abc_searchview_description_clear = 2131755140;
			
			/// <summary>String resource</summary>
			public const int abc_searchview_description_query = 2131755141;
			
			/// <summary>String resource</summary>
			public const int abc_searchview_description_search = 2131755142;
			
			/// <summary>String resource</summary>
			public const int abc_searchview_description_submit = 2131755143;
			
			/// <summary>String resource</summary>
			public const int abc_searchview_description_voice = 2131755144;
			
			/// <summary>String resource</summary>
			public const int abc_shareactionprovider_share_with = 2131755145;
			
			/// <summary>String resource</summary>
			public const int abc_shareactionprovider_share_with_application = 2131755146;
			
			/// <summary>String resource</summary>
			public const int abc_toolbar_collapse_description = 2131755147;
			
			/// <summary>String resource</summary>
			public const int accept = 2131755148;
			
			/// <summary>String resource</summary>
			public const int addText = 2131755149;
			
			/// <summary>String resource</summary>
			public const int androidx_startup = 2131755150;
			
			/// <summary>String resource</summary>
			public const int app_name = 2131755151;
			
			/// <summary>String resource</summary>
			public const int appbar_scrolling_view_behavior = 2131755152;
			
			/// <summary>String resource</summary>
			public const int ApplicationName = 2131755008;
			
			/// <summary>String resource</summary>
			public const int blur = 2131755153;
			
			/// <summary>String resource</summary>
			public const int bottom_sheet_behavior = 2131755154;
			
			/// <summary>String resource</summary>
			public const int bottomsheet_action_expand_halfway = 2131755155;
			
			/// <summary>String resource</summary>
			public const int brightness = 2131755156;
			
			/// <summary>String resource</summary>
			public const int call_notification_answer_action = 2131755157;
			
			/// <summary>String resource</summary>
			public const int call_notification_answer_video_action = 2131755158;
			
			/// <summary>String resource</summary>
			public const int call_notification_decline_action = 2131755159;
			
			/// <summary>String resource</summary>
			public const int call_notification_hang_up_action = 2131755160;
			
			/// <summary>String resource</summary>
			public const int call_notification_incoming_text = 2131755161;
			
			/// <summary>String resource</summary>
			public const int call_notification_ongoing_text = 2131755162;
			
			/// <summary>String resource</summary>
			public const int call_notification_screening_text = 2131755163;
			
			/// <summary>String resource</summary>
			public const int cancel = 2131755164;
			
			/// <summary>String resource</summary>
			public const int cancel_drop = 2131755165;
			
			/// <summary>String resource</summary>
			public const int character_counter_content_description = 2131755166;
			
			/// <summary>String resource</summary>
			public const int character_counter_overflowed_content_description = 2131755167;
			
			/// <summary>String resource</summary>
			public const int character_counter_pattern = 2131755168;
			
			/// <summary>String resource</summary>
			public const int chd_AlgorithmStepsError = 2131755169;
			
			/// <summary>String resource</summary>
			public const int chd_BackgroundComparisonError = 2131755170;
			
			/// <summary>String resource</summary>
			public const int chd_BadAreaInAxial = 2131755171;
			
			/// <summary>String resource</summary>
			public const int chd_BarcodeDataFormatError = 2131755172;
			
			/// <summary>String resource</summary>
			public const int chd_BarcodeReadedWithErrors = 2131755173;
			
			/// <summary>String resource</summary>
			public const int chd_BarcodeSizeParamsError = 2131755174;
			
			/// <summary>String resource</summary>
			public const int chd_DocumentIsCancelling = 2131755175;
			
			/// <summary>String resource</summary>
			public const int chd_ElementShouldBeColored = 2131755176;
			
			/// <summary>String resource</summary>
			public const int chd_ElementShouldBeGrayscale = 2131755177;
			
			/// <summary>String resource</summary>
			public const int chd_ExceptionInModule = 2131755178;
			
			/// <summary>String resource</summary>
			public const int chd_FalseIPIParameters = 2131755179;
			
			/// <summary>String resource</summary>
			public const int chd_FalseLuminiscenceError = 2131755180;
			
			/// <summary>String resource</summary>
			public const int chd_FalseLuminiscenceInBlank = 2131755181;
			
			/// <summary>String resource</summary>
			public const int chd_FalseLuminiscenceInMRZ = 2131755182;
			
			/// <summary>String resource</summary>
			public const int chd_FibersNotFound = 2131755183;
			
			/// <summary>String resource</summary>
			public const int chd_FieldPosCorrector_Glares_In_Photo_Area = 2131755184;
			
			/// <summary>String resource</summary>
			public const int chd_FieldPosCorrector_Highlight_IR = 2131755185;
			
			/// <summary>String resource</summary>
			public const int chd_FieldsComparisonLogicError = 2131755186;
			
			/// <summary>String resource</summary>
			public const int chd_FingerprintsComparisonMismatch = 2131755187;
			
			/// <summary>String resource</summary>
			public const int chd_FinishedByTimeout = 2131755188;
			
			/// <summary>String resource</summary>
			public const int chd_FixedPatternError = 2131755189;
			
			/// <summary>String resource</summary>
			public const int chd_HoloAreasNotLoaded = 2131755190;
			
			/// <summary>String resource</summary>
			public const int chd_HoloElementShapeError = 2131755191;
			
			/// <summary>String resource</summary>
			public const int chd_HoloPhotoFaceComparisonFailed = 2131755192;
			
			/// <summary>String resource</summary>
			public const int chd_HoloPhotoFaceGlareInCenterAbsent = 2131755193;
			
			/// <summary>String resource</summary>
			public const int chd_HoloPhotoFaceNotDetected = 2131755194;
			
			/// <summary>String resource</summary>
			public const int chd_HologramElementAbsent = 2131755195;
			
			/// <summary>String resource</summary>
			public const int chd_HologramElementPresent = 2131755196;
			
			/// <summary>String resource</summary>
			public const int chd_HologramFramesIsAbsent = 2131755197;
			
			/// <summary>String resource</summary>
			public const int chd_HologramHoloFieldIsAbsent = 2131755198;
			
			/// <summary>String resource</summary>
			public const int chd_Hologram_Side_Top_Images_Absent = 2131755199;
			
			/// <summary>String resource</summary>
			public const int chd_IncorrectBackgroundLight = 2131755200;
			
			/// <summary>String resource</summary>
			public const int chd_IncorrectTextColor = 2131755201;
			
			/// <summary>String resource</summary>
			public const int chd_InternalError = 2131755202;
			
			/// <summary>String resource</summary>
			public const int chd_InvalidChecksum = 2131755203;
			
			/// <summary>String resource</summary>
			public const int chd_InvalidFieldFormat = 2131755204;
			
			/// <summary>String resource</summary>
			public const int chd_InvalidInputData = 2131755205;
			
			/// <summary>String resource</summary>
			public const int chd_InvisibleElementPresent = 2131755206;
			
			/// <summary>String resource</summary>
			public const int chd_LogicError = 2131755207;
			
			/// <summary>String resource</summary>
			public const int chd_LowContrastInIRLight = 2131755208;
			
			/// <summary>String resource</summary>
			public const int chd_MobileImages_LowLightConditions = 2131755209;
			
			/// <summary>String resource</summary>
			public const int chd_MobileImages_WhileUVNoDifference = 2131755210;
			
			/// <summary>String resource</summary>
			public const int chd_NecessaryImageNotFound = 2131755211;
			
			/// <summary>String resource</summary>
			public const int chd_NotAllBarcodesRead = 2131755212;
			
			/// <summary>String resource</summary>
			public const int chd_OVI_BadColor_Front = 2131755213;
			
			/// <summary>String resource</summary>
			public const int chd_OVI_BadColor_Percent = 2131755214;
			
			/// <summary>String resource</summary>
			public const int chd_OVI_BadColor_Side = 2131755215;
			
			/// <summary>String resource</summary>
			public const int chd_OVI_ColorInvariable = 2131755216;
			
			/// <summary>String resource</summary>
			public const int chd_OVI_InsufficientArea = 2131755218;
			
			/// <summary>String resource</summary>
			public const int chd_OVI_IR_Invisible = 2131755217;
			
			/// <summary>String resource</summary>
			public const int chd_OVI_Wide_Color_Spread = 2131755219;
			
			/// <summary>String resource</summary>
			public const int chd_Pass = 2131755220;
			
			/// <summary>String resource</summary>
			public const int chd_PhotoFalseLuminiscence = 2131755221;
			
			/// <summary>String resource</summary>
			public const int chd_PhotoPattern_DifferentColors = 2131755222;
			
			/// <summary>String resource</summary>
			public const int chd_PhotoPattern_DifferentLinesThickness = 2131755223;
			
			/// <summary>String resource</summary>
			public const int chd_PhotoPattern_IR_Visible = 2131755224;
			
			/// <summary>String resource</summary>
			public const int chd_PhotoPattern_Interrupted = 2131755225;
			
			/// <summary>String resource</summary>
			public const int chd_PhotoPattern_InvalidColor = 2131755226;
			
			/// <summary>String resource</summary>
			public const int chd_PhotoPattern_Not_Intersect = 2131755227;
			
			/// <summary>String resource</summary>
			public const int chd_PhotoPattern_PatternNotFound = 2131755228;
			
			/// <summary>String resource</summary>
			public const int chd_PhotoPattern_Shifted = 2131755229;
			
			/// <summary>String resource</summary>
			public const int chd_PhotoPattern_Shifted_Vert = 2131755230;
			
			/// <summary>String resource</summary>
			public const int chd_PhotoSidesNotFound = 2131755231;
			
			/// <summary>String resource</summary>
			public const int chd_PhotoSize_Is_Wrong = 2131755232;
			
			/// <summary>String resource</summary>
			public const int chd_PhotoWhiteIRDontMatch = 2131755233;
			
			/// <summary>String resource</summary>
			public const int chd_Photo_Corners_Is_Wrong = 2131755234;
			
			/// <summary>String resource</summary>
			public const int chd_Photo_IsNot_Rectangle = 2131755235;
			
			/// <summary>String resource</summary>
			public const int chd_PortraitComparison_NoLivePhoto = 2131755236;
			
			/// <summary>String resource</summary>
			public const int chd_PortraitComparison_NoPortraitDetected = 2131755237;
			
			/// <summary>String resource</summary>
			public const int chd_PortraitComparison_NoServiceLicense = 2131755238;
			
			/// <summary>String resource</summary>
			public const int chd_PortraitComparison_NoServiceReply = 2131755239;
			
			/// <summary>String resource</summary>
			public const int chd_PortraitComparison_NotEnoughImages = 2131755240;
			
			/// <summary>String resource</summary>
			public const int chd_PortraitComparison_PortraitsDiffer = 2131755241;
			
			/// <summary>String resource</summary>
			public const int chd_PortraitComparison_ServiceError = 2131755242;
			
			/// <summary>String resource</summary>
			public const int chd_SourcesComparisonError = 2131755243;
			
			/// <summary>String resource</summary>
			public const int chd_SpecksInUV = 2131755244;
			
			/// <summary>String resource</summary>
			public const int chd_SyntaxError = 2131755245;
			
			/// <summary>String resource</summary>
			public const int chd_TextColorShouldBeBlue = 2131755246;
			
			/// <summary>String resource</summary>
			public const int chd_TextColorShouldBeGreen = 2131755247;
			
			/// <summary>String resource</summary>
			public const int chd_TextColorShouldBeRed = 2131755248;
			
			/// <summary>String resource</summary>
			public const int chd_TextShouldBeBlack = 2131755249;
			
			/// <summary>String resource</summary>
			public const int chd_TooLowResolution = 2131755250;
			
			/// <summary>String resource</summary>
			public const int chd_TooManyObjects = 2131755251;
			
			/// <summary>String resource</summary>
			public const int chd_TooMuchShift = 2131755252;
			
			/// <summary>String resource</summary>
			public const int chd_TrueLuminiscenceError = 2131755253;
			
			/// <summary>String resource</summary>
			public const int chd_UncertainVerification = 2131755258;
			
			/// <summary>String resource</summary>
			public const int chd_Unknown = 2131755259;
			
			/// <summary>String resource</summary>
			public const int chd_UVDullPaperError = 2131755254;
			
			/// <summary>String resource</summary>
			public const int chd_UVDullPaper_Blank = 2131755255;
			
			/// <summary>String resource</summary>
			public const int chd_UVDullPaper_MRZ = 2131755256;
			
			/// <summary>String resource</summary>
			public const int chd_UVDullPaper_Photo = 2131755257;
			
			/// <summary>String resource</summary>
			public const int chd_VisibleElementAbsent = 2131755260;
			
			/// <summary>String resource</summary>
			public const int chip_text = 2131755261;
			
			/// <summary>String resource</summary>
			public const int circular = 2131755262;
			
			/// <summary>String resource</summary>
			public const int clear_text_end_icon_content_description = 2131755263;
			
			/// <summary>String resource</summary>
			public const int common_google_play_services_enable_button = 2131755264;
			
			/// <summary>String resource</summary>
			public const int common_google_play_services_enable_text = 2131755265;
			
			/// <summary>String resource</summary>
			public const int common_google_play_services_enable_title = 2131755266;
			
			/// <summary>String resource</summary>
			public const int common_google_play_services_install_button = 2131755267;
			
			/// <summary>String resource</summary>
			public const int common_google_play_services_install_text = 2131755268;
			
			/// <summary>String resource</summary>
			public const int common_google_play_services_install_title = 2131755269;
			
			/// <summary>String resource</summary>
			public const int common_google_play_services_notification_channel_name = 2131755270;
			
			/// <summary>String resource</summary>
			public const int common_google_play_services_notification_ticker = 2131755271;
			
			/// <summary>String resource</summary>
			public const int common_google_play_services_unknown_issue = 2131755272;
			
			/// <summary>String resource</summary>
			public const int common_google_play_services_unsupported_text = 2131755273;
			
			/// <summary>String resource</summary>
			public const int common_google_play_services_update_button = 2131755274;
			
			/// <summary>String resource</summary>
			public const int common_google_play_services_update_text = 2131755275;
			
			/// <summary>String resource</summary>
			public const int common_google_play_services_update_title = 2131755276;
			
			/// <summary>String resource</summary>
			public const int common_google_play_services_updating_text = 2131755277;
			
			/// <summary>String resource</summary>
			public const int common_google_play_services_wear_update_text = 2131755278;
			
			/// <summary>String resource</summary>
			public const int common_open_on_phone = 2131755279;
			
			/// <summary>String resource</summary>
			public const int common_signin_button_text = 2131755280;
			
			/// <summary>String resource</summary>
			public const int common_signin_button_text_long = 2131755281;
			
			/// <summary>String resource</summary>
			public const int contrast = 2131755282;
			
			/// <summary>String resource</summary>
			public const int copy = 2131755283;
			
			/// <summary>String resource</summary>
			public const int copy_toast_msg = 2131755284;
			
			/// <summary>String resource</summary>
			public const int Crop = 2131755009;
			
			/// <summary>String resource</summary>
			public const int day_name_format = 2131755285;
			
			/// <summary>String resource</summary>
			public const int decline = 2131755286;
			
			/// <summary>String resource</summary>
			public const int default_web_client_id = 2131755287;
			
			/// <summary>String resource</summary>
			public const int drop_above = 2131755288;
			
			/// <summary>String resource</summary>
			public const int drop_below = 2131755289;
			
			/// <summary>String resource</summary>
			public const int editText = 2131755290;
			
			/// <summary>String resource</summary>
			public const int ellipse = 2131755291;
			
			/// <summary>String resource</summary>
			public const int EnterText = 2131755010;
			
			/// <summary>String resource</summary>
			public const int errLDS_AA_IncorrectTrailer = 2131755292;
			
			/// <summary>String resource</summary>
			public const int errLDS_AA_PublicKey_IncorrectData = 2131755293;
			
			/// <summary>String resource</summary>
			public const int errLDS_AA_PublicKey_IncorrectParameters = 2131755294;
			
			/// <summary>String resource</summary>
			public const int errLDS_AA_PublicKey_UndefinedParameters = 2131755295;
			
			/// <summary>String resource</summary>
			public const int errLDS_AA_PublicKey_UnsupportedAlgorithm = 2131755296;
			
			/// <summary>String resource</summary>
			public const int errLDS_AA_Signature_IncorrectData = 2131755297;
			
			/// <summary>String resource</summary>
			public const int errLDS_AA_UnsupportedDigestAlgorithm = 2131755298;
			
			/// <summary>String resource</summary>
			public const int errLDS_AA_UnsupportedRecoveryScheme = 2131755299;
			
			/// <summary>String resource</summary>
			public const int errLDS_ASN_Certificate_Extensions_IncorrectData = 2131755300;
			
			/// <summary>String resource</summary>
			public const int errLDS_ASN_Certificate_IncorrectData = 2131755301;
			
			/// <summary>String resource</summary>
			public const int errLDS_ASN_Certificate_Issuer_IncorrectData = 2131755302;
			
			/// <summary>String resource</summary>
			public const int errLDS_ASN_Certificate_SN_IncorrectData = 2131755303;
			
			/// <summary>String resource</summary>
			public const int errLDS_ASN_Certificate_Signature_IncorrectData = 2131755304;
			
			/// <summary>String resource</summary>
			public const int errLDS_ASN_Certificate_SubjectPK_IncorrectData = 2131755305;
			
			/// <summary>String resource</summary>
			public const int errLDS_ASN_Certificate_Subject_IncorrectData = 2131755306;
			
			/// <summary>String resource</summary>
			public const int errLDS_ASN_Certificate_Validity_IncorrectData = 2131755307;
			
			/// <summary>String resource</summary>
			public const int errLDS_ASN_Certificate_Version_IncorrectData = 2131755308;
			
			/// <summary>String resource</summary>
			public const int errLDS_ASN_Contents_UnexpectedData = 2131755309;
			
			/// <summary>String resource</summary>
			public const int errLDS_ASN_IncorrectData = 2131755310;
			
			/// <summary>String resource</summary>
			public const int errLDS_ASN_LDSObject_DGHashes_IncorrectData = 2131755311;
			
			/// <summary>String resource</summary>
			public const int errLDS_ASN_LDSObject_DigestAlgorithm_IncorrectData = 2131755312;
			
			/// <summary>String resource</summary>
			public const int errLDS_ASN_LDSObject_IncorrectData = 2131755313;
			
			/// <summary>String resource</summary>
			public const int errLDS_ASN_LDSObject_VersionInfo_IncorrectData = 2131755314;
			
			/// <summary>String resource</summary>
			public const int errLDS_ASN_LDSObject_Version_IncorrectData = 2131755315;
			
			/// <summary>String resource</summary>
			public const int errLDS_ASN_NotEnoughData = 2131755316;
			
			/// <summary>String resource</summary>
			public const int errLDS_ASN_SignedData_DigestAlgorithms_IncorrectData = 2131755317;
			
			/// <summary>String resource</summary>
			public const int errLDS_ASN_SignedData_EncapContents_IncorrectData = 2131755318;
			
			/// <summary>String resource</summary>
			public const int errLDS_ASN_SignedData_IncorrectData = 2131755319;
			
			/// <summary>String resource</summary>
			public const int errLDS_ASN_SignedData_Version_IncorrectData = 2131755320;
			
			/// <summary>String resource</summary>
			public const int errLDS_ASN_SignerInfo_DigestAlg_IncorrectData = 2131755321;
			
			/// <summary>String resource</summary>
			public const int errLDS_ASN_SignerInfo_IncorrectData = 2131755322;
			
			/// <summary>String resource</summary>
			public const int errLDS_ASN_SignerInfo_SID_IncorrectData = 2131755323;
			
			/// <summary>String resource</summary>
			public const int errLDS_ASN_SignerInfo_SignAlg_IncorrectData = 2131755324;
			
			/// <summary>String resource</summary>
			public const int errLDS_ASN_SignerInfo_Signature_IncorrectData = 2131755325;
			
			/// <summary>String resource</summary>
			public const int errLDS_ASN_SignerInfo_SignedAttrs_IncorrectData = 2131755326;
			
			/// <summary>String resource</summary>
			public const int errLDS_ASN_SignerInfo_UnsignedAttrs_IncorrectData = 2131755327;
			
			/// <summary>String resource</summary>
			public const int errLDS_ASN_SignerInfo_Version_IncorrectData = 2131755328;
			
			/// <summary>String resource</summary>
			public const int errLDS_Auth_AlgorithmParametersDataInvalid = 2131755329;
			
			/// <summary>String resource</summary>
			public const int errLDS_Auth_AlgorithmParametersNotDefined = 2131755330;
			
			/// <summary>String resource</summary>
			public const int errLDS_Auth_Error = 2131755331;
			
			/// <summary>String resource</summary>
			public const int errLDS_Auth_MessedAlgorithms = 2131755332;
			
			/// <summary>String resource</summary>
			public const int errLDS_Auth_PublicKeyDataInvalid = 2131755333;
			
			/// <summary>String resource</summary>
			public const int errLDS_Auth_SignatureCheckFailed = 2131755334;
			
			/// <summary>String resource</summary>
			public const int errLDS_Auth_SignatureDataIncorrect = 2131755335;
			
			/// <summary>String resource</summary>
			public const int errLDS_Auth_SignatureDataInvalid = 2131755336;
			
			/// <summary>String resource</summary>
			public const int errLDS_Auth_SignerInfo_CantFindCertificate = 2131755337;
			
			/// <summary>String resource</summary>
			public const int errLDS_Auth_UnsupportedDigestAlgorithm = 2131755338;
			
			/// <summary>String resource</summary>
			public const int errLDS_Auth_UnsupportedPublicKeyAlgorithm = 2131755339;
			
			/// <summary>String resource</summary>
			public const int errLDS_Auth_UnsupportedSignatureAlgorithm = 2131755340;
			
			/// <summary>String resource</summary>
			public const int errLDS_CA_CantFindDomainParameters = 2131755341;
			
			/// <summary>String resource</summary>
			public const int errLDS_CA_CantFindInfo = 2131755342;
			
			/// <summary>String resource</summary>
			public const int errLDS_CA_CantFindPublicKey = 2131755343;
			
			/// <summary>String resource</summary>
			public const int errLDS_CA_EphemeralKeys_CantCreate = 2131755344;
			
			/// <summary>String resource</summary>
			public const int errLDS_CA_IncorrectVersion = 2131755345;
			
			/// <summary>String resource</summary>
			public const int errLDS_CA_KeyAgreement_CantInitialize = 2131755346;
			
			/// <summary>String resource</summary>
			public const int errLDS_CA_NonMatchingAuthTokens = 2131755347;
			
			/// <summary>String resource</summary>
			public const int errLDS_CA_PublicKey_UnsupportedAlgorithm = 2131755348;
			
			/// <summary>String resource</summary>
			public const int errLDS_CA_SharedSecret_CantCreate = 2131755349;
			
			/// <summary>String resource</summary>
			public const int errLDS_CVCertificate_MissingMandatoryData_PK = 2131755350;
			
			/// <summary>String resource</summary>
			public const int errLDS_CV_Certificate_CAR_IncorrectData = 2131755351;
			
			/// <summary>String resource</summary>
			public const int errLDS_CV_Certificate_CHAT_IncorrectData = 2131755352;
			
			/// <summary>String resource</summary>
			public const int errLDS_CV_Certificate_CHAT_UnsupportedTerminalType = 2131755353;
			
			/// <summary>String resource</summary>
			public const int errLDS_CV_Certificate_CHR_IncorrectData = 2131755354;
			
			/// <summary>String resource</summary>
			public const int errLDS_CV_Certificate_CPI_IncorrectData = 2131755355;
			
			/// <summary>String resource</summary>
			public const int errLDS_CV_Certificate_Extensions_IncorrectData = 2131755356;
			
			/// <summary>String resource</summary>
			public const int errLDS_CV_Certificate_IncorrectData = 2131755357;
			
			/// <summary>String resource</summary>
			public const int errLDS_CV_Certificate_PrivateKey_IncorrectData = 2131755358;
			
			/// <summary>String resource</summary>
			public const int errLDS_CV_Certificate_PrivateKey_InvalidParams = 2131755359;
			
			/// <summary>String resource</summary>
			public const int errLDS_CV_Certificate_PrivateKey_Missing = 2131755360;
			
			/// <summary>String resource</summary>
			public const int errLDS_CV_Certificate_PrivateKey_Unsupported = 2131755361;
			
			/// <summary>String resource</summary>
			public const int errLDS_CV_Certificate_PublicKey_IncorrectData = 2131755362;
			
			/// <summary>String resource</summary>
			public const int errLDS_CV_Certificate_PublicKey_Unsupported = 2131755363;
			
			/// <summary>String resource</summary>
			public const int errLDS_CV_Certificate_ValidFrom_IncorrectData = 2131755364;
			
			/// <summary>String resource</summary>
			public const int errLDS_CV_Certificate_ValidTo_IncorrectData = 2131755365;
			
			/// <summary>String resource</summary>
			public const int errLDS_DG_WrongTag = 2131755366;
			
			/// <summary>String resource</summary>
			public const int errLDS_ICAO_LDSObject_UnsupportedDigestAlgorithm = 2131755367;
			
			/// <summary>String resource</summary>
			public const int errLDS_ICAO_SignedData_SignerInfos_Empty = 2131755368;
			
			/// <summary>String resource</summary>
			public const int errLDS_ICAO_SignerInfo_MessageDigestError = 2131755369;
			
			/// <summary>String resource</summary>
			public const int errLDS_ICAO_SignerInfo_SignedAttrs_Missed = 2131755370;
			
			/// <summary>String resource</summary>
			public const int errLDS_ICAO_SignerInfo_UnsupportedDigestAlgorithm = 2131755371;
			
			/// <summary>String resource</summary>
			public const int errLDS_ICAO_SignerInfo_UnsupportedSignatureAlgorithm = 2131755372;
			
			/// <summary>String resource</summary>
			public const int errLDS_Ok = 2131755373;
			
			/// <summary>String resource</summary>
			public const int errLDS_PACE_DomainParams_UnsupportedFormat = 2131755374;
			
			/// <summary>String resource</summary>
			public const int errLDS_PACE_EphemeralKeys_CantCreate = 2131755375;
			
			/// <summary>String resource</summary>
			public const int errLDS_PACE_EphemeralKeys_Incorrect = 2131755376;
			
			/// <summary>String resource</summary>
			public const int errLDS_PACE_Info_NotAvailable = 2131755377;
			
			/// <summary>String resource</summary>
			public const int errLDS_PACE_KeyAgreement_CantInitialize = 2131755378;
			
			/// <summary>String resource</summary>
			public const int errLDS_PACE_Mapping_CantDecodeNonce = 2131755379;
			
			/// <summary>String resource</summary>
			public const int errLDS_PACE_Mapping_CantPerform = 2131755380;
			
			/// <summary>String resource</summary>
			public const int errLDS_PACE_Mapping_EphemeralKeys_Incorrect = 2131755381;
			
			/// <summary>String resource</summary>
			public const int errLDS_PACE_NonMatchingAuthTokens = 2131755382;
			
			/// <summary>String resource</summary>
			public const int errLDS_PACE_SharedSecret_CantCreate = 2131755383;
			
			/// <summary>String resource</summary>
			public const int errLDS_PACE_SymmetricCypher_CantInitialize = 2131755384;
			
			/// <summary>String resource</summary>
			public const int errLDS_RI_SectorKey_CantFind = 2131755385;
			
			/// <summary>String resource</summary>
			public const int errLDS_RI_SectorKey_IncompleteData = 2131755386;
			
			/// <summary>String resource</summary>
			public const int errLDS_RI_SectorKey_IncorrectData = 2131755387;
			
			/// <summary>String resource</summary>
			public const int errLDS_TA_CantBuildCertificateChain = 2131755388;
			
			/// <summary>String resource</summary>
			public const int errLDS_TA_CantFindISPrivateKey = 2131755389;
			
			/// <summary>String resource</summary>
			public const int errLDS_TA_IncorrectVersion = 2131755390;
			
			/// <summary>String resource</summary>
			public const int errLDS_TA_InvalidKeyAlgorithmParameters = 2131755391;
			
			/// <summary>String resource</summary>
			public const int errLDS_TA_PublicKey_UnsupportedAlgorithm = 2131755392;
			
			/// <summary>String resource</summary>
			public const int errLDS_TA_SignatureBuildingError = 2131755393;
			
			/// <summary>String resource</summary>
			public const int error_icon_content_description = 2131755394;
			
			/// <summary>String resource</summary>
			public const int expand_button_title = 2131755395;
			
			/// <summary>String resource</summary>
			public const int exposed_dropdown_menu_content_description = 2131755396;
			
			/// <summary>String resource</summary>
			public const int fab_transformation_scrim_behavior = 2131755397;
			
			/// <summary>String resource</summary>
			public const int fab_transformation_sheet_behavior = 2131755398;
			
			/// <summary>String resource</summary>
			public const int fallback_menu_item_copy_link = 2131755399;
			
			/// <summary>String resource</summary>
			public const int fallback_menu_item_open_in_browser = 2131755400;
			
			/// <summary>String resource</summary>
			public const int fallback_menu_item_share_link = 2131755401;
			
			/// <summary>String resource</summary>
			public const int fcm_fallback_notification_channel_label = 2131755402;
			
			/// <summary>String resource</summary>
			public const int fill = 2131755403;
			
			/// <summary>String resource</summary>
			public const int firebase_database_url = 2131755404;
			
			/// <summary>String resource</summary>
			public const int free = 2131755405;
			
			/// <summary>String resource</summary>
			public const int full_date_format = 2131755406;
			
			/// <summary>String resource</summary>
			public const int gcm_defaultSenderId = 2131755407;
			
			/// <summary>String resource</summary>
			public const int google_api_key = 2131755408;
			
			/// <summary>String resource</summary>
			public const int google_app_id = 2131755409;
			
			/// <summary>String resource</summary>
			public const int google_crash_reporting_api_key = 2131755410;
			
			/// <summary>String resource</summary>
			public const int google_storage_bucket = 2131755411;
			
			/// <summary>String resource</summary>
			public const int Hello = 2131755011;
			
			/// <summary>String resource</summary>
			public const int hide_bottom_view_on_scroll_behavior = 2131755412;
			
			/// <summary>String resource</summary>
			public const int hue = 2131755413;
			
			/// <summary>String resource</summary>
			public const int ic_media_route_learn_more_accessibility = 2131755414;
			
			/// <summary>String resource</summary>
			public const int icon_content_description = 2131755415;
			
			/// <summary>String resource</summary>
			public const int invalid_date = 2131755416;
			
			/// <summary>String resource</summary>
			public const int item_view_role_description = 2131755417;
			
			/// <summary>String resource</summary>
			public const int lb_control_display_fast_forward_multiplier = 2131755418;
			
			/// <summary>String resource</summary>
			public const int lb_control_display_rewind_multiplier = 2131755419;
			
			/// <summary>String resource</summary>
			public const int lb_guidedaction_continue_title = 2131755420;
			
			/// <summary>String resource</summary>
			public const int lb_guidedaction_finish_title = 2131755421;
			
			/// <summary>String resource</summary>
			public const int lb_media_player_error = 2131755422;
			
			/// <summary>String resource</summary>
			public const int lb_navigation_menu_contentDescription = 2131755423;
			
			/// <summary>String resource</summary>
			public const int lb_onboarding_accessibility_next = 2131755424;
			
			/// <summary>String resource</summary>
			public const int lb_onboarding_get_started = 2131755425;
			
			/// <summary>String resource</summary>
			public const int lb_playback_controls_closed_captioning_disable = 2131755426;
			
			/// <summary>String resource</summary>
			public const int lb_playback_controls_closed_captioning_enable = 2131755427;
			
			/// <summary>String resource</summary>
			public const int lb_playback_controls_fast_forward = 2131755428;
			
			/// <summary>String resource</summary>
			public const int lb_playback_controls_fast_forward_multiplier = 2131755429;
			
			/// <summary>String resource</summary>
			public const int lb_playback_controls_hidden = 2131755430;
			
			/// <summary>String resource</summary>
			public const int lb_playback_controls_high_quality_disable = 2131755431;
			
			/// <summary>String resource</summary>
			public const int lb_playback_controls_high_quality_enable = 2131755432;
			
			/// <summary>String resource</summary>
			public const int lb_playback_controls_more_actions = 2131755433;
			
			/// <summary>String resource</summary>
			public const int lb_playback_controls_pause = 2131755434;
			
			/// <summary>String resource</summary>
			public const int lb_playback_controls_picture_in_picture = 2131755435;
			
			/// <summary>String resource</summary>
			public const int lb_playback_controls_play = 2131755436;
			
			/// <summary>String resource</summary>
			public const int lb_playback_controls_repeat_all = 2131755437;
			
			/// <summary>String resource</summary>
			public const int lb_playback_controls_repeat_none = 2131755438;
			
			/// <summary>String resource</summary>
			public const int lb_playback_controls_repeat_one = 2131755439;
			
			/// <summary>String resource</summary>
			public const int lb_playback_controls_rewind = 2131755440;
			
			/// <summary>String resource</summary>
			public const int lb_playback_controls_rewind_multiplier = 2131755441;
			
			/// <summary>String resource</summary>
			public const int lb_playback_controls_shown = 2131755442;
			
			/// <summary>String resource</summary>
			public const int lb_playback_controls_shuffle_disable = 2131755443;
			
			/// <summary>String resource</summary>
			public const int lb_playback_controls_shuffle_enable = 2131755444;
			
			/// <summary>String resource</summary>
			public const int lb_playback_controls_skip_next = 2131755445;
			
			/// <summary>String resource</summary>
			public const int lb_playback_controls_skip_previous = 2131755446;
			
			/// <summary>String resource</summary>
			public const int lb_playback_controls_thumb_down = 2131755447;
			
			/// <summary>String resource</summary>
			public const int lb_playback_controls_thumb_down_outline = 2131755448;
			
			/// <summary>String resource</summary>
			public const int lb_playback_controls_thumb_up = 2131755449;
			
			/// <summary>String resource</summary>
			public const int lb_playback_controls_thumb_up_outline = 2131755450;
			
			/// <summary>String resource</summary>
			public const int lb_playback_time_separator = 2131755451;
			
			/// <summary>String resource</summary>
			public const int lb_search_bar_hint = 2131755452;
			
			/// <summary>String resource</summary>
			public const int lb_search_bar_hint_speech = 2131755453;
			
			/// <summary>String resource</summary>
			public const int lb_search_bar_hint_with_title = 2131755454;
			
			/// <summary>String resource</summary>
			public const int lb_search_bar_hint_with_title_speech = 2131755455;
			
			/// <summary>String resource</summary>
			public const int library_name = 2131755456;
			
			/// <summary>String resource</summary>
			public const int Load_More = 2131755012;
			
			/// <summary>String resource</summary>
			public const int load_more_items = 2131755457;
			
			/// <summary>String resource</summary>
			public const int material_clock_display_divider = 2131755458;
			
			/// <summary>String resource</summary>
			public const int material_clock_toggle_content_description = 2131755459;
			
			/// <summary>String resource</summary>
			public const int material_hour_selection = 2131755460;
			
			/// <summary>String resource</summary>
			public const int material_hour_suffix = 2131755461;
			
			/// <summary>String resource</summary>
			public const int material_minute_selection = 2131755462;
			
			/// <summary>String resource</summary>
			public const int material_minute_suffix = 2131755463;
			
			/// <summary>String resource</summary>
			public const int material_motion_easing_accelerated = 2131755464;
			
			/// <summary>String resource</summary>
			public const int material_motion_easing_decelerated = 2131755465;
			
			/// <summary>String resource</summary>
			public const int material_motion_easing_emphasized = 2131755466;
			
			/// <summary>String resource</summary>
			public const int material_motion_easing_linear = 2131755467;
			
			/// <summary>String resource</summary>
			public const int material_motion_easing_standard = 2131755468;
			
			/// <summary>String resource</summary>
			public const int material_slider_range_end = 2131755469;
			
			/// <summary>String resource</summary>
			public const int material_slider_range_start = 2131755470;
			
			/// <summary>String resource</summary>
			public const int material_timepicker_am = 2131755471;
			
			/// <summary>String resource</summary>
			public const int material_timepicker_clock_mode_description = 2131755472;
			
			/// <summary>String resource</summary>
			public const int material_timepicker_hour = 2131755473;
			
			/// <summary>String resource</summary>
			public const int material_timepicker_minute = 2131755474;
			
			/// <summary>String resource</summary>
			public const int material_timepicker_pm = 2131755475;
			
			/// <summary>String resource</summary>
			public const int material_timepicker_select_time = 2131755476;
			
			/// <summary>String resource</summary>
			public const int material_timepicker_text_input_mode_description = 2131755477;
			
			/// <summary>String resource</summary>
			public const int month_name_format = 2131755478;
			
			/// <summary>String resource</summary>
			public const int mr_button_content_description = 2131755479;
			
			/// <summary>String resource</summary>
			public const int mr_cast_button_connected = 2131755480;
			
			/// <summary>String resource</summary>
			public const int mr_cast_button_connecting = 2131755481;
			
			/// <summary>String resource</summary>
			public const int mr_cast_button_disconnected = 2131755482;
			
			/// <summary>String resource</summary>
			public const int mr_cast_dialog_title_view_placeholder = 2131755483;
			
			/// <summary>String resource</summary>
			public const int mr_chooser_looking_for_devices = 2131755484;
			
			/// <summary>String resource</summary>
			public const int mr_chooser_searching = 2131755485;
			
			/// <summary>String resource</summary>
			public const int mr_chooser_title = 2131755486;
			
			/// <summary>String resource</summary>
			public const int mr_chooser_wifi_learn_more = 2131755487;
			
			/// <summary>String resource</summary>
			public const int mr_chooser_wifi_warning_description_car = 2131755488;
			
			/// <summary>String resource</summary>
			public const int mr_chooser_wifi_warning_description_phone = 2131755489;
			
			/// <summary>String resource</summary>
			public const int mr_chooser_wifi_warning_description_tablet = 2131755490;
			
			/// <summary>String resource</summary>
			public const int mr_chooser_wifi_warning_description_tv = 2131755491;
			
			/// <summary>String resource</summary>
			public const int mr_chooser_wifi_warning_description_unknown = 2131755492;
			
			/// <summary>String resource</summary>
			public const int mr_chooser_wifi_warning_description_watch = 2131755493;
			
			/// <summary>String resource</summary>
			public const int mr_chooser_zero_routes_found_title = 2131755494;
			
			/// <summary>String resource</summary>
			public const int mr_controller_album_art = 2131755495;
			
			/// <summary>String resource</summary>
			public const int mr_controller_casting_screen = 2131755496;
			
			/// <summary>String resource</summary>
			public const int mr_controller_close_description = 2131755497;
			
			/// <summary>String resource</summary>
			public const int mr_controller_collapse_group = 2131755498;
			
			/// <summary>String resource</summary>
			public const int mr_controller_disconnect = 2131755499;
			
			/// <summary>String resource</summary>
			public const int mr_controller_expand_group = 2131755500;
			
			/// <summary>String resource</summary>
			public const int mr_controller_no_info_available = 2131755501;
			
			/// <summary>String resource</summary>
			public const int mr_controller_no_media_selected = 2131755502;
			
			/// <summary>String resource</summary>
			public const int mr_controller_pause = 2131755503;
			
			/// <summary>String resource</summary>
			public const int mr_controller_play = 2131755504;
			
			/// <summary>String resource</summary>
			public const int mr_controller_stop = 2131755505;
			
			/// <summary>String resource</summary>
			public const int mr_controller_stop_casting = 2131755506;
			
			/// <summary>String resource</summary>
			public const int mr_controller_volume_slider = 2131755507;
			
			/// <summary>String resource</summary>
			public const int mr_dialog_default_group_name = 2131755508;
			
			/// <summary>String resource</summary>
			public const int mr_dialog_groupable_header = 2131755509;
			
			/// <summary>String resource</summary>
			public const int mr_dialog_transferable_header = 2131755510;
			
			/// <summary>String resource</summary>
			public const int mr_system_route_name = 2131755511;
			
			/// <summary>String resource</summary>
			public const int mr_user_route_category_name = 2131755512;
			
			/// <summary>String resource</summary>
			public const int mtrl_badge_numberless_content_description = 2131755513;
			
			/// <summary>String resource</summary>
			public const int mtrl_chip_close_icon_content_description = 2131755514;
			
			/// <summary>String resource</summary>
			public const int mtrl_exceed_max_badge_number_content_description = 2131755515;
			
			/// <summary>String resource</summary>
			public const int mtrl_exceed_max_badge_number_suffix = 2131755516;
			
			/// <summary>String resource</summary>
			public const int mtrl_picker_a11y_next_month = 2131755517;
			
			/// <summary>String resource</summary>
			public const int mtrl_picker_a11y_prev_month = 2131755518;
			
			/// <summary>String resource</summary>
			public const int mtrl_picker_announce_current_selection = 2131755519;
			
			/// <summary>String resource</summary>
			public const int mtrl_picker_cancel = 2131755520;
			
			/// <summary>String resource</summary>
			public const int mtrl_picker_confirm = 2131755521;
			
			/// <summary>String resource</summary>
			public const int mtrl_picker_date_header_selected = 2131755522;
			
			/// <summary>String resource</summary>
			public const int mtrl_picker_date_header_title = 2131755523;
			
			/// <summary>String resource</summary>
			public const int mtrl_picker_date_header_unselected = 2131755524;
			
			/// <summary>String resource</summary>
			public const int mtrl_picker_day_of_week_column_header = 2131755525;
			
			/// <summary>String resource</summary>
			public const int mtrl_picker_invalid_format = 2131755526;
			
			/// <summary>String resource</summary>
			public const int mtrl_picker_invalid_format_example = 2131755527;
			
			/// <summary>String resource</summary>
			public const int mtrl_picker_invalid_format_use = 2131755528;
			
			/// <summary>String resource</summary>
			public const int mtrl_picker_invalid_range = 2131755529;
			
			/// <summary>String resource</summary>
			public const int mtrl_picker_navigate_to_year_description = 2131755530;
			
			/// <summary>String resource</summary>
			public const int mtrl_picker_out_of_range = 2131755531;
			
			/// <summary>String resource</summary>
			public const int mtrl_picker_range_header_only_end_selected = 2131755532;
			
			/// <summary>String resource</summary>
			public const int mtrl_picker_range_header_only_start_selected = 2131755533;
			
			/// <summary>String resource</summary>
			public const int mtrl_picker_range_header_selected = 2131755534;
			
			/// <summary>String resource</summary>
			public const int mtrl_picker_range_header_title = 2131755535;
			
			/// <summary>String resource</summary>
			public const int mtrl_picker_range_header_unselected = 2131755536;
			
			/// <summary>String resource</summary>
			public const int mtrl_picker_save = 2131755537;
			
			/// <summary>String resource</summary>
			public const int mtrl_picker_text_input_date_hint = 2131755538;
			
			/// <summary>String resource</summary>
			public const int mtrl_picker_text_input_date_range_end_hint = 2131755539;
			
			/// <summary>String resource</summary>
			public const int mtrl_picker_text_input_date_range_start_hint = 2131755540;
			
			/// <summary>String resource</summary>
			public const int mtrl_picker_text_input_day_abbr = 2131755541;
			
			/// <summary>String resource</summary>
			public const int mtrl_picker_text_input_month_abbr = 2131755542;
			
			/// <summary>String resource</summary>
			public const int mtrl_picker_text_input_year_abbr = 2131755543;
			
			/// <summary>String resource</summary>
			public const int mtrl_picker_toggle_to_calendar_input_mode = 2131755544;
			
			/// <summary>String resource</summary>
			public const int mtrl_picker_toggle_to_day_selection = 2131755545;
			
			/// <summary>String resource</summary>
			public const int mtrl_picker_toggle_to_text_input_mode = 2131755546;
			
			/// <summary>String resource</summary>
			public const int mtrl_picker_toggle_to_year_selection = 2131755547;
			
			/// <summary>String resource</summary>
			public const int nav_app_bar_navigate_up_description = 2131755548;
			
			/// <summary>String resource</summary>
			public const int nav_app_bar_open_drawer_description = 2131755549;
			
			/// <summary>String resource</summary>
			public const int not_set = 2131755550;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ASN_Certificate_DuplicatingExtensions = 2131755551;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ASN_Certificate_EmptyIssuer = 2131755552;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ASN_Certificate_EmptySubject = 2131755553;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ASN_Certificate_ForcedDefaultCSCARole = 2131755554;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ASN_Certificate_ForcedDefaultDSRole = 2131755555;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ASN_Certificate_IncorrectIssuerSubjectDS = 2131755556;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ASN_Certificate_IncorrectTimeCoding = 2131755557;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ASN_Certificate_IncorrectUseOfGeneralizedTime = 2131755558;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ASN_Certificate_IncorrectVersion = 2131755559;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ASN_Certificate_NonMatchingSignatureAlgorithm = 2131755560;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ASN_Certificate_UnsupportedCriticalExtension = 2131755561;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ASN_SignedData_OID_Incorrect = 2131755562;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ASN_SignedData_Version_Incorrect = 2131755563;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ASN_SignerInfo_ContentTypeAttr_Data = 2131755564;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ASN_SignerInfo_ContentTypeAttr_Missing = 2131755565;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ASN_SignerInfo_ContentTypeAttr_Value = 2131755566;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ASN_SignerInfo_MessageDigestAttr_Data = 2131755567;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ASN_SignerInfo_MessageDigestAttr_Missing = 2131755568;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ASN_SignerInfo_MessageDigestAttr_Value = 2131755569;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ASN_SignerInfo_SID_DigestAlgorithmNotListed = 2131755570;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ASN_SignerInfo_SID_IncorrectChoice = 2131755571;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ASN_SignerInfo_SigningTimeAttr_Data = 2131755572;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ASN_SignerInfo_SigningTimeAttr_Missing = 2131755573;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ASN_SignerInfo_SigningTimeAttr_Value = 2131755574;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ASN_SignerInfo_Version_Incorrect = 2131755575;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_Auth_MLSignerInfo_Certificate_CantFindCSCA = 2131755576;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_Auth_MLSignerInfo_Certificate_Revoked = 2131755577;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_Auth_MLSignerInfo_Certificate_RootIsNotTrusted = 2131755578;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_Auth_MLSignerInfo_Certificate_SignatureInvalid = 2131755579;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_Auth_MLSignerInfo_Certificate_Validity = 2131755580;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_Auth_SignerInfo_Certificate_CantFindCSCA = 2131755581;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_Auth_SignerInfo_Certificate_Revoked = 2131755582;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_Auth_SignerInfo_Certificate_RootIsNotTrusted = 2131755583;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_Auth_SignerInfo_Certificate_SignatureInvalid = 2131755584;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_Auth_SignerInfo_Certificate_Validity = 2131755585;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_Biometrics_BDB_DataLength_Incorrect = 2131755586;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_Biometrics_BDB_Data_EyeColor = 2131755587;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_Biometrics_BDB_Data_FaceImageType = 2131755588;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_Biometrics_BDB_Data_Gender = 2131755589;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_Biometrics_BDB_Data_HairColor = 2131755590;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_Biometrics_BDB_Data_ImageDataType = 2131755591;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_Biometrics_BDB_Data_PoseAngleU_Pitch = 2131755592;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_Biometrics_BDB_Data_PoseAngleU_Roll = 2131755593;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_Biometrics_BDB_Data_PoseAngleU_Yaw = 2131755594;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_Biometrics_BDB_Data_PoseAngle_Pitch = 2131755595;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_Biometrics_BDB_Data_PoseAngle_Roll = 2131755596;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_Biometrics_BDB_Data_PoseAngle_Yaw = 2131755597;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_Biometrics_BDB_FormatID_Incorrect = 2131755598;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_Biometrics_BDB_Image_Missing = 2131755599;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_Biometrics_BDB_Version_Incorrect = 2131755600;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_Biometrics_FormatOwner_Incorrect = 2131755601;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_Biometrics_FormatOwner_Missing = 2131755602;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_Biometrics_FormatType_Incorrect = 2131755603;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_Biometrics_FormatType_Missing = 2131755604;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_Biometrics_SubType_Incorrect = 2131755605;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_Biometrics_SubType_Missing = 2131755606;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_Biometrics_Type_Incorrect = 2131755607;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_CVCertificate_NonCVCADomainParameters = 2131755608;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_CVCertificate_Profile_IncorrectVersion = 2131755609;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_CVCertificate_Validity = 2131755610;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_CV_Certificate_PrivateKey_IncorrectVersion = 2131755611;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_Application_LDSVersion_Inconsistent = 2131755612;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_Application_LDSVersion_Unsupported = 2131755613;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_Application_UnicodeVersion_Inconsistent = 2131755614;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_Application_UnicodeVersion_Unsupported = 2131755615;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_COM_DGPM_Incorrect = 2131755616;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_COM_DGPM_Missing = 2131755617;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_COM_DGPM_Unexpected = 2131755618;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_COM_LDS_Version_Incorrect = 2131755619;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_COM_LDS_Version_Missing = 2131755620;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_COM_Unicode_Version_Incorrect = 2131755621;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_COM_Unicode_Version_Missing = 2131755622;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_Certificate_Ext_AuthKeyID_IncorrectData = 2131755623;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_Certificate_Ext_AuthKeyID_KeyID_Missed = 2131755624;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_Certificate_Ext_AuthKeyID_Missed = 2131755625;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_Certificate_Ext_BasicC_IncorrectData = 2131755626;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_Certificate_Ext_BasicC_IncorrectUsage1 = 2131755627;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_Certificate_Ext_BasicC_IncorrectUsage2 = 2131755628;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_Certificate_Ext_BasicC_Missed = 2131755629;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_Certificate_Ext_BasicC_NotCritical = 2131755630;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_Certificate_Ext_BasicC_PathLenC_Incorrect = 2131755631;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_Certificate_Ext_BasicC_PathLenC_Missed = 2131755632;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_Certificate_Ext_CRLDistPoint_Empty = 2131755633;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_Certificate_Ext_CRLDistPoint_IncorrectData = 2131755634;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_Certificate_Ext_CRLDistPoint_Missed = 2131755635;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_Certificate_Ext_CRLDistPoint_PointMissed = 2131755636;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_Certificate_Ext_CertPolicies_Empty = 2131755637;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_Certificate_Ext_CertPolicies_IncorrectData = 2131755638;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_Certificate_Ext_CertPolicies_PolicyID_Missed = 2131755639;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_Certificate_Ext_DocTypeList_DocTypes = 2131755640;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_Certificate_Ext_DocTypeList_DocTypes_Empty = 2131755641;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_Certificate_Ext_DocTypeList_IncorrectData = 2131755642;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_Certificate_Ext_DocTypeList_Missed = 2131755643;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_Certificate_Ext_DocTypeList_Version = 2131755644;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_Certificate_Ext_ExtKeyUsage_IncorrectData = 2131755645;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_Certificate_Ext_ExtKeyUsage_IncorrectUsage = 2131755646;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_Certificate_Ext_ExtKeyUsage_NotCritical = 2131755647;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_Certificate_Ext_IssuerAltName_DN_Empty = 2131755648;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_Certificate_Ext_IssuerAltName_DN_Incorrect = 2131755649;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_Certificate_Ext_IssuerAltName_DN_Missed = 2131755650;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_Certificate_Ext_IssuerAltName_DN_NonCompliant = 2131755651;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_Certificate_Ext_IssuerAltName_Empty = 2131755652;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_Certificate_Ext_IssuerAltName_IncorrectData = 2131755653;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_Certificate_Ext_IssuerAltName_Info_Missed = 2131755654;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_Certificate_Ext_IssuerAltName_Missed = 2131755655;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_Certificate_Ext_IssuerAltName_NonCompliant = 2131755656;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_Certificate_Ext_KeyUsage_Missed = 2131755657;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_Certificate_Ext_KeyUsage_NotCritical = 2131755658;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_Certificate_Ext_PrivateKeyUP_Empty = 2131755659;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_Certificate_Ext_PrivateKeyUP_IncorrectData = 2131755660;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_Certificate_Ext_PrivateKeyUP_Missed = 2131755661;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_Certificate_Ext_SubjectAltName_DN_Empty = 2131755662;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_Certificate_Ext_SubjectAltName_DN_Incorrect = 2131755663;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_Certificate_Ext_SubjectAltName_DN_Missed = 2131755664;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_Certificate_Ext_SubjectAltName_DN_NonCompliant = 2131755665;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_Certificate_Ext_SubjectAltName_Empty = 2131755666;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_Certificate_Ext_SubjectAltName_IncorrectData = 2131755667;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_Certificate_Ext_SubjectAltName_Info_Missed = 2131755668;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_Certificate_Ext_SubjectAltName_Missed = 2131755669;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_Certificate_Ext_SubjectAltName_NonCompliant = 2131755670;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_Certificate_Ext_SubjectKeyID_IncorrectData = 2131755671;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_Certificate_Ext_SubjectKeyID_Missed = 2131755672;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_Certificate_Ext_UsingNonCompliantData = 2131755673;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_Certificate_Issuer_CommonName_Missed = 2131755674;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_Certificate_Issuer_CountryNonCompliant = 2131755675;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_Certificate_Issuer_Country_Missed = 2131755676;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_Certificate_MissedExtensions = 2131755677;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_Certificate_Subject_CommonName_Missed = 2131755678;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_Certificate_Subject_CountryNonCompliant = 2131755679;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_Certificate_Subject_Country_Missed = 2131755680;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_Certificate_UnsupportedPublicKeyAlgorithm = 2131755681;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_Certificate_UnsupportedSignatureAlgorithm = 2131755682;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_Certificate_UsingNonCompliantData = 2131755683;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_Certificate_Validity = 2131755684;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_Certificate_Version_Incorrect = 2131755685;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_Certificate_Version_Missed = 2131755686;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_LDSObject_DGHash_Extra = 2131755687;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_LDSObject_DGHash_Missing = 2131755688;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_LDSObject_DGNumber_Incorrect = 2131755689;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_LDSObject_IncorrectContentOID = 2131755690;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_LDSObject_Version_Incorrect = 2131755691;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_MasterList_Version_Incorrect = 2131755692;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_SignedData_CRLs_IncorrectUsage = 2131755693;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_SignedData_Certificates_Empty = 2131755694;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_SignedData_Certificates_Missed = 2131755695;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_SignedData_DigestAlgorithms_Empty = 2131755696;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_SignedData_DigestAlgorithms_Unsupported = 2131755697;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_SignedData_SignerInfos_MultipleEntries = 2131755698;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_ICAO_SignedData_Version_Incorrect = 2131755699;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_MRZ_DOB_Error = 2131755700;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_MRZ_DOB_IncorrectChecksum = 2131755701;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_MRZ_DOB_SyntaxError = 2131755702;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_MRZ_DOE_Error = 2131755703;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_MRZ_DOE_IncorrectChecksum = 2131755704;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_MRZ_DOE_SyntaxError = 2131755705;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_MRZ_DocumentType_Unknown = 2131755706;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_MRZ_Incorrect = 2131755707;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_MRZ_IncorrectChecksum = 2131755708;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_MRZ_IssuingState_SyntaxError = 2131755709;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_MRZ_Name_IsVoid = 2131755710;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_MRZ_Nationality_SyntaxError = 2131755711;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_MRZ_Number_IncorrectChecksum = 2131755712;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_MRZ_OptionalData_IncorrectChecksum = 2131755713;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_MRZ_Sex_Incorrect = 2131755714;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_SI_AA_Info_InconsistentAlgorithmReference = 2131755715;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_SI_AA_Info_IncorrectVersion = 2131755716;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_SI_AA_Info_UnsupportedAlgorithm = 2131755717;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_SI_CA_DomainParams_UnsupportedAlgorithm = 2131755718;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_SI_CA_Info_IncorrectVersion = 2131755719;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_SI_CA_PublicKey_UnsupportedAlgorithm = 2131755720;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_SI_PACE_DomainParams_UnsupportedAlgorithm = 2131755721;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_SI_PACE_DomainParams_UsingStdRef = 2131755722;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_SI_PACE_Info_DeprecatedVersion = 2131755723;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_SI_PACE_Info_UnsupportedStdParameters = 2131755724;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_SI_RI_DomainParams_UnsupportedAlgorithm = 2131755725;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_SI_RI_Info_IncorrectVersion = 2131755726;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_SI_Storage_CA_AnonymousInfos = 2131755727;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_SI_Storage_CA_DomainParams_NoRequiredOption = 2131755728;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_SI_Storage_CA_DomainParams_NotAvailable = 2131755729;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_SI_Storage_CA_IncorrectInfosQuantity = 2131755730;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_SI_Storage_CA_Info_NoMatchingDomainParams = 2131755731;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_SI_Storage_CA_Info_NoMatchingPublicKey = 2131755732;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_SI_Storage_CA_Info_NotAvailable = 2131755733;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_SI_Storage_CardInfoLocator_MultipleEntries = 2131755734;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_SI_Storage_PACEInfos_NonConsistant = 2131755735;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_SI_Storage_PACE_Info_NoMatchingDomainParams = 2131755736;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_SI_Storage_PACE_Info_NoStdParameters = 2131755737;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_SI_Storage_PACE_Info_NotAvailable = 2131755738;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_SI_Storage_PrivilegedTI_IncorrectUsage = 2131755739;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_SI_Storage_PrivilegedTI_MultipleEntries = 2131755740;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_SI_Storage_RI_DomainParams_MultipleEntries = 2131755741;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_SI_Storage_TA_Info_NotAvailable = 2131755742;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_SI_Storage_eIDSecurityInfo_MultipleEntries = 2131755743;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_SI_TA_Info_FileIDForVersion2 = 2131755744;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_SI_TA_Info_IncorrectVersion = 2131755745;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_SI_eIDSecurity_UnsupportedDigestAlgorithm = 2131755746;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_TA_PACEStaticBindingUsed = 2131755747;
			
			/// <summary>String resource</summary>
			public const int ntfLDS_UnsupportedImageFormat = 2131755748;
			
			/// <summary>String resource</summary>
			public const int ok = 2131755749;
			
			/// <summary>String resource</summary>
			public const int orb_search_action = 2131755750;
			
			/// <summary>String resource</summary>
			public const int original = 2131755751;
			
			/// <summary>String resource</summary>
			public const int outline = 2131755752;
			
			/// <summary>String resource</summary>
			public const int overflow_tab_title = 2131755753;
			
			/// <summary>String resource</summary>
			public const int password_toggle_content_description = 2131755754;
			
			/// <summary>String resource</summary>
			public const int path_password_eye = 2131755755;
			
			/// <summary>String resource</summary>
			public const int path_password_eye_mask_strike_through = 2131755756;
			
			/// <summary>String resource</summary>
			public const int path_password_eye_mask_visible = 2131755757;
			
			/// <summary>String resource</summary>
			public const int path_password_strike_through = 2131755758;
			
			/// <summary>String resource</summary>
			public const int popup_message = 2131755759;
			
			/// <summary>String resource</summary>
			public const int preference_copied = 2131755760;
			
			/// <summary>String resource</summary>
			public const int project_id = 2131755761;
			
			/// <summary>String resource</summary>
			public const int reset = 2131755762;
			
			/// <summary>String resource</summary>
			public const int RFID_Error_AlreadyDone = 2131755013;
			
			/// <summary>String resource</summary>
			public const int RFID_Error_Busy = 2131755014;
			
			/// <summary>String resource</summary>
			public const int RFID_Error_Failed = 2131755015;
			
			/// <summary>String resource</summary>
			public const int RFID_Error_FileIOError = 2131755016;
			
			/// <summary>String resource</summary>
			public const int RFID_Error_GraphManager = 2131755017;
			
			/// <summary>String resource</summary>
			public const int RFID_Error_InvalidDirectory = 2131755018;
			
			/// <summary>String resource</summary>
			public const int RFID_Error_InvalidParameter = 2131755019;
			
			/// <summary>String resource</summary>
			public const int RFID_Error_NoChipDetected = 2131755020;
			
			/// <summary>String resource</summary>
			public const int RFID_Error_NotAvailable = 2131755021;
			
			/// <summary>String resource</summary>
			public const int RFID_Error_NotEnoughMemory = 2131755022;
			
			/// <summary>String resource</summary>
			public const int RFID_Error_NotInitialized = 2131755023;
			
			/// <summary>String resource</summary>
			public const int RFID_Error_NotPerformed = 2131755024;
			
			/// <summary>String resource</summary>
			public const int RFID_Error_OldFirmware = 2131755025;
			
			/// <summary>String resource</summary>
			public const int RFID_Error_PCSC_CantConnectCard = 2131755026;
			
			/// <summary>String resource</summary>
			public const int RFID_Error_PCSC_CardIsBusy = 2131755027;
			
			/// <summary>String resource</summary>
			public const int RFID_Error_PCSC_CardIsNotConnected = 2131755028;
			
			/// <summary>String resource</summary>
			public const int RFID_Error_PCSC_ExtLe_Failed = 2131755029;
			
			/// <summary>String resource</summary>
			public const int RFID_Error_PCSC_Failed = 2131755030;
			
			/// <summary>String resource</summary>
			public const int RFID_Error_PCSC_FailedSCard = 2131755031;
			
			/// <summary>String resource</summary>
			public const int RFID_Error_PCSC_OperationCancelled = 2131755032;
			
			/// <summary>String resource</summary>
			public const int RFID_Error_PCSC_ReaderNotAvailable = 2131755033;
			
			/// <summary>String resource</summary>
			public const int RFID_Error_Session_AccessControl_AA_Failed = 2131755034;
			
			/// <summary>String resource</summary>
			public const int RFID_Error_Session_AccessControl_CA_Failed = 2131755035;
			
			/// <summary>String resource</summary>
			public const int RFID_Error_Session_AccessControl_IncorrectOptionCA = 2131755036;
			
			/// <summary>String resource</summary>
			public const int RFID_Error_Session_AccessControl_RI_Failed = 2131755037;
			
			/// <summary>String resource</summary>
			public const int RFID_Error_Session_AccessControl_RequiresCA = 2131755038;
			
			/// <summary>String resource</summary>
			public const int RFID_Error_Session_AccessControl_RequiresCAKeys = 2131755039;
			
			/// <summary>String resource</summary>
			public const int RFID_Error_Session_AccessControl_RequiresPACE = 2131755040;
			
			/// <summary>String resource</summary>
			public const int RFID_Error_Session_AccessControl_RequiresSM = 2131755041;
			
			/// <summary>String resource</summary>
			public const int RFID_Error_Session_AccessControl_RequiresTA = 2131755042;
			
			/// <summary>String resource</summary>
			public const int RFID_Error_Session_AccessControl_TA_Failed = 2131755043;
			
			/// <summary>String resource</summary>
			public const int RFID_Error_Session_AccessControl_UnknownType = 2131755044;
			
			/// <summary>String resource</summary>
			public const int RFID_Error_Session_AccessKey_IncorrectData = 2131755045;
			
			/// <summary>String resource</summary>
			public const int RFID_Error_Session_AccessKey_IncorrectSMType = 2131755046;
			
			/// <summary>String resource</summary>
			public const int RFID_Error_Session_AccessKey_NotSet = 2131755047;
			
			/// <summary>String resource</summary>
			public const int RFID_Error_Session_AccessKey_Restricted = 2131755048;
			
			/// <summary>String resource</summary>
			public const int RFID_Error_Session_AccessKey_UnknownType = 2131755049;
			
			/// <summary>String resource</summary>
			public const int RFID_Error_Session_AccessKey_UnsupportedSMType = 2131755050;
			
			/// <summary>String resource</summary>
			public const int RFID_Error_Session_File_AccessDenied = 2131755051;
			
			/// <summary>String resource</summary>
			public const int RFID_Error_Session_File_CantReadData = 2131755052;
			
			/// <summary>String resource</summary>
			public const int RFID_Error_Session_File_CantUseData = 2131755053;
			
			/// <summary>String resource</summary>
			public const int RFID_Error_Session_File_Contents_UnexpectedData = 2131755054;
			
			/// <summary>String resource</summary>
			public const int RFID_Error_Session_File_IncorrectData = 2131755055;
			
			/// <summary>String resource</summary>
			public const int RFID_Error_Session_File_NotEnoughData = 2131755056;
			
			/// <summary>String resource</summary>
			public const int RFID_Error_Session_File_UnexpectedData = 2131755057;
			
			/// <summary>String resource</summary>
			public const int RFID_Error_Session_File_WrongTag = 2131755058;
			
			/// <summary>String resource</summary>
			public const int RFID_Error_Session_IncorrectData = 2131755059;
			
			/// <summary>String resource</summary>
			public const int RFID_Error_Session_InvalidAuxData_CommunityID = 2131755060;
			
			/// <summary>String resource</summary>
			public const int RFID_Error_Session_InvalidAuxData_DateOfBirth = 2131755061;
			
			/// <summary>String resource</summary>
			public const int RFID_Error_Session_InvalidAuxData_DateOfExpiry = 2131755062;
			
			/// <summary>String resource</summary>
			public const int RFID_Error_Session_IsClosed = 2131755063;
			
			/// <summary>String resource</summary>
			public const int RFID_Error_Session_PA_HashCheckFailed = 2131755064;
			
			/// <summary>String resource</summary>
			public const int RFID_Error_Session_PA_SignatureCheckFailed = 2131755065;
			
			/// <summary>String resource</summary>
			public const int RFID_Error_Session_ProcedureType_NotSet = 2131755066;
			
			/// <summary>String resource</summary>
			public const int RFID_Error_Session_ProcedureType_Unknown = 2131755067;
			
			/// <summary>String resource</summary>
			public const int RFID_Error_Session_ProcedureType_Unsupported = 2131755068;
			
			/// <summary>String resource</summary>
			public const int RFID_Error_Session_PwdManagement_NotAuthorized = 2131755069;
			
			/// <summary>String resource</summary>
			public const int RFID_Error_Session_TerminalType_BadCertificate = 2131755070;
			
			/// <summary>String resource</summary>
			public const int RFID_Error_Session_TerminalType_NotSet = 2131755071;
			
			/// <summary>String resource</summary>
			public const int RFID_Error_Session_TerminalType_Unknown = 2131755072;
			
			/// <summary>String resource</summary>
			public const int RFID_Error_Session_Terminal_UnsupportedOperation = 2131755073;
			
			/// <summary>String resource</summary>
			public const int RFID_Error_Session_eSign_PIN_NotSet = 2131755074;
			
			/// <summary>String resource</summary>
			public const int RFID_Error_Session_eSign_PIN_NotVerified = 2131755075;
			
			/// <summary>String resource</summary>
			public const int RFID_Error_Session_eSign_RequiresAppSelection = 2131755076;
			
			/// <summary>String resource</summary>
			public const int RFID_Error_UnknownCommand = 2131755077;
			
			/// <summary>String resource</summary>
			public const int RFID_LAYER6_APP_SELECTION_FAILURE = 2131755078;
			
			/// <summary>String resource</summary>
			public const int RFID_LAYER6_EXT_AUTH_FAILURE = 2131755079;
			
			/// <summary>String resource</summary>
			public const int RFID_LAYER6_FILE_EOF1 = 2131755080;
			
			/// <summary>String resource</summary>
			public const int RFID_LAYER6_FILE_EOF2 = 2131755081;
			
			/// <summary>String resource</summary>
			public const int RFID_LAYER6_FILE_NOT_FOUND = 2131755082;
			
			/// <summary>String resource</summary>
			public const int RFID_LAYER6_GENERAL_AUTH_FAILURE = 2131755083;
			
			/// <summary>String resource</summary>
			public const int RFID_LAYER6_GET_CHALLENGE_FAILURE = 2131755084;
			
			/// <summary>String resource</summary>
			public const int RFID_LAYER6_INCORRECT_PARAMS = 2131755085;
			
			/// <summary>String resource</summary>
			public const int RFID_LAYER6_INT_AUTH_FAILURE = 2131755086;
			
			/// <summary>String resource</summary>
			public const int RFID_LAYER6_MSE_SET_AT_FAILURE = 2131755087;
			
			/// <summary>String resource</summary>
			public const int RFID_LAYER6_MSE_SET_DST_FAILURE = 2131755088;
			
			/// <summary>String resource</summary>
			public const int RFID_LAYER6_MSE_SET_KAT_FAILURE = 2131755089;
			
			/// <summary>String resource</summary>
			public const int RFID_LAYER6_MUTUAL_AUTH_ENC_FAIL = 2131755090;
			
			/// <summary>String resource</summary>
			public const int RFID_LAYER6_MUTUAL_AUTH_FAILURE = 2131755091;
			
			/// <summary>String resource</summary>
			public const int RFID_LAYER6_MUTUAL_AUTH_MAC_FAIL = 2131755092;
			
			/// <summary>String resource</summary>
			public const int RFID_LAYER6_NON_TLV_RESPONSE_DATA = 2131755093;
			
			/// <summary>String resource</summary>
			public const int RFID_LAYER6_NO_REFERENCE_DATA = 2131755094;
			
			/// <summary>String resource</summary>
			public const int RFID_LAYER6_PSO_CERTIFICATE_FAILURE = 2131755095;
			
			/// <summary>String resource</summary>
			public const int RFID_LAYER6_PWD_BLOCKED = 2131755096;
			
			/// <summary>String resource</summary>
			public const int RFID_LAYER6_PWD_BLOCKED_2 = 2131755097;
			
			/// <summary>String resource</summary>
			public const int RFID_LAYER6_PWD_DEACTIVATED = 2131755098;
			
			/// <summary>String resource</summary>
			public const int RFID_LAYER6_PWD_DEACTIVATED_2 = 2131755099;
			
			/// <summary>String resource</summary>
			public const int RFID_LAYER6_PWD_FAILED = 2131755100;
			
			/// <summary>String resource</summary>
			public const int RFID_LAYER6_PWD_SUSPENDED = 2131755101;
			
			/// <summary>String resource</summary>
			public const int RFID_LAYER6_PWD_SUSPENDED_2 = 2131755102;
			
			/// <summary>String resource</summary>
			public const int RFID_LAYER6_SECURITY_MANAGER = 2131755103;
			
			/// <summary>String resource</summary>
			public const int RFID_LAYER6_SM_DO87_INCORRECT = 2131755104;
			
			/// <summary>String resource</summary>
			public const int RFID_LAYER6_SM_DO87_MISSING = 2131755105;
			
			/// <summary>String resource</summary>
			public const int RFID_LAYER6_SM_DO8E_MISSING = 2131755106;
			
			/// <summary>String resource</summary>
			public const int RFID_LAYER6_SM_DO99_MISSING = 2131755107;
			
			/// <summary>String resource</summary>
			public const int RFID_LAYER6_SM_MAC_INCORRECT = 2131755108;
			
			/// <summary>String resource</summary>
			public const int RFID_LAYER6_WRONG_RND_ICC_LENGTH = 2131755109;
			
			/// <summary>String resource</summary>
			public const int RSDT_RFID_READING_FINISHED = 2131755110;
			
			/// <summary>String resource</summary>
			public const int SfPdfViewerCancel = 2131755111;
			
			/// <summary>String resource</summary>
			public const int SfPdfViewerCopy = 2131755112;
			
			/// <summary>String resource</summary>
			public const int SfPdfViewerHighlight = 2131755113;
			
			/// <summary>String resource</summary>
			public const int SfPdfViewerHyperlinkMessage = 2131755114;
			
			/// <summary>String resource</summary>
			public const int SfPdfViewerHyperlinkMessageTitle = 2131755115;
			
			/// <summary>String resource</summary>
			public const int SfPdfViewerHyperlinkOpen = 2131755116;
			
			/// <summary>String resource</summary>
			public const int SfPdfViewerSquiggly = 2131755117;
			
			/// <summary>String resource</summary>
			public const int SfPdfViewerStrikethrough = 2131755118;
			
			/// <summary>String resource</summary>
			public const int SfPdfViewerUnderline = 2131755119;
			
			/// <summary>String resource</summary>
			public const int saturation = 2131755763;
			
			/// <summary>String resource</summary>
			public const int save = 2131755764;
			
			/// <summary>String resource</summary>
			public const int saving = 2131755765;
			
			/// <summary>String resource</summary>
			public const int search_menu_title = 2131755766;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_annotationsbackbutton = 2131755767;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_annotationsbutton = 2131755768;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_arrowbackbutton = 2131755769;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_arrowbutton = 2131755770;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_backbutton = 2131755771;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_blackcolorbutton = 2131755772;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_bookmarksbackbutton = 2131755773;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_bookmarksbutton = 2131755774;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_bookmarksclosebutton = 2131755775;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_cancel = 2131755776;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_cancelsearchbutton = 2131755777;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_clearsearchbutton = 2131755778;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_cloudbutton = 2131755779;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_colorbutton = 2131755780;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_commentbutton = 2131755781;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_continuouspagebutton = 2131755782;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_cyancolorbutton = 2131755783;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_deletebutton = 2131755784;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_done = 2131755785;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_ellipsebackbutton = 2131755786;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_ellipsebutton = 2131755787;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_eraserbutton = 2131755788;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_fontsizebutton = 2131755789;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_freetextbutton = 2131755790;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_greencolorbutton = 2131755791;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_helpbutton = 2131755792;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_highlightbutton = 2131755793;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_highlighttextbackbutton = 2131755794;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_hinttext = 2131755795;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_inkbackbutton = 2131755796;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_inkbutton = 2131755797;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_insertbutton = 2131755798;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_keybutton = 2131755799;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_linebackbutton = 2131755800;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_linebutton = 2131755801;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_magentacolorbutton = 2131755802;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_moreoptionsbutton = 2131755803;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_newparagraphbutton = 2131755804;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_nextlevelbookmarksbutton = 2131755805;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_notebutton = 2131755806;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_opacitybutton = 2131755807;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_pagedownbutton = 2131755808;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_pageupbutton = 2131755809;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_paragraphbutton = 2131755810;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_passworddialogpassworddialogedittexthint = 2131755811;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_passworddialogviewcancelbutton = 2131755812;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_passworddialogviewcontent = 2131755813;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_passworddialogviewerrorcontent = 2131755814;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_passworddialogviewokbutton = 2131755815;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_passworddialogviewtitle = 2131755816;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_polygonbutton = 2131755817;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_polylinebutton = 2131755818;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_popupbutton = 2131755819;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_popupiconselectorbutton = 2131755820;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_previouslevelbookmarksbutton = 2131755821;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_printbutton = 2131755822;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_rectanglebackbutton = 2131755823;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_rectanglebutton = 2131755824;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_redcolorbutton = 2131755825;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_redobutton = 2131755826;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_redoeraserbutton = 2131755827;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_redoinkbutton = 2131755828;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_savebutton = 2131755829;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_searchbackbutton = 2131755830;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_searchbarplaceholdertext = 2131755831;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_searchbutton = 2131755832;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_searchnextbutton = 2131755833;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_searchpreviousbutton = 2131755834;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_shapesbackbutton = 2131755835;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_shapesbutton = 2131755836;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_signaturebutton = 2131755837;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_signaturepad_cancel = 2131755838;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_signaturepad_clear = 2131755839;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_signaturepad_done = 2131755840;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_singlepagebutton = 2131755841;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_squigglybutton = 2131755842;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_squigglytextbackbutton = 2131755843;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_strikethroughbutton = 2131755844;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_strikethroughtextbackbutton = 2131755845;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_textbackbutton = 2131755846;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_textmarkupsbackbutton = 2131755847;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_textmarkupsbutton = 2131755848;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_thicknessbutton = 2131755849;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_thicknessfivebutton = 2131755850;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_thicknessninebutton = 2131755851;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_thicknessonebutton = 2131755852;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_thicknesssevenbutton = 2131755853;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_thicknesthreebutton = 2131755854;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_underlinebutton = 2131755855;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_underlinetextbackbutton = 2131755856;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_undobutton = 2131755857;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_undoeraserbutton = 2131755858;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_undoinkbutton = 2131755859;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_viewmodebutton = 2131755860;
			
			/// <summary>String resource</summary>
			public const int sfpdfviewer_yellowcolorbutton = 2131755861;
			
			/// <summary>String resource</summary>
			public const int sharpen = 2131755862;
			
			/// <summary>String resource</summary>
			public const int signature_pad_caption_text = 2131755863;
			
			/// <summary>String resource</summary>
			public const int signature_pad_clear_label_text = 2131755864;
			
			/// <summary>String resource</summary>
			public const int signature_pad_prompt_text = 2131755865;
			
			/// <summary>String resource</summary>
			public const int square = 2131755866;
			
			/// <summary>String resource</summary>
			public const int status_bar_notification_info_overflow = 2131755867;
			
			/// <summary>String resource</summary>
			public const int strAGY = 2131755868;
			
			/// <summary>String resource</summary>
			public const int strAKADateofBirth = 2131755869;
			
			/// <summary>String resource</summary>
			public const int strAKAGivenNames = 2131755870;
			
			/// <summary>String resource</summary>
			public const int strAKANamePrefix = 2131755871;
			
			/// <summary>String resource</summary>
			public const int strAKANameSuffix = 2131755872;
			
			/// <summary>String resource</summary>
			public const int strAKASocialSecurityNumber = 2131755873;
			
			/// <summary>String resource</summary>
			public const int strAKASurname = 2131755874;
			
			/// <summary>String resource</summary>
			public const int strAKASurnameAndGivenNames = 2131755875;
			
			/// <summary>String resource</summary>
			public const int strALTCode = 2131755876;
			
			/// <summary>String resource</summary>
			public const int strAa = 2131755877;
			
			/// <summary>String resource</summary>
			public const int strAcademicTitle = 2131755878;
			
			/// <summary>String resource</summary>
			public const int strAccessibilityCameraButton = 2131755879;
			
			/// <summary>String resource</summary>
			public const int strAccessibilityCloseButton = 2131755880;
			
			/// <summary>String resource</summary>
			public const int strAccessibilityTorchButton = 2131755881;
			
			/// <summary>String resource</summary>
			public const int strAccompaniedby = 2131755882;
			
			/// <summary>String resource</summary>
			public const int strAddress = 2131755883;
			
			/// <summary>String resource</summary>
			public const int strAddressArea = 2131755884;
			
			/// <summary>String resource</summary>
			public const int strAddressBuilding = 2131755885;
			
			/// <summary>String resource</summary>
			public const int strAddressCity = 2131755886;
			
			/// <summary>String resource</summary>
			public const int strAddressFlat = 2131755887;
			
			/// <summary>String resource</summary>
			public const int strAddressHouse = 2131755888;
			
			/// <summary>String resource</summary>
			public const int strAddressJurisdictionCode = 2131755889;
			
			/// <summary>String resource</summary>
			public const int strAddressLocation = 2131755890;
			
			/// <summary>String resource</summary>
			public const int strAddressMunicipality = 2131755891;
			
			/// <summary>String resource</summary>
			public const int strAddressPostalCode = 2131755892;
			
			/// <summary>String resource</summary>
			public const int strAddressState = 2131755893;
			
			/// <summary>String resource</summary>
			public const int strAddressStreet = 2131755894;
			
			/// <summary>String resource</summary>
			public const int strAdministrativeNumber = 2131755895;
			
			/// <summary>String resource</summary>
			public const int strAdressCountry = 2131755896;
			
			/// <summary>String resource</summary>
			public const int strAdressZipcode = 2131755897;
			
			/// <summary>String resource</summary>
			public const int strAge = 2131755898;
			
			/// <summary>String resource</summary>
			public const int strAgeAtIssue = 2131755899;
			
			/// <summary>String resource</summary>
			public const int strAirlineDesignatorofboardingpassissuer = 2131755900;
			
			/// <summary>String resource</summary>
			public const int strAirlineName = 2131755901;
			
			/// <summary>String resource</summary>
			public const int strAirlineNameFrequentFlyer = 2131755902;
			
			/// <summary>String resource</summary>
			public const int strAirlineNumericCode = 2131755903;
			
			/// <summary>String resource</summary>
			public const int strAirportFrom = 2131755904;
			
			/// <summary>String resource</summary>
			public const int strAirportTo = 2131755905;
			
			/// <summary>String resource</summary>
			public const int strAllergies = 2131755906;
			
			/// <summary>String resource</summary>
			public const int strApplicationDoNotHavePermission = 2131755907;
			
			/// <summary>String resource</summary>
			public const int strApplicationNumber = 2131755908;
			
			/// <summary>String resource</summary>
			public const int strArtisticName = 2131755909;
			
			/// <summary>String resource</summary>
			public const int strAuditInformation = 2131755910;
			
			/// <summary>String resource</summary>
			public const int strAuthenticatorAttached = 2131755911;
			
			/// <summary>String resource</summary>
			public const int strAuthenticatorTurnedOn = 2131755912;
			
			/// <summary>String resource</summary>
			public const int strAuthentification = 2131755913;
			
			/// <summary>String resource</summary>
			public const int strAuthority = 2131755914;
			
			/// <summary>String resource</summary>
			public const int strAuthorityCode = 2131755915;
			
			/// <summary>String resource</summary>
			public const int strAuthorityRUS = 2131755916;
			
			/// <summary>String resource</summary>
			public const int strAuthorizationNumber = 2131755917;
			
			/// <summary>String resource</summary>
			public const int strAxialProtection = 2131755918;
			
			/// <summary>String resource</summary>
			public const int strBDBType = 2131755919;
			
			/// <summary>String resource</summary>
			public const int strBac = 2131755920;
			
			/// <summary>String resource</summary>
			public const int strBankCardNumber = 2131755921;
			
			/// <summary>String resource</summary>
			public const int strBankCardValidThru = 2131755922;
			
			/// <summary>String resource</summary>
			public const int strBanknoteNumber = 2131755923;
			
			/// <summary>String resource</summary>
			public const int strBarcode = 2131755924;
			
			/// <summary>String resource</summary>
			public const int strBarcodeFormatCheck = 2131755925;
			
			/// <summary>String resource</summary>
			public const int strBenefitsNumber = 2131755926;
			
			/// <summary>String resource</summary>
			public const int strBinaryCode = 2131755927;
			
			/// <summary>String resource</summary>
			public const int strBiometricFormatOwner = 2131755928;
			
			/// <summary>String resource</summary>
			public const int strBiometricFormatType = 2131755929;
			
			/// <summary>String resource</summary>
			public const int strBiometricProductID = 2131755930;
			
			/// <summary>String resource</summary>
			public const int strBiometricSubtype = 2131755931;
			
			/// <summary>String resource</summary>
			public const int strBiometricType = 2131755932;
			
			/// <summary>String resource</summary>
			public const int strBlankElement = 2131755933;
			
			/// <summary>String resource</summary>
			public const int strBloodGroup = 2131755934;
			
			/// <summary>String resource</summary>
			public const int strBluetoothEnabled = 2131755935;
			
			/// <summary>String resource</summary>
			public const int strBookletNumber = 2131755936;
			
			/// <summary>String resource</summary>
			public const int strCCWUntil = 2131755937;
			
			/// <summary>String resource</summary>
			public const int strCDLClass = 2131755938;
			
			/// <summary>String resource</summary>
			public const int strCSCCode = 2131755939;
			
			/// <summary>String resource</summary>
			public const int strCVV = 2131755940;
			
			/// <summary>String resource</summary>
			public const int strCa = 2131755941;
			
			/// <summary>String resource</summary>
			public const int strCaliber = 2131755942;
			
			/// <summary>String resource</summary>
			public const int strCameraUnavailable = 2131755943;
			
			/// <summary>String resource</summary>
			public const int strCardAccessNumber = 2131755944;
			
			/// <summary>String resource</summary>
			public const int strCardInfo = 2131755945;
			
			/// <summary>String resource</summary>
			public const int strCategory = 2131755946;
			
			/// <summary>String resource</summary>
			public const int strCenturyDateOfBirth = 2131755947;
			
			/// <summary>String resource</summary>
			public const int strChassisNumber = 2131755948;
			
			/// <summary>String resource</summary>
			public const int strCheckInSequenceNumber = 2131755949;
			
			/// <summary>String resource</summary>
			public const int strChildren = 2131755950;
			
			/// <summary>String resource</summary>
			public const int strCitizenshipOfFirstPerson = 2131755951;
			
			/// <summary>String resource</summary>
			public const int strCitizenshipOfSecondPerson = 2131755952;
			
			/// <summary>String resource</summary>
			public const int strCitizenshipStatus = 2131755953;
			
			/// <summary>String resource</summary>
			public const int strCivilStatus = 2131755954;
			
			/// <summary>String resource</summary>
			public const int strColorDynamic = 2131755955;
			
			/// <summary>String resource</summary>
			public const int strCommercialVehicleCodes = 2131755956;
			
			/// <summary>String resource</summary>
			public const int strCompanyName = 2131755957;
			
			/// <summary>String resource</summary>
			public const int strCompartmentCode = 2131755958;
			
			/// <summary>String resource</summary>
			public const int strComplexion = 2131755959;
			
			/// <summary>String resource</summary>
			public const int strComplianceType = 2131755960;
			
			/// <summary>String resource</summary>
			public const int strConditions = 2131755961;
			
			/// <summary>String resource</summary>
			public const int strConfiguration = 2131755962;
			
			/// <summary>String resource</summary>
			public const int strControlNo = 2131755963;
			
			/// <summary>String resource</summary>
			public const int strCopy = 2131755964;
			
			/// <summary>String resource</summary>
			public const int strCourtCode = 2131755965;
			
			/// <summary>String resource</summary>
			public const int strCty = 2131755966;
			
			/// <summary>String resource</summary>
			public const int strCurrentDate = 2131755967;
			
			/// <summary>String resource</summary>
			public const int strCustodyInfo = 2131755968;
			
			/// <summary>String resource</summary>
			public const int strDFTAppDirectory = 2131755969;
			
			/// <summary>String resource</summary>
			public const int strDFTCertificate = 2131755970;
			
			/// <summary>String resource</summary>
			public const int strDG1 = 2131755971;
			
			/// <summary>String resource</summary>
			public const int strDG10 = 2131755972;
			
			/// <summary>String resource</summary>
			public const int strDG11 = 2131755973;
			
			/// <summary>String resource</summary>
			public const int strDG12 = 2131755974;
			
			/// <summary>String resource</summary>
			public const int strDG13 = 2131755975;
			
			/// <summary>String resource</summary>
			public const int strDG14 = 2131755976;
			
			/// <summary>String resource</summary>
			public const int strDG15 = 2131755977;
			
			/// <summary>String resource</summary>
			public const int strDG16 = 2131755978;
			
			/// <summary>String resource</summary>
			public const int strDG17 = 2131755979;
			
			/// <summary>String resource</summary>
			public const int strDG18 = 2131755980;
			
			/// <summary>String resource</summary>
			public const int strDG19 = 2131755981;
			
			/// <summary>String resource</summary>
			public const int strDG2 = 2131755982;
			
			/// <summary>String resource</summary>
			public const int strDG20 = 2131755983;
			
			/// <summary>String resource</summary>
			public const int strDG21 = 2131755984;
			
			/// <summary>String resource</summary>
			public const int strDG3 = 2131755985;
			
			/// <summary>String resource</summary>
			public const int strDG4 = 2131755986;
			
			/// <summary>String resource</summary>
			public const int strDG5 = 2131755987;
			
			/// <summary>String resource</summary>
			public const int strDG6 = 2131755988;
			
			/// <summary>String resource</summary>
			public const int strDG7 = 2131755989;
			
			/// <summary>String resource</summary>
			public const int strDG8 = 2131755990;
			
			/// <summary>String resource</summary>
			public const int strDG9 = 2131755991;
			
			/// <summary>String resource</summary>
			public const int strDLCDLRestrictionCode = 2131755992;
			
			/// <summary>String resource</summary>
			public const int strDLClass = 2131755993;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeA1From = 2131755994;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeA1Notes = 2131755995;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeA1To = 2131755996;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeA2From = 2131755997;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeA2Notes = 2131755998;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeA2To = 2131755999;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeA3From = 2131756000;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeA3Notes = 2131756001;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeA3To = 2131756002;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeAFrom = 2131756003;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeAMFrom = 2131756004;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeAMNotes = 2131756005;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeAMTo = 2131756006;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeANotes = 2131756007;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeATo = 2131756008;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeB1From = 2131756009;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeB1Notes = 2131756010;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeB1To = 2131756011;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeB2EFrom = 2131756012;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeB2ENotes = 2131756013;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeB2ETo = 2131756014;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeB2From = 2131756015;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeB2Notes = 2131756016;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeB2To = 2131756017;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeBEFrom = 2131756018;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeBENotes = 2131756019;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeBETo = 2131756020;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeBFrom = 2131756021;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeBNotes = 2131756022;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeBTPFrom = 2131756023;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeBTPNotes = 2131756024;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeBTPTo = 2131756025;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeBTo = 2131756026;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeC1EFrom = 2131756027;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeC1ENotes = 2131756028;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeC1ETo = 2131756029;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeC1From = 2131756030;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeC1Notes = 2131756031;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeC1To = 2131756032;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeC2From = 2131756033;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeC2Notes = 2131756034;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeC2To = 2131756035;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeC3From = 2131756036;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeC3Notes = 2131756037;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeC3To = 2131756038;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeCAFrom = 2131756039;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeCANotes = 2131756040;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeCATo = 2131756041;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeCEFrom = 2131756042;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeCENotes = 2131756043;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeCETo = 2131756044;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeCFrom = 2131756045;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeCNotes = 2131756046;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeCTo = 2131756047;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeD1EFrom = 2131756048;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeD1ENotes = 2131756049;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeD1ETo = 2131756050;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeD1From = 2131756051;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeD1Notes = 2131756052;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeD1To = 2131756053;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeD2From = 2131756054;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeD2Notes = 2131756055;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeD2To = 2131756056;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeD3From = 2131756057;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeD3Notes = 2131756058;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeD3To = 2131756059;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeDEFrom = 2131756060;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeDENotes = 2131756061;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeDETo = 2131756062;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeDFrom = 2131756063;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeDNotes = 2131756064;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeDTo = 2131756065;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeEFrom = 2131756066;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeENotes = 2131756067;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeETo = 2131756068;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeFA1From = 2131756069;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeFA1Notes = 2131756070;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeFA1To = 2131756071;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeFAFrom = 2131756072;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeFANotes = 2131756073;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeFATo = 2131756074;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeFBFrom = 2131756075;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeFBNotes = 2131756076;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeFBTo = 2131756077;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeFFrom = 2131756078;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeFNotes = 2131756079;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeFTo = 2131756080;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeG1From = 2131756081;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeG1Notes = 2131756082;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeG1To = 2131756083;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeGFrom = 2131756084;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeGNotes = 2131756085;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeGTo = 2131756086;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeHCFrom = 2131756087;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeHCNotes = 2131756088;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeHCTo = 2131756089;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeHFrom = 2131756090;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeHNotes = 2131756091;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeHRFrom = 2131756092;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeHRNotes = 2131756093;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeHRTo = 2131756094;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeHTo = 2131756095;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeIFrom = 2131756096;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeINotes = 2131756097;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeITo = 2131756098;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeJFrom = 2131756099;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeJNotes = 2131756100;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeJTo = 2131756101;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeKFrom = 2131756102;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeKNotes = 2131756103;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeKTo = 2131756104;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeLCFrom = 2131756105;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeLCNotes = 2131756106;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeLCTo = 2131756107;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeLFrom = 2131756108;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeLKFrom = 2131756109;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeLKNotes = 2131756110;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeLKTo = 2131756111;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeLNotes = 2131756112;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeLRFrom = 2131756113;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeLRNotes = 2131756114;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeLRTo = 2131756115;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeLTo = 2131756116;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeMCFrom = 2131756117;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeMCNotes = 2131756118;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeMCTo = 2131756119;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeMFrom = 2131756120;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeMNotes = 2131756121;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeMRFrom = 2131756122;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeMRNotes = 2131756123;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeMRTo = 2131756124;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeMTo = 2131756125;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeNFrom = 2131756126;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeNNotes = 2131756127;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeNTFrom = 2131756128;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeNTNotes = 2131756129;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeNTTo = 2131756130;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeNTo = 2131756131;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeREFrom = 2131756132;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeRENotes = 2131756133;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeRETo = 2131756134;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeRFrom = 2131756135;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeRNotes = 2131756136;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeRTo = 2131756137;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeSFrom = 2131756138;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeSNotes = 2131756139;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeSTo = 2131756140;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeTBFrom = 2131756141;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeTBNotes = 2131756142;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeTBTo = 2131756143;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeTFrom = 2131756144;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeTMFrom = 2131756145;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeTMNotes = 2131756146;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeTMTo = 2131756147;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeTNFrom = 2131756148;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeTNNotes = 2131756149;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeTNTo = 2131756150;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeTNotes = 2131756151;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeTRFrom = 2131756152;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeTRNotes = 2131756153;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeTRTo = 2131756154;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeTTo = 2131756155;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeTVFrom = 2131756156;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeTVNotes = 2131756157;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeTVTo = 2131756158;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeVFrom = 2131756159;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeVNotes = 2131756160;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeVTo = 2131756161;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeWFrom = 2131756162;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeWNotes = 2131756163;
			
			/// <summary>String resource</summary>
			public const int strDLClassCodeWTo = 2131756164;
			
			/// <summary>String resource</summary>
			public const int strDLDuplicateDate = 2131756165;
			
			/// <summary>String resource</summary>
			public const int strDLEndorsed = 2131756166;
			
			/// <summary>String resource</summary>
			public const int strDLIssType = 2131756167;
			
			/// <summary>String resource</summary>
			public const int strDLRecordCreated = 2131756168;
			
			/// <summary>String resource</summary>
			public const int strDLRestrictionCode = 2131756169;
			
			/// <summary>String resource</summary>
			public const int strDLUnder18Date = 2131756170;
			
			/// <summary>String resource</summary>
			public const int strDLUnder19Date = 2131756171;
			
			/// <summary>String resource</summary>
			public const int strDLUnder21Date = 2131756172;
			
			/// <summary>String resource</summary>
			public const int strDNINumber = 2131756173;
			
			/// <summary>String resource</summary>
			public const int strDSCertificateIssuer = 2131756174;
			
			/// <summary>String resource</summary>
			public const int strDSCertificateSubject = 2131756175;
			
			/// <summary>String resource</summary>
			public const int strDSCertificateValidFrom = 2131756176;
			
			/// <summary>String resource</summary>
			public const int strDSCertificateValidTo = 2131756177;
			
			/// <summary>String resource</summary>
			public const int strDUFNumber = 2131756178;
			
			/// <summary>String resource</summary>
			public const int strDataDiscriminator = 2131756179;
			
			/// <summary>String resource</summary>
			public const int strDateFirstRenewal = 2131756180;
			
			/// <summary>String resource</summary>
			public const int strDateOfBirthOfHusband = 2131756181;
			
			/// <summary>String resource</summary>
			public const int strDateOfBirthOfWife = 2131756182;
			
			/// <summary>String resource</summary>
			public const int strDateOfInsuranceExpiry = 2131756183;
			
			/// <summary>String resource</summary>
			public const int strDateSecondRenewal = 2131756184;
			
			/// <summary>String resource</summary>
			public const int strDateofBirth = 2131756185;
			
			/// <summary>String resource</summary>
			public const int strDateofBirthCheckDigit = 2131756186;
			
			/// <summary>String resource</summary>
			public const int strDateofBirthChecksum = 2131756187;
			
			/// <summary>String resource</summary>
			public const int strDateofCreation = 2131756188;
			
			/// <summary>String resource</summary>
			public const int strDateofExpiry = 2131756189;
			
			/// <summary>String resource</summary>
			public const int strDateofExpiryCheckDigit = 2131756190;
			
			/// <summary>String resource</summary>
			public const int strDateofExpiryChecksum = 2131756191;
			
			/// <summary>String resource</summary>
			public const int strDateofFlight = 2131756192;
			
			/// <summary>String resource</summary>
			public const int strDateofIssue = 2131756193;
			
			/// <summary>String resource</summary>
			public const int strDateofIssueBoardingPass = 2131756194;
			
			/// <summary>String resource</summary>
			public const int strDateofIssueCheckDigit = 2131756195;
			
			/// <summary>String resource</summary>
			public const int strDateofIssueChecksum = 2131756196;
			
			/// <summary>String resource</summary>
			public const int strDateofPersonalization = 2131756197;
			
			/// <summary>String resource</summary>
			public const int strDateofRegistration = 2131756198;
			
			/// <summary>String resource</summary>
			public const int strDay = 2131756199;
			
			/// <summary>String resource</summary>
			public const int strDepartment = 2131756200;
			
			/// <summary>String resource</summary>
			public const int strDeptNumber = 2131756201;
			
			/// <summary>String resource</summary>
			public const int strDestination = 2131756202;
			
			/// <summary>String resource</summary>
			public const int strDisableNFC = 2131756203;
			
			/// <summary>String resource</summary>
			public const int strDiscretionaryData = 2131756204;
			
			/// <summary>String resource</summary>
			public const int strDoDNumber = 2131756205;
			
			/// <summary>String resource</summary>
			public const int strDocumentClassCode = 2131756206;
			
			/// <summary>String resource</summary>
			public const int strDocumentClassName = 2131756207;
			
			/// <summary>String resource</summary>
			public const int strDocumentDiscriminator = 2131756208;
			
			/// <summary>String resource</summary>
			public const int strDocumentFront = 2131756209;
			
			/// <summary>String resource</summary>
			public const int strDocumentNumber = 2131756210;
			
			/// <summary>String resource</summary>
			public const int strDocumentNumberCheckDigit = 2131756211;
			
			/// <summary>String resource</summary>
			public const int strDocumentNumberChecksum = 2131756212;
			
			/// <summary>String resource</summary>
			public const int strDocumentRear = 2131756213;
			
			/// <summary>String resource</summary>
			public const int strDocumentSeries = 2131756214;
			
			/// <summary>String resource</summary>
			public const int strDocumentTooSmall = 2131756215;
			
			/// <summary>String resource</summary>
			public const int strDonor = 2131756216;
			
			/// <summary>String resource</summary>
			public const int strDossierNumber = 2131756217;
			
			/// <summary>String resource</summary>
			public const int strDurationofStay = 2131756218;
			
			/// <summary>String resource</summary>
			public const int strECEnvironmentalType = 2131756219;
			
			/// <summary>String resource</summary>
			public const int strEDLDG1 = 2131756220;
			
			/// <summary>String resource</summary>
			public const int strEDLDG10 = 2131756221;
			
			/// <summary>String resource</summary>
			public const int strEDLDG11 = 2131756222;
			
			/// <summary>String resource</summary>
			public const int strEDLDG12 = 2131756223;
			
			/// <summary>String resource</summary>
			public const int strEDLDG13 = 2131756224;
			
			/// <summary>String resource</summary>
			public const int strEDLDG14 = 2131756225;
			
			/// <summary>String resource</summary>
			public const int strEDLDG2 = 2131756226;
			
			/// <summary>String resource</summary>
			public const int strEDLDG3 = 2131756227;
			
			/// <summary>String resource</summary>
			public const int strEDLDG4 = 2131756228;
			
			/// <summary>String resource</summary>
			public const int strEDLDG5 = 2131756229;
			
			/// <summary>String resource</summary>
			public const int strEDLDG6 = 2131756230;
			
			/// <summary>String resource</summary>
			public const int strEDLDG7 = 2131756231;
			
			/// <summary>String resource</summary>
			public const int strEDLDG8 = 2131756232;
			
			/// <summary>String resource</summary>
			public const int strEDLDG9 = 2131756233;
			
			/// <summary>String resource</summary>
			public const int strEFCOM = 2131756234;
			
			/// <summary>String resource</summary>
			public const int strEFCVCA = 2131756235;
			
			/// <summary>String resource</summary>
			public const int strEFCardAccess = 2131756236;
			
			/// <summary>String resource</summary>
			public const int strEFCardSecurity = 2131756237;
			
			/// <summary>String resource</summary>
			public const int strEFChipSecurity = 2131756238;
			
			/// <summary>String resource</summary>
			public const int strEFSOD = 2131756239;
			
			/// <summary>String resource</summary>
			public const int strEQVCode = 2131756240;
			
			/// <summary>String resource</summary>
			public const int strElectronicTicketIndicator = 2131756241;
			
			/// <summary>String resource</summary>
			public const int strElement = 2131756242;
			
			/// <summary>String resource</summary>
			public const int strEnableNFC = 2131756243;
			
			/// <summary>String resource</summary>
			public const int strEndorsementExpirationDate = 2131756244;
			
			/// <summary>String resource</summary>
			public const int strEngineModel = 2131756245;
			
			/// <summary>String resource</summary>
			public const int strEngineNumber = 2131756246;
			
			/// <summary>String resource</summary>
			public const int strEnginePower = 2131756247;
			
			/// <summary>String resource</summary>
			public const int strEngineVolume = 2131756248;
			
			/// <summary>String resource</summary>
			public const int strError = 2131756249;
			
			/// <summary>String resource</summary>
			public const int strExamDate = 2131756250;
			
			/// <summary>String resource</summary>
			public const int strExeptInTanks = 2131756251;
			
			/// <summary>String resource</summary>
			public const int strEye = 2131756252;
			
			/// <summary>String resource</summary>
			public const int strEyesColor = 2131756253;
			
			/// <summary>String resource</summary>
			public const int strFaculty = 2131756254;
			
			/// <summary>String resource</summary>
			public const int strFalseLuminescence = 2131756255;
			
			/// <summary>String resource</summary>
			public const int strFamilyName = 2131756256;
			
			/// <summary>String resource</summary>
			public const int strFamilyNameTruncation = 2131756257;
			
			/// <summary>String resource</summary>
			public const int strFastTrack = 2131756258;
			
			/// <summary>String resource</summary>
			public const int strFatherCountryOfBirth = 2131756259;
			
			/// <summary>String resource</summary>
			public const int strFatherDateOfBirth = 2131756260;
			
			/// <summary>String resource</summary>
			public const int strFatherGivenName = 2131756261;
			
			/// <summary>String resource</summary>
			public const int strFatherPersonalNumber = 2131756262;
			
			/// <summary>String resource</summary>
			public const int strFatherPlaceOfBirth = 2131756263;
			
			/// <summary>String resource</summary>
			public const int strFatherSurname = 2131756264;
			
			/// <summary>String resource</summary>
			public const int strFathersName = 2131756265;
			
			/// <summary>String resource</summary>
			public const int strFathersNameRUS = 2131756266;
			
			/// <summary>String resource</summary>
			public const int strFederalElections = 2131756267;
			
			/// <summary>String resource</summary>
			public const int strFee = 2131756268;
			
			/// <summary>String resource</summary>
			public const int strFieldFromMRZ = 2131756269;
			
			/// <summary>String resource</summary>
			public const int strFieldTypeDocumentImage = 2131756270;
			
			/// <summary>String resource</summary>
			public const int strFillElement = 2131756271;
			
			/// <summary>String resource</summary>
			public const int strFinalCheckDigit = 2131756272;
			
			/// <summary>String resource</summary>
			public const int strFinalChecksum = 2131756273;
			
			/// <summary>String resource</summary>
			public const int strFingerprint = 2131756274;
			
			/// <summary>String resource</summary>
			public const int strFirstIssueDate = 2131756275;
			
			/// <summary>String resource</summary>
			public const int strFirstNameTruncation = 2131756276;
			
			/// <summary>String resource</summary>
			public const int strFlightNumber = 2131756277;
			
			/// <summary>String resource</summary>
			public const int strFolioNumber = 2131756278;
			
			/// <summary>String resource</summary>
			public const int strFormOfEducation = 2131756279;
			
			/// <summary>String resource</summary>
			public const int strFreeBaggageAllowance = 2131756280;
			
			/// <summary>String resource</summary>
			public const int strFrequentFlyerAirlineDesignator = 2131756281;
			
			/// <summary>String resource</summary>
			public const int strFrequentFlyerNumber = 2131756282;
			
			/// <summary>String resource</summary>
			public const int strFromAirportCode = 2131756283;
			
			/// <summary>String resource</summary>
			public const int strFuelType = 2131756284;
			
			/// <summary>String resource</summary>
			public const int strGNIBNumber = 2131756285;
			
			/// <summary>String resource</summary>
			public const int strGhostPortrait = 2131756286;
			
			/// <summary>String resource</summary>
			public const int strGivenNames = 2131756287;
			
			/// <summary>String resource</summary>
			public const int strGivenNamesRUS = 2131756288;
			
			/// <summary>String resource</summary>
			public const int strGlaresOnDocument = 2131756289;
			
			/// <summary>String resource</summary>
			public const int strGrandfatherName = 2131756290;
			
			/// <summary>String resource</summary>
			public const int strHairColor = 2131756291;
			
			/// <summary>String resource</summary>
			public const int strHealthNumber = 2131756292;
			
			/// <summary>String resource</summary>
			public const int strHeight = 2131756293;
			
			/// <summary>String resource</summary>
			public const int strHoldDocumentStraight = 2131756294;
			
			/// <summary>String resource</summary>
			public const int strHoloSimple = 2131756295;
			
			/// <summary>String resource</summary>
			public const int strHoloVerifyDinamic = 2131756296;
			
			/// <summary>String resource</summary>
			public const int strHoloVerifyMultiStatic = 2131756297;
			
			/// <summary>String resource</summary>
			public const int strHoloVerifyStatic = 2131756298;
			
			/// <summary>String resource</summary>
			public const int strHologramDetection = 2131756299;
			
			/// <summary>String resource</summary>
			public const int strHolograms = 2131756300;
			
			/// <summary>String resource</summary>
			public const int strIPI = 2131756301;
			
			/// <summary>String resource</summary>
			public const int strIRB900 = 2131756302;
			
			/// <summary>String resource</summary>
			public const int strIRVis = 2131756303;
			
			/// <summary>String resource</summary>
			public const int strISOIssuerIDNumber = 2131756304;
			
			/// <summary>String resource</summary>
			public const int strIdentifier = 2131756305;
			
			/// <summary>String resource</summary>
			public const int strIdentityCardNumber = 2131756306;
			
			/// <summary>String resource</summary>
			public const int strIdentityCardNumberCheckDigit = 2131756307;
			
			/// <summary>String resource</summary>
			public const int strIdentityCardNumberChecksum = 2131756308;
			
			/// <summary>String resource</summary>
			public const int strImagePattern = 2131756309;
			
			/// <summary>String resource</summary>
			public const int strInTanks = 2131756310;
			
			/// <summary>String resource</summary>
			public const int strInventoryNumber = 2131756311;
			
			/// <summary>String resource</summary>
			public const int strInvitationNumber = 2131756312;
			
			/// <summary>String resource</summary>
			public const int strInvitationNumberCheckDigit = 2131756313;
			
			/// <summary>String resource</summary>
			public const int strInvitationNumberChecksum = 2131756314;
			
			/// <summary>String resource</summary>
			public const int strInvitedBy = 2131756315;
			
			/// <summary>String resource</summary>
			public const int strIssueTimestamp = 2131756316;
			
			/// <summary>String resource</summary>
			public const int strIssuingStateCode = 2131756317;
			
			/// <summary>String resource</summary>
			public const int strIssuingStateCodeNumeric = 2131756318;
			
			/// <summary>String resource</summary>
			public const int strIssuingStateName = 2131756319;
			
			/// <summary>String resource</summary>
			public const int strJurisdictionEndorsementCode = 2131756320;
			
			/// <summary>String resource</summary>
			public const int strJurisdictionRestrictionCode = 2131756321;
			
			/// <summary>String resource</summary>
			public const int strJurisdictionVehicleClass = 2131756322;
			
			/// <summary>String resource</summary>
			public const int strKeepDeviceStill = 2131756323;
			
			/// <summary>String resource</summary>
			public const int strLicenseNumber = 2131756324;
			
			/// <summary>String resource</summary>
			public const int strLimitedDurationDocumentIndicator = 2131756325;
			
			/// <summary>String resource</summary>
			public const int strLine1CheckDigit = 2131756326;
			
			/// <summary>String resource</summary>
			public const int strLine1Checksum = 2131756327;
			
			/// <summary>String resource</summary>
			public const int strLine1OptionalData = 2131756328;
			
			/// <summary>String resource</summary>
			public const int strLine2CheckDigit = 2131756329;
			
			/// <summary>String resource</summary>
			public const int strLine2Checksum = 2131756330;
			
			/// <summary>String resource</summary>
			public const int strLine2OptionalData = 2131756331;
			
			/// <summary>String resource</summary>
			public const int strLine3CheckDigit = 2131756332;
			
			/// <summary>String resource</summary>
			public const int strLine3Checksum = 2131756333;
			
			/// <summary>String resource</summary>
			public const int strLine3OptionalData = 2131756334;
			
			/// <summary>String resource</summary>
			public const int strLookingDocument = 2131756335;
			
			/// <summary>String resource</summary>
			public const int strMCNoviceDate = 2131756336;
			
			/// <summary>String resource</summary>
			public const int strMRZ = 2131756337;
			
			/// <summary>String resource</summary>
			public const int strMRZLinesICAORFID = 2131756338;
			
			/// <summary>String resource</summary>
			public const int strMRZString1 = 2131756339;
			
			/// <summary>String resource</summary>
			public const int strMRZString2 = 2131756340;
			
			/// <summary>String resource</summary>
			public const int strMRZString3 = 2131756341;
			
			/// <summary>String resource</summary>
			public const int strMRZStrings = 2131756342;
			
			/// <summary>String resource</summary>
			public const int strMRZStringsWithCorrectCheckSums = 2131756343;
			
			/// <summary>String resource</summary>
			public const int strMRZType = 2131756344;
			
			/// <summary>String resource</summary>
			public const int strMailingAddressCity = 2131756345;
			
			/// <summary>String resource</summary>
			public const int strMailingAddressJurisdictionCode = 2131756346;
			
			/// <summary>String resource</summary>
			public const int strMailingAddressPostalCode = 2131756347;
			
			/// <summary>String resource</summary>
			public const int strMailingAddressStreet = 2131756348;
			
			/// <summary>String resource</summary>
			public const int strMake = 2131756349;
			
			/// <summary>String resource</summary>
			public const int strMakeSure = 2131756350;
			
			/// <summary>String resource</summary>
			public const int strMaritalStatus = 2131756351;
			
			/// <summary>String resource</summary>
			public const int strMaxMassofTrailerBraked = 2131756352;
			
			/// <summary>String resource</summary>
			public const int strMaxMassofTrailerUnbraked = 2131756353;
			
			/// <summary>String resource</summary>
			public const int strMaxSpeed = 2131756354;
			
			/// <summary>String resource</summary>
			public const int strMedicalIndicatorCodes = 2131756355;
			
			/// <summary>String resource</summary>
			public const int strMiddleName = 2131756356;
			
			/// <summary>String resource</summary>
			public const int strMiddleNameTruncation = 2131756357;
			
			/// <summary>String resource</summary>
			public const int strMifareData = 2131756358;
			
			/// <summary>String resource</summary>
			public const int strMifareValidity = 2131756359;
			
			/// <summary>String resource</summary>
			public const int strMilitaryBookNumber = 2131756360;
			
			/// <summary>String resource</summary>
			public const int strMilitaryServiceFrom = 2131756361;
			
			/// <summary>String resource</summary>
			public const int strMilitaryServiceTo = 2131756362;
			
			/// <summary>String resource</summary>
			public const int strModel = 2131756363;
			
			/// <summary>String resource</summary>
			public const int strMonth = 2131756364;
			
			/// <summary>String resource</summary>
			public const int strMortgageBy = 2131756365;
			
			/// <summary>String resource</summary>
			public const int strMotherCountryOfBirth = 2131756366;
			
			/// <summary>String resource</summary>
			public const int strMotherDateOfBirth = 2131756367;
			
			/// <summary>String resource</summary>
			public const int strMotherGivenName = 2131756368;
			
			/// <summary>String resource</summary>
			public const int strMotherPersonalNumber = 2131756369;
			
			/// <summary>String resource</summary>
			public const int strMotherPlaceOfBirth = 2131756370;
			
			/// <summary>String resource</summary>
			public const int strMotherSurname = 2131756371;
			
			/// <summary>String resource</summary>
			public const int strMothersName = 2131756372;
			
			/// <summary>String resource</summary>
			public const int strNamePrefix = 2131756373;
			
			/// <summary>String resource</summary>
			public const int strNameSuffix = 2131756374;
			
			/// <summary>String resource</summary>
			public const int strNationality = 2131756375;
			
			/// <summary>String resource</summary>
			public const int strNationalityCode = 2131756376;
			
			/// <summary>String resource</summary>
			public const int strNationalityCodeNumeric = 2131756377;
			
			/// <summary>String resource</summary>
			public const int strNfcTagNotFound = 2131756378;
			
			/// <summary>String resource</summary>
			public const int strNonResidentIndicator = 2131756379;
			
			/// <summary>String resource</summary>
			public const int strNone = 2131756380;
			
			/// <summary>String resource</summary>
			public const int strNotDefined = 2131756381;
			
			/// <summary>String resource</summary>
			public const int strNumberOfCardIssuance = 2131756382;
			
			/// <summary>String resource</summary>
			public const int strNumberOfCardIssuanceCheckDigit = 2131756383;
			
			/// <summary>String resource</summary>
			public const int strNumberOfCardIssuanceChecksum = 2131756384;
			
			/// <summary>String resource</summary>
			public const int strNumberOfCylinders = 2131756385;
			
			/// <summary>String resource</summary>
			public const int strNumberofAxels = 2131756386;
			
			/// <summary>String resource</summary>
			public const int strNumberofDuplicates = 2131756387;
			
			/// <summary>String resource</summary>
			public const int strNumberofEntries = 2131756388;
			
			/// <summary>String resource</summary>
			public const int strNumberofSeats = 2131756389;
			
			/// <summary>String resource</summary>
			public const int strNumberofStandingPlaces = 2131756390;
			
			/// <summary>String resource</summary>
			public const int strOCRNumber = 2131756391;
			
			/// <summary>String resource</summary>
			public const int strOK = 2131756392;
			
			/// <summary>String resource</summary>
			public const int strObservations = 2131756393;
			
			/// <summary>String resource</summary>
			public const int strOldDateOfIssue = 2131756394;
			
			/// <summary>String resource</summary>
			public const int strOldDocumentNumber = 2131756395;
			
			/// <summary>String resource</summary>
			public const int strOldPlaceOfIssue = 2131756396;
			
			/// <summary>String resource</summary>
			public const int strOptionalData = 2131756397;
			
			/// <summary>String resource</summary>
			public const int strOptionalDataCheckDigit = 2131756398;
			
			/// <summary>String resource</summary>
			public const int strOptionalDataChecksum = 2131756399;
			
			/// <summary>String resource</summary>
			public const int strOptionalDetails = 2131756400;
			
			/// <summary>String resource</summary>
			public const int strOrganization = 2131756401;
			
			/// <summary>String resource</summary>
			public const int strOther = 2131756402;
			
			/// <summary>String resource</summary>
			public const int strOtherName = 2131756403;
			
			/// <summary>String resource</summary>
			public const int strOtherPersonName = 2131756404;
			
			/// <summary>String resource</summary>
			public const int strOtherValidID = 2131756405;
			
			/// <summary>String resource</summary>
			public const int strOwner = 2131756406;
			
			/// <summary>String resource</summary>
			public const int strPDF417Codec = 2131756407;
			
			/// <summary>String resource</summary>
			public const int strPNRCode = 2131756408;
			
			/// <summary>String resource</summary>
			public const int strPa = 2131756409;
			
			/// <summary>String resource</summary>
			public const int strPace = 2131756410;
			
			/// <summary>String resource</summary>
			public const int strParrentsGivenNames = 2131756411;
			
			/// <summary>String resource</summary>
			public const int strPassportNumber = 2131756412;
			
			/// <summary>String resource</summary>
			public const int strPassportNumberCheckDigit = 2131756413;
			
			/// <summary>String resource</summary>
			public const int strPassportNumberChecksum = 2131756414;
			
			/// <summary>String resource</summary>
			public const int strPatronHeaderVersion = 2131756415;
			
			/// <summary>String resource</summary>
			public const int strPatternDifferentLinesThickness = 2131756416;
			
			/// <summary>String resource</summary>
			public const int strPatternIRInvisible = 2131756417;
			
			/// <summary>String resource</summary>
			public const int strPatternNotInterrupted = 2131756418;
			
			/// <summary>String resource</summary>
			public const int strPatternNotShifted = 2131756419;
			
			/// <summary>String resource</summary>
			public const int strPatternSameColors = 2131756420;
			
			/// <summary>String resource</summary>
			public const int strPaused = 2131756421;
			
			/// <summary>String resource</summary>
			public const int strPayGrade = 2131756422;
			
			/// <summary>String resource</summary>
			public const int strPayloadCapacity = 2131756423;
			
			/// <summary>String resource</summary>
			public const int strPermissibleAxleLoad = 2131756424;
			
			/// <summary>String resource</summary>
			public const int strPermitDLClass = 2131756425;
			
			/// <summary>String resource</summary>
			public const int strPermitDateofExpiry = 2131756426;
			
			/// <summary>String resource</summary>
			public const int strPermitDateofIssue = 2131756427;
			
			/// <summary>String resource</summary>
			public const int strPermitEndorsed = 2131756428;
			
			/// <summary>String resource</summary>
			public const int strPermitIdentifier = 2131756429;
			
			/// <summary>String resource</summary>
			public const int strPermitRestrictionCode = 2131756430;
			
			/// <summary>String resource</summary>
			public const int strPersonToNotifyAddress = 2131756431;
			
			/// <summary>String resource</summary>
			public const int strPersonToNotifyDateofRecord = 2131756432;
			
			/// <summary>String resource</summary>
			public const int strPersonToNotifyName = 2131756433;
			
			/// <summary>String resource</summary>
			public const int strPersonToNotifyPhone = 2131756434;
			
			/// <summary>String resource</summary>
			public const int strPersonalNumber = 2131756435;
			
			/// <summary>String resource</summary>
			public const int strPersonalNumberCheckDigit = 2131756436;
			
			/// <summary>String resource</summary>
			public const int strPersonalNumberChecksum = 2131756437;
			
			/// <summary>String resource</summary>
			public const int strPersonalSummary = 2131756438;
			
			/// <summary>String resource</summary>
			public const int strPersonalizationSN = 2131756439;
			
			/// <summary>String resource</summary>
			public const int strPhone = 2131756440;
			
			/// <summary>String resource</summary>
			public const int strPhotoArea = 2131756441;
			
			/// <summary>String resource</summary>
			public const int strPhotoColor = 2131756442;
			
			/// <summary>String resource</summary>
			public const int strPhotoCorners = 2131756443;
			
			/// <summary>String resource</summary>
			public const int strPhotoElement = 2131756444;
			
			/// <summary>String resource</summary>
			public const int strPhotoEmbedType = 2131756445;
			
			/// <summary>String resource</summary>
			public const int strPhotoProcessing = 2131756446;
			
			/// <summary>String resource</summary>
			public const int strPhotoShape = 2131756447;
			
			/// <summary>String resource</summary>
			public const int strPhotoSizeCheck = 2131756448;
			
			/// <summary>String resource</summary>
			public const int strPlace1120OnTheDocument = 2131756449;
			
			/// <summary>String resource</summary>
			public const int strPlaceDocumentInFrame = 2131756450;
			
			/// <summary>String resource</summary>
			public const int strPlaceOfBirthRUS = 2131756451;
			
			/// <summary>String resource</summary>
			public const int strPlaceOfBirthStateCode = 2131756452;
			
			/// <summary>String resource</summary>
			public const int strPlaceOfExamination = 2131756453;
			
			/// <summary>String resource</summary>
			public const int strPlaceOfIssue = 2131756454;
			
			/// <summary>String resource</summary>
			public const int strPlacePhoneOnDoc = 2131756455;
			
			/// <summary>String resource</summary>
			public const int strPlaceofBirth = 2131756456;
			
			/// <summary>String resource</summary>
			public const int strPlaceofBirthArea = 2131756457;
			
			/// <summary>String resource</summary>
			public const int strPlaceofRegistration = 2131756458;
			
			/// <summary>String resource</summary>
			public const int strPoliceDistrict = 2131756459;
			
			/// <summary>String resource</summary>
			public const int strPortrait = 2131756460;
			
			/// <summary>String resource</summary>
			public const int strPortraitComparison = 2131756461;
			
			/// <summary>String resource</summary>
			public const int strPortraitOfChild = 2131756462;
			
			/// <summary>String resource</summary>
			public const int strPortraitVSCamera = 2131756463;
			
			/// <summary>String resource</summary>
			public const int strPortraitVSGhost = 2131756464;
			
			/// <summary>String resource</summary>
			public const int strPortraitVSRFID = 2131756465;
			
			/// <summary>String resource</summary>
			public const int strPowerWeightRatio = 2131756466;
			
			/// <summary>String resource</summary>
			public const int strPrecinct = 2131756467;
			
			/// <summary>String resource</summary>
			public const int strPrepareCamera = 2131756468;
			
			/// <summary>String resource</summary>
			public const int strPresentNextPage = 2131756469;
			
			/// <summary>String resource</summary>
			public const int strPreviousType = 2131756470;
			
			/// <summary>String resource</summary>
			public const int strProcessingDocument = 2131756471;
			
			/// <summary>String resource</summary>
			public const int strProfession = 2131756472;
			
			/// <summary>String resource</summary>
			public const int strProfessionalIdNumber = 2131756473;
			
			/// <summary>String resource</summary>
			public const int strProofOfCitizenship = 2131756474;
			
			/// <summary>String resource</summary>
			public const int strPseudoCode = 2131756475;
			
			/// <summary>String resource</summary>
			public const int strPurposeOfEntry = 2131756476;
			
			/// <summary>String resource</summary>
			public const int strRFIDVSCamera = 2131756477;
			
			/// <summary>String resource</summary>
			public const int strRaceEthnicity = 2131756478;
			
			/// <summary>String resource</summary>
			public const int strRank = 2131756479;
			
			/// <summary>String resource</summary>
			public const int strReadingRFID = 2131756480;
			
			/// <summary>String resource</summary>
			public const int strReadingRFIDDG = 2131756481;
			
			/// <summary>String resource</summary>
			public const int strRecognizedDocumentType = 2131756482;
			
			/// <summary>String resource</summary>
			public const int strReferenceNumber = 2131756483;
			
			/// <summary>String resource</summary>
			public const int strReferenceNumberCheckDigit = 2131756484;
			
			/// <summary>String resource</summary>
			public const int strReferenceNumberChecksum = 2131756485;
			
			/// <summary>String resource</summary>
			public const int strRegCertBodyNumber = 2131756486;
			
			/// <summary>String resource</summary>
			public const int strRegCertBodyType = 2131756487;
			
			/// <summary>String resource</summary>
			public const int strRegCertCarColor = 2131756488;
			
			/// <summary>String resource</summary>
			public const int strRegCertCarMark = 2131756489;
			
			/// <summary>String resource</summary>
			public const int strRegCertCarModel = 2131756490;
			
			/// <summary>String resource</summary>
			public const int strRegCertCarType = 2131756491;
			
			/// <summary>String resource</summary>
			public const int strRegCertMaxWeight = 2131756492;
			
			/// <summary>String resource</summary>
			public const int strRegCertRegNumber = 2131756493;
			
			/// <summary>String resource</summary>
			public const int strRegCertRegNumberCheckDigit = 2131756494;
			
			/// <summary>String resource</summary>
			public const int strRegCertRegNumberChecksum = 2131756495;
			
			/// <summary>String resource</summary>
			public const int strRegCertVIN = 2131756496;
			
			/// <summary>String resource</summary>
			public const int strRegCertVINCheckDigit = 2131756497;
			
			/// <summary>String resource</summary>
			public const int strRegCertVINChecksum = 2131756498;
			
			/// <summary>String resource</summary>
			public const int strRegCertVehicleITSCode = 2131756499;
			
			/// <summary>String resource</summary>
			public const int strRegCertWeight = 2131756500;
			
			/// <summary>String resource</summary>
			public const int strRelationship = 2131756501;
			
			/// <summary>String resource</summary>
			public const int strReligion = 2131756502;
			
			/// <summary>String resource</summary>
			public const int strRemainderTerm = 2131756503;
			
			/// <summary>String resource</summary>
			public const int strResidentFrom = 2131756504;
			
			/// <summary>String resource</summary>
			public const int strResidentUntil = 2131756505;
			
			/// <summary>String resource</summary>
			public const int strRetirementNumber = 2131756506;
			
			/// <summary>String resource</summary>
			public const int strRevisionDate = 2131756507;
			
			/// <summary>String resource</summary>
			public const int strRi = 2131756508;
			
			/// <summary>String resource</summary>
			public const int strRoomNumber = 2131756509;
			
			/// <summary>String resource</summary>
			public const int strSBHIntegrityOptions = 2131756510;
			
			/// <summary>String resource</summary>
			public const int strSBHSecurityOptions = 2131756511;
			
			/// <summary>String resource</summary>
			public const int strScenarioNameCapture = 2131756512;
			
			/// <summary>String resource</summary>
			public const int strScenarioNameCaptureDesc = 2131756513;
			
			/// <summary>String resource</summary>
			public const int strSeatNumber = 2131756514;
			
			/// <summary>String resource</summary>
			public const int strSecondSurname = 2131756515;
			
			/// <summary>String resource</summary>
			public const int strSection = 2131756516;
			
			/// <summary>String resource</summary>
			public const int strSecurityText = 2131756517;
			
			/// <summary>String resource</summary>
			public const int strSelectScenario = 2131756518;
			
			/// <summary>String resource</summary>
			public const int strSelecteeIndicator = 2131756519;
			
			/// <summary>String resource</summary>
			public const int strSequenceNumber = 2131756520;
			
			/// <summary>String resource</summary>
			public const int strSerialNumber = 2131756521;
			
			/// <summary>String resource</summary>
			public const int strSettings = 2131756522;
			
			/// <summary>String resource</summary>
			public const int strSex = 2131756523;
			
			/// <summary>String resource</summary>
			public const int strSignature = 2131756524;
			
			/// <summary>String resource</summary>
			public const int strSkinColor = 2131756525;
			
			/// <summary>String resource</summary>
			public const int strSocialSecurityNumber = 2131756526;
			
			/// <summary>String resource</summary>
			public const int strSpCode = 2131756527;
			
			/// <summary>String resource</summary>
			public const int strSpecialNotes = 2131756528;
			
			/// <summary>String resource</summary>
			public const int strSponsor = 2131756529;
			
			/// <summary>String resource</summary>
			public const int strSponsorSSN = 2131756530;
			
			/// <summary>String resource</summary>
			public const int strSponsorService = 2131756531;
			
			/// <summary>String resource</summary>
			public const int strSponsorStatus = 2131756532;
			
			/// <summary>String resource</summary>
			public const int strStamp = 2131756533;
			
			/// <summary>String resource</summary>
			public const int strStampNumber = 2131756534;
			
			/// <summary>String resource</summary>
			public const int strStatusDateofExpiry = 2131756535;
			
			/// <summary>String resource</summary>
			public const int strSurname = 2131756536;
			
			/// <summary>String resource</summary>
			public const int strSurnameAndGivenNames = 2131756537;
			
			/// <summary>String resource</summary>
			public const int strSurnameAndGivenNamesCheckDigit = 2131756538;
			
			/// <summary>String resource</summary>
			public const int strSurnameAndGivenNamesChecksum = 2131756539;
			
			/// <summary>String resource</summary>
			public const int strSurnameAndGivenNamesRUS = 2131756540;
			
			/// <summary>String resource</summary>
			public const int strSurnameAtBirth = 2131756541;
			
			/// <summary>String resource</summary>
			public const int strSurnameOfHusbandAfterRegistration = 2131756542;
			
			/// <summary>String resource</summary>
			public const int strSurnameOfWifeAfterRegistration = 2131756543;
			
			/// <summary>String resource</summary>
			public const int strSurnameofSpose = 2131756544;
			
			/// <summary>String resource</summary>
			public const int strTa = 2131756545;
			
			/// <summary>String resource</summary>
			public const int strTax = 2131756546;
			
			/// <summary>String resource</summary>
			public const int strTaxNumber = 2131756547;
			
			/// <summary>String resource</summary>
			public const int strTelexCode = 2131756548;
			
			/// <summary>String resource</summary>
			public const int strTerritorialValidity = 2131756549;
			
			/// <summary>String resource</summary>
			public const int strTicketNumber = 2131756550;
			
			/// <summary>String resource</summary>
			public const int strTiltTheDocumentHologram = 2131756551;
			
			/// <summary>String resource</summary>
			public const int strTitle = 2131756552;
			
			/// <summary>String resource</summary>
			public const int strToAirportCode = 2131756553;
			
			/// <summary>String resource</summary>
			public const int strTorchUnavailable = 2131756554;
			
			/// <summary>String resource</summary>
			public const int strTrackingNumber = 2131756555;
			
			/// <summary>String resource</summary>
			public const int strTrailerHitch = 2131756556;
			
			/// <summary>String resource</summary>
			public const int strTransactionNumber = 2131756557;
			
			/// <summary>String resource</summary>
			public const int strTransmissionType = 2131756558;
			
			/// <summary>String resource</summary>
			public const int strTypeApprovalNumber = 2131756559;
			
			/// <summary>String resource</summary>
			public const int strURL = 2131756560;
			
			/// <summary>String resource</summary>
			public const int strUSCIS = 2131756561;
			
			/// <summary>String resource</summary>
			public const int strUV = 2131756562;
			
			/// <summary>String resource</summary>
			public const int strUVFibers = 2131756563;
			
			/// <summary>String resource</summary>
			public const int strUVLuminescence = 2131756564;
			
			/// <summary>String resource</summary>
			public const int strUnableCaptureMedia = 2131756565;
			
			/// <summary>String resource</summary>
			public const int strUniqueCustomerIdentifier = 2131756566;
			
			/// <summary>String resource</summary>
			public const int strVRCDataObjectEntry = 2131756567;
			
			/// <summary>String resource</summary>
			public const int strValidityPeriod = 2131756568;
			
			/// <summary>String resource</summary>
			public const int strValue = 2131756569;
			
			/// <summary>String resource</summary>
			public const int strVehicleCategory = 2131756570;
			
			/// <summary>String resource</summary>
			public const int strVeteran = 2131756571;
			
			/// <summary>String resource</summary>
			public const int strVisaClass = 2131756572;
			
			/// <summary>String resource</summary>
			public const int strVisaID = 2131756573;
			
			/// <summary>String resource</summary>
			public const int strVisaIDCheckDigit = 2131756574;
			
			/// <summary>String resource</summary>
			public const int strVisaIDChecksum = 2131756575;
			
			/// <summary>String resource</summary>
			public const int strVisaIDRUS = 2131756576;
			
			/// <summary>String resource</summary>
			public const int strVisaNumber = 2131756577;
			
			/// <summary>String resource</summary>
			public const int strVisaNumberCheckDigit = 2131756578;
			
			/// <summary>String resource</summary>
			public const int strVisaNumberChecksum = 2131756579;
			
			/// <summary>String resource</summary>
			public const int strVisaSubClass = 2131756580;
			
			/// <summary>String resource</summary>
			public const int strVisaType = 2131756581;
			
			/// <summary>String resource</summary>
			public const int strVisaValidFrom = 2131756582;
			
			/// <summary>String resource</summary>
			public const int strVisaValidUntil = 2131756583;
			
			/// <summary>String resource</summary>
			public const int strVisaValidUntilCheckDigit = 2131756584;
			
			/// <summary>String resource</summary>
			public const int strVisaValidUntilChecksum = 2131756585;
			
			/// <summary>String resource</summary>
			public const int strVisibleLight = 2131756586;
			
			/// <summary>String resource</summary>
			public const int strVoter = 2131756587;
			
			/// <summary>String resource</summary>
			public const int strVoterKey = 2131756588;
			
			/// <summary>String resource</summary>
			public const int strVoucherNumber = 2131756589;
			
			/// <summary>String resource</summary>
			public const int strWHITE = 2131756590;
			
			/// <summary>String resource</summary>
			public const int strWeight = 2131756591;
			
			/// <summary>String resource</summary>
			public const int strWeightPound = 2131756592;
			
			/// <summary>String resource</summary>
			public const int strYear = 2131756593;
			
			/// <summary>String resource</summary>
			public const int strYearsSinceIssue = 2131756594;
			
			/// <summary>String resource</summary>
			public const int streIDPlaceOfBirthCity = 2131756595;
			
			/// <summary>String resource</summary>
			public const int streIDPlaceOfBirthCountry = 2131756596;
			
			/// <summary>String resource</summary>
			public const int streIDPlaceOfBirthState = 2131756597;
			
			/// <summary>String resource</summary>
			public const int streIDPlaceOfBirthStreet = 2131756598;
			
			/// <summary>String resource</summary>
			public const int streIDPlaceOfBirthZipcode = 2131756599;
			
			/// <summary>String resource</summary>
			public const int streIDResidencePermit1 = 2131756600;
			
			/// <summary>String resource</summary>
			public const int streIDResidencePermit2 = 2131756601;
			
			/// <summary>String resource</summary>
			public const int strfppLeftIndexFinger = 2131756602;
			
			/// <summary>String resource</summary>
			public const int strfppLeftLittleFinger = 2131756603;
			
			/// <summary>String resource</summary>
			public const int strfppLeftMiddleFinger = 2131756604;
			
			/// <summary>String resource</summary>
			public const int strfppLeftRingFinger = 2131756605;
			
			/// <summary>String resource</summary>
			public const int strfppLeftThumb = 2131756606;
			
			/// <summary>String resource</summary>
			public const int strfppRightIndexFinger = 2131756607;
			
			/// <summary>String resource</summary>
			public const int strfppRightLittleFinger = 2131756608;
			
			/// <summary>String resource</summary>
			public const int strfppRightMiddleFinger = 2131756609;
			
			/// <summary>String resource</summary>
			public const int strfppRightRingFinger = 2131756610;
			
			/// <summary>String resource</summary>
			public const int strfppRightThumb = 2131756611;
			
			/// <summary>String resource</summary>
			public const int summary_collapsed_preference_list = 2131756612;
			
			/// <summary>String resource</summary>
			public const int title = 2131756613;
			
			/// <summary>String resource</summary>
			public const int title_activity_webview = 2131756614;
			
			/// <summary>String resource</summary>
			public const int v7_preference_off = 2131756615;
			
			/// <summary>String resource</summary>
			public const int v7_preference_on = 2131756616;
			
			/// <summary>String resource</summary>
			public const int TCT_Unknown = 2131755120;
		}
	}
}
#pragma warning restore 1591
