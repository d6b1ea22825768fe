/*
 * Collects the string keys for the app's messages, with one static readonly field per key. Each
 * value equals its field's name minus any leading Message_. The one exception is
 * Message_SendMessageForTaskListChanged, which reuses another key's text. Because the fields are
 * static readonly rather than const, they are set at type initialization and cannot serve as case
 * labels or attribute arguments.
 */
namespace EldaVio.Shared.Globals
{
	public class Messages
	{
		/// <summary>
		/// Referring to these fields rather than copying the text keeps every use of a key spelled
		/// exactly the same.
		/// </summary>
		public static readonly string Message_ConnectAfterProviderSelected = "ConnectAfterProviderSelected";
		public static readonly string Message_AfterPoiSelected = "AfterPoiSelected";
		/// <summary>
		/// Unlike its neighbours, this field has no Message_ prefix, so a search by that prefix
		/// will miss it.
		/// </summary>
		public static readonly string AfterSplashSplashScreen = "AfterSplashSplashScreen";
		public static readonly string Message_MainMenuRefresh = "MainMenuRefresh";
		public static readonly string Message_ShowEditableList = "ShowEditableList";
		public static readonly string Message_OnTaskMoveUp = "OnTaskMoveUp";
		public static readonly string Message_OnTaskMoveDown = "OnTaskMoveDown";
		/// <summary>
		/// Message_SendMessageForTaskListChanged further down holds this same text, so the two
		/// fields name one key.
		/// </summary>
		public static readonly string Message_TaskListChangedInTransactions = "TaskListChangedInTransactions";
		public static readonly string Message_FormListChangedInTransactions = "FormListChangedInTransactions";
		public static readonly string Message_BidListChangedInTransactions = "BidListChangedInTransactions";
		public static readonly string Message_SentEntriesListChangedInTransactions = "SentEntriesListChangedInTransactions";
		public static readonly string Message_DisplayLogin = "DisplayLogin";
		public static readonly string Message_TaskListGroupUngroup = "TaskListGroupUngroup";
		public static readonly string Message_AfterCustomerSelected = "AfterCustomerSelected";
		public static readonly string Message_UpdateSavedFormsListUI = "UpdateSavedFormsListUI";
		public static readonly string Message_IsOnlineTrigger = "IsOnlineTrigger";
		public static readonly string Message_SelectedItem = "SelectedItem";
		public static readonly string Message_RefreshFormFieldsToDisplay = "RefreshFormFieldsToDisplay";
		public static readonly string Message_OnSubMenuClick = "OnSubMenuClick";
		public static readonly string Message_ShowFilterByDateSubMenu = "ShowFilterByDateSubMenu";
		public static readonly string Message_ShowFilterByStatusSubMenu = "ShowFilterByStatusSubMenu";
		public static readonly string Message_ShowGroupBySubMenu = "ShowGroupBySubMenu";
		public static readonly string Message_OnBidClick = "OnBidClick";
		public static readonly string Message_AfterSignature = "AfterSignature";
		public static readonly string Message_ConnectAfterLogin = "ConnectAfterLogin";
		public static readonly string Message_AfterDataTableSelected = "AfterDataTableSelected";
		public static readonly string Message_AfterWebServiceItemSelected = "AfterWebServiceItemSelected";
		public static readonly string Message_AfterTransactions = "AfterTransactions";
		public static readonly string Message_EmployeeSelected = "EmployeeSelected";
		public static readonly string Message_EmployeesSelected = "EmployeesSelected";
		public static readonly string Message_AfterPolyline = "AfterPolyline";
		public static readonly string Message_ScannerResult = "ScannerResult";
		public static readonly string Message_ShowPopupAfterScanner = "ShowPopupAfterScanner";




		public static readonly string Message_SelectedLinkedSelectionBoxes = "SelectedLinkedSelectionBoxes";


		public static readonly string Message_AfterServerSelected = "AfterServerSelected";
		/// <summary>
		/// This is the shortest, most generic value in the list. Keep every value unique, because
		/// two fields with equal text act as a single key.
		/// </summary>
		public static readonly string Message_Location = "Location";
		public static readonly string Message_GeoLocationServiceStarted = "GeoLocationServiceStarted";
		public static readonly string Message_GeoLocationServiceStopped = "GeoLocationServiceStopped";
		public static readonly string Message_AfterDorviNorCall = "AfterDorviNorCall";
		public static readonly string Message_IecAfterSendingEntry = "IecAfterSendingEntry";
		public static readonly string Message_SavedTaskEntryToFormFillFormsShortcut = "SavedTaskEntryToFormFillFormsShortcut";
		public static readonly string Message_TaskAddedInMultipleSelection = "TaskAddedInMultipleSelection";
        public static readonly string Message_TaskRemovedInMultipleSelection = "TaskRemovedInMultipleSelection";
        public static readonly string Message_TableRowChanged = "TableRowChanged";
        public static readonly string Message_AfterTakePicWP = "AfterTakePicWP";
        /// <summary>
        /// This key is separate from TaskListChangedInTransactions; the shared start of their text
        /// does not link them.
        /// </summary>
        public static readonly string Message_TaskListChanged = "TaskListChanged";
        // A sent form entry tells the task list as the form page does when it closes.
        public static readonly string Message_SendMessageForTaskListChanged = "TaskListChangedInTransactions";
        public static readonly string Message_SaveAndCloseButtonClicked = "SaveAndCloseButtonClicked";




    }
}
