/*
 * Builds the list of labelled rows that describe one bid and the work order or task it belongs to,
 * and decides which bid actions to offer and how to send them. The constructor gets the bid and
 * services, then walks the configured bid token list in order, turning each token into rows
 * through AddPoiInfoItemAccordingToToken. The [RelatedObject] token walks a second, task-level
 * token list through AddTaskInfoItemAccordingToToken. Both builders append to the single
 * BidInfoItems collection, so row order follows token order.
 * FindFormAndDisplayOrSendEntryWithoutForm either opens a form page for an entry type or sends the
 * entry directly through SendBidAsync, which marks the bid Pending on success. DisplayAcceptBid
 * combines permission flags, the user's busy status and the in-progress flag captured at
 * construction.
 */
using System.Collections.ObjectModel;
using EldaVio.Globals;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.DataModels.DatabaseTables.Forms;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using EldaVio.Shared.PageModels;
using EldaVio.Shared.Services;
using Plugin.Messaging;
using Syncfusion.XForms.Buttons;
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using Autofac;
using EldaVio.Pages;
using Xamarin.Forms;
using Task = EldaVio.Shared.DataModels.DatabaseTables.Task;

namespace EldaVio.Shared.PageModels
{
    /// <summary>
    /// Page model for the bid info screen. It holds one bid for its whole life: the rows are built
    /// once in the constructor, and later actions send entries for that same bid.
    /// </summary>
    public class BidInfoPageModel : BasePageModel
    {
        /// <summary>
        /// Used in two ways: to push modal pages (work order, POI and form pages), and passed to
        /// the row helper so that rows it creates can navigate.
        /// </summary>
        private readonly INavigation _navigation;
        private readonly IBidsService _bidsService;
        private readonly IFormsService _formsService;
        /// <summary>
        /// The bid every row and every send refers to; it is set once and never replaced, so a
        /// different bid needs a new page model.
        /// </summary>
        private readonly Bid _bid;
        private ObservableCollection<InfoItem> _bidInfoItems;
        /// <summary>
        /// Captured once at construction and read only by DisplayAcceptBid, so a change in other
        /// bids after the page opens is not reflected until a new page model is created.
        /// </summary>
        private readonly bool _isOtherBidInProgress;

        /// <summary>
        /// Bound list of rows; both token builders add to it.
        /// </summary>
        public ObservableCollection<InfoItem> BidInfoItems
        {
            // Rows are appended to the existing collection rather than replacing it, so the
            // collection's own change events keep the view current after the single assignment in
            // the constructor.
            get => _bidInfoItems;
            set
            {
                // Equals on two collections compares references here, so setting the same instance
                // again raises no change notification, while a new instance with equal contents
                // does.
                if (Equals(_bidInfoItems, value)) return;
                _bidInfoItems = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Rows are built entirely here, synchronously; the constructor does no network work, and
        /// sending happens only when the page later calls the send methods.
        /// </summary>
        public BidInfoPageModel(INavigation navigation, Bid bid, bool isOtherBidInProgress)
        {
            _navigation = navigation;
            _bid = bid;
            _isOtherBidInProgress = isOtherBidInProgress;
            // Both services come from the global container, so it must be built before this page
            // model is created, or Resolve fails at construction.
            _bidsService = IOCContainer.Container.Resolve<IBidsService>();
            _formsService = IOCContainer.Container.Resolve<IFormsService>();
            // The collection must exist before the loop below, because every token handler calls
            // Add on it; assigning through the property also notifies any binding already
            // attached.
            BidInfoItems = new System.Collections.ObjectModel.ObservableCollection<InfoItem>();
            // One pass per configured token, in list order; a token listed twice produces its rows
            // twice, and a bid token that matches no branch adds nothing, since the bid builder
            // has no final else.
            foreach (var a in Config.BidInfoDisplayArrayList)
                AddPoiInfoItemAccordingToToken(a, bid);
        }
        /// <summary>
        /// Wraps the service send in a loading indicator and, only when the service reports
        /// success, marks the local bid Pending; a false result leaves the bid status as it was and
        /// is returned unchanged.
        /// </summary>
        private async Task<bool> SendBidAsync(EntryType entryType)
        {
            // The indicator is shown before the await so the user sees progress during the network
            // call.
            MyUtils.ShowLoading(Strings.Loading);
            bool c = await _bidsService.SendBidAsync(entryType, _bid);
            // Hidden right after the call returns, before the status update, so the indicator
            // covers only the send itself.
            MyUtils.HideLoading();
            if (c)
            {
                // The status change is applied through the bids service after a successful send;
                // on failure the bid keeps its earlier status.
                _bidsService.SetBidStatus(_bid, BidStatus.Pending);
            }
            // Callers get the service's own success flag, so true means the send succeeded and the
            // bid is now Pending.
            return c;
        }
        /// <summary>
        /// Chooses between two paths for an entry type. If at least one form exists, the form page
        /// is opened and the method returns false, because the entry is sent later from that page.
        /// Without a form, a conditional accept is refused with an alert and returns false. Any
        /// other type is sent at once and returns the send result.
        /// </summary>
        public async Task<bool> FindFormAndDisplayOrSendEntryWithoutForm(EntryType entryType)
        {
            // Stays false on the form path, so a false result does not by itself mean the action
            // failed.
            bool result = false;
            // The second argument is true only when the user holds the permission to view
            // unpublished forms, which widens the set of forms that can match.
            List<Form> forms = _formsService.GetForms(entryType, Config.CheckPermissions2(Permissions2.ViewUnpublishedForms), Guid.Empty, true);
            // A null result is treated the same as an empty list, so both lead to the branch
            // without a form.
            if (forms != null && forms.Count > 0)
            {
                // The base-class helper is called with this page's navigation before the form page
                // is pushed; its result is not awaited here, so the push does not wait on it.
                NavigationPopModalAsync(_navigation);
                // Only the first matching form is used when several are returned; the bid is
                // passed as the last argument so the form page can tie its entry to this bid.
                await _navigation.PushModalAsyncSingle(new FormFieldsPageX1(entryType, forms[0], null, null, null, null, _bid));
            }
            else
            {
                // A conditional accept is never sent without a form: when no form is found, the
                // user is told to contact the administrator and nothing is sent.
                if (entryType == EntryType.ConditionallyAcceptBid)
                {
                    await MyUtils.AlertAsync(Strings.NoFormFoundPleaseContactSystemAdministrator);
                    return false;
                }
                // Every other entry type falls back to a direct send without form fields.
                result = await SendBidAsync(entryType);
            }
            return result;
        }
        /// <summary>
        /// Turns one configured token into zero or more rows. Matching uses string Equals, which is
        /// exact and case-sensitive, so "[status]" matches nothing. Most text fields are skipped
        /// when null or empty, but the expiration date and status always add a row. For the related
        /// tokens, a work order takes precedence over a task when the bid has both. The bid
        /// parameter and _bid are the same object when called from the constructor, and both are
        /// read below.
        /// </summary>
        private void AddPoiInfoItemAccordingToToken(string bidInfoDisplay, Bid bid)
        {
            // A bid description is shown only when it has text; an empty one adds no row at all
            // rather than a blank row.
            if (bidInfoDisplay.Equals("[Description]"))
            {
                if (!string.IsNullOrEmpty(bid.Description))
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, bid.Description, Strings.Description, _navigation);
                }
            }
            else if (bidInfoDisplay.Equals("[ExpirationDate]"))
            {
                // Date and time are joined with a single space, each in the current culture's
                // short pattern, so the row shows both the day and the time of expiry. A row is
                // always added, with no empty check.
                MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, bid.ExpirationDate.ToShortDateString() + " " + bid.ExpirationDate.ToShortTimeString(), Strings.ExpirationDate, _navigation);
            }
            else if (bidInfoDisplay.Equals("[Status]"))
            {
                // The status text comes from the bid itself, and the row is always added.
                MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, bid.GetStatusString(), Strings.Status, _navigation);
            }
            else if (bidInfoDisplay.Equals("[RelatedObject]"))
            {
                // A work order wins over a task: the task branch below runs only when the bid has
                // no work order.
                if(_bid.WorkOrder != null)
                {
                    // A header row followed by a tappable row; tapping the second row opens the
                    // work order's own info page as a modal.
                    BidInfoItems.Add(new InfoItem(InfoItemType.Label, Strings.WorkOrder, null, null, null, null));
                    // The number goes through string.Format, so it is converted to text, and a
                    // null value would become an empty string instead of throwing.
                    BidInfoItems.Add(new InfoItem(InfoItemType.MoreInfo, _bid.WorkOrder.Description, string.Format("{0}", _bid.WorkOrder.Number), async () => { await _navigation.PushModalAsyncSingle(new WorkOrderInfoPage(_bid.WorkOrder)); }, null, null));
                    // The start date row is always added for a work order, unlike the optional
                    // rows after it, which appear only when their value has text.
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, _bid.WorkOrder.StartDate.ToShortDateString() ?? "", Strings.StartDate, _navigation);
                    if(!string.IsNullOrEmpty(_bid.WorkOrder.CustomerName))
                    {
                        MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, bid.WorkOrder.CustomerName, Strings.CustomerName, _navigation);
                    }
                    if(!string.IsNullOrEmpty(_bid.WorkOrder.Address))
                    {
                        MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, bid.WorkOrder.Address, Strings.Address, _navigation);
                    }
                    // The null check guards the Name access on the type; the name itself is passed
                    // on without an empty check.
                    if(_bid.WorkOrder.WorkOrderType != null)
                    {
                        MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, bid.WorkOrder.WorkOrderType.Name, Strings.Type, _navigation);
                    }
                    // Work order Data20 is labelled by index 19 of the work order label array,
                    // following the zero-based rule that DataN uses index N minus 1.
                    if(!string.IsNullOrEmpty(_bid.WorkOrder.Data20))
                    {
                        MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, bid.WorkOrder.Data20, Config.WorkOrderUserDataLabels[19], _navigation);
                    }
                }
                else if(_bid.Task != null)
                {
                    // The task section gets its own header, then its rows follow the separate task
                    // token list. They land in the same collection, between the rows of earlier
                    // and later bid tokens.
                    BidInfoItems.Add(new InfoItem(InfoItemType.Label, Strings.Task, null, null, null, null));
                    foreach (var item in Config.TaskInfoDisplayArrayList)
                    {
                        // Each task token is handled by the task builder below, which, unlike this
                        // method, adds an Undefined row for tokens it does not recognise.
                        AddTaskInfoItemAccordingToToken(item, _bid.Task);
                    }
                }
            }
            else if(bidInfoDisplay.Equals("[Notes]"))
            {
                if(!string.IsNullOrEmpty(bid.Notes))
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, bid.Notes, Strings.Notes, _navigation);
                }
            }
            else if(bidInfoDisplay.Equals("[Data1]"))
            {
                // Bid data tokens follow one pattern: [DataN] reads bid.DataN and labels it with
                // BidUserDataLabels at index N minus 1, so [Data3] reads Data3 under label index
                // 2; empty values add no row.
                if(!string.IsNullOrEmpty(bid.Data1))
                {
                    // The label array is indexed only after the value check passes, so a short
                    // label array matters only when that data field actually has text.
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, bid.Data1, Config.BidUserDataLabels[0], _navigation);
                }
            }
            else if(bidInfoDisplay.Equals("[Data2]"))
            {
                if(!string.IsNullOrEmpty(bid.Data2))
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, bid.Data2, Config.BidUserDataLabels[1], _navigation);
                }
            }
            else if(bidInfoDisplay.Equals("[Data3]"))
            {
                if(!string.IsNullOrEmpty(bid.Data3))
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, bid.Data3, Config.BidUserDataLabels[2], _navigation);
                }
            }
            else if(bidInfoDisplay.Equals("[Data4]"))
            {
                if(!string.IsNullOrEmpty(bid.Data4))
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, bid.Data4, Config.BidUserDataLabels[3], _navigation);
                }
            }
            else if(bidInfoDisplay.Equals("[Data5]"))
            {
                if(!string.IsNullOrEmpty(bid.Data5))
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, bid.Data5, Config.BidUserDataLabels[4], _navigation);
                }
            }
            else if(bidInfoDisplay.Equals("[Data6]"))
            {
                if(!string.IsNullOrEmpty(bid.Data6))
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, bid.Data6, Config.BidUserDataLabels[5], _navigation);
                }
            }
            else if(bidInfoDisplay.Equals("[Data7]"))
            {
                if(!string.IsNullOrEmpty(bid.Data7))
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, bid.Data7, Config.BidUserDataLabels[6], _navigation);
                }
            }
            else if(bidInfoDisplay.Equals("[Data8]"))
            {
                if(!string.IsNullOrEmpty(bid.Data8))
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, bid.Data8, Config.BidUserDataLabels[7], _navigation);
                }
            }
            else if(bidInfoDisplay.Equals("[Data9]"))
            {
                if(!string.IsNullOrEmpty(bid.Data9))
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, bid.Data9, Config.BidUserDataLabels[8], _navigation);
                }
            }
            else if(bidInfoDisplay.Equals("[Data10]"))
            {
                if (!string.IsNullOrEmpty(bid.Data10))
                {
                    // [Data10] needs BidUserDataLabels to hold at least ten entries whenever
                    // bid.Data10 has text, or the indexer throws.
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, bid.Data10, Config.BidUserDataLabels[9], _navigation);
                }
            }
            else if (bidInfoDisplay.Equals("[RelatedNumber]"))
            {
                // The related number again prefers the work order; a bid with neither a work order
                // nor a task adds no row for this token.
                if (_bid.WorkOrder != null)
                {
                    // The work order number is formatted to text here, while the task number below
                    // is passed as it is.
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, string.Format("{0}", _bid.WorkOrder.Number), Strings.WorkOrder, _navigation);
                }
                else if (_bid.Task != null)
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, bid.Task.Number, Strings.Task, _navigation);
                }
            }
            else if (bidInfoDisplay.Equals("[RelatedDescription]"))
            {
                if (_bid.WorkOrder != null)
                {
                    // A null work order description becomes an empty string; the task description
                    // on the other branch is passed without that substitution.
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, _bid.WorkOrder.Description ?? "", Strings.Description, _navigation);
                }
                else if (_bid.Task != null)
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, _bid.Task.Description, Strings.Description, _navigation);
                }
            }
            //WO
            else if (bidInfoDisplay.Equals("[RelatedData1]"))
            {
                // For [RelatedData1] through [RelatedData20], DataN of the work order or task is
                // shown with index N minus 1 of the matching label array. Unlike the bid data
                // tokens above, there is no emptiness check here, so what happens to a null or
                // empty value is left to the helper.
                if (_bid.WorkOrder != null)
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, _bid.WorkOrder.Data1, Config.WorkOrderUserDataLabels[0], _navigation);
                }
                else if (_bid.Task != null)
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, _bid.Task.Data1, Config.TaskUserDataLabels[0], _navigation);
                }
            }
            else if (bidInfoDisplay.Equals("[RelatedData2]"))
            {
                if (_bid.WorkOrder != null)
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, _bid.WorkOrder.Data2, Config.WorkOrderUserDataLabels[1], _navigation);
                }
                else if (_bid.Task != null)
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, _bid.Task.Data2, Config.TaskUserDataLabels[1], _navigation);
                }
            }
            else if (bidInfoDisplay.Equals("[RelatedData3]"))
            {
                if (_bid.WorkOrder != null)
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, _bid.WorkOrder.Data3, Config.WorkOrderUserDataLabels[2], _navigation);
                }
                else if (_bid.Task != null)
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, _bid.Task.Data3, Config.TaskUserDataLabels[2], _navigation);
                }
            }
            else if (bidInfoDisplay.Equals("[RelatedData4]"))
            {
                if (_bid.WorkOrder != null)
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, _bid.WorkOrder.Data4, Config.WorkOrderUserDataLabels[3], _navigation);
                }
                else if (_bid.Task != null)
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, _bid.Task.Data4, Config.TaskUserDataLabels[3], _navigation);
                }
            }
            else if (bidInfoDisplay.Equals("[RelatedData5]"))
            {
                if (_bid.WorkOrder != null)
                {
                    // Same pattern: [RelatedData5] reads Data5 with label index 4 from whichever
                    // related object the bid has, work order first.
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, _bid.WorkOrder.Data5, Config.WorkOrderUserDataLabels[4], _navigation);
                }
                else if (_bid.Task != null)
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, _bid.Task.Data5, Config.TaskUserDataLabels[4], _navigation);
                }
            }
            else if (bidInfoDisplay.Equals("[RelatedData6]"))
            {
                if (_bid.WorkOrder != null)
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, _bid.WorkOrder.Data6, Config.WorkOrderUserDataLabels[5], _navigation);
                }
                else if (_bid.Task != null)
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, _bid.Task.Data6, Config.TaskUserDataLabels[5], _navigation);
                }
            }
            else if (bidInfoDisplay.Equals("[RelatedData7]"))
            {
                if (_bid.WorkOrder != null)
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, _bid.WorkOrder.Data7, Config.WorkOrderUserDataLabels[6], _navigation);
                }
                else if (_bid.Task != null)
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, _bid.Task.Data7, Config.TaskUserDataLabels[6], _navigation);
                }
            }
            else if (bidInfoDisplay.Equals("[RelatedData8]"))
            {
                if (_bid.WorkOrder != null)
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, _bid.WorkOrder.Data8, Config.WorkOrderUserDataLabels[7], _navigation);
                }
                else if (_bid.Task != null)
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, _bid.Task.Data8, Config.TaskUserDataLabels[7], _navigation);
                }
            }
            else if (bidInfoDisplay.Equals("[RelatedData9]"))
            {
                if (_bid.WorkOrder != null)
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, _bid.WorkOrder.Data9, Config.WorkOrderUserDataLabels[8], _navigation);
                }
                else if (_bid.Task != null)
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, _bid.Task.Data9, Config.TaskUserDataLabels[8], _navigation);
                }
            }
            else if (bidInfoDisplay.Equals("[RelatedData10]"))
            {
                if (_bid.WorkOrder != null)
                {
                    // [RelatedData10] needs at least ten entries in whichever label array is used;
                    // here the array is indexed even when the value is empty.
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, _bid.WorkOrder.Data10, Config.WorkOrderUserDataLabels[9], _navigation);
                }
                else if (_bid.Task != null)
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, _bid.Task.Data10, Config.TaskUserDataLabels[9], _navigation);
                }
            }
            else if (bidInfoDisplay.Equals("[RelatedData11]"))
            {
                if (_bid.WorkOrder != null)
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, _bid.WorkOrder.Data11, Config.WorkOrderUserDataLabels[10], _navigation);
                }
                else if (_bid.Task != null)
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, _bid.Task.Data11, Config.TaskUserDataLabels[10], _navigation);
                }
            }
            else if (bidInfoDisplay.Equals("[RelatedData12]"))
            {
                if (_bid.WorkOrder != null)
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, _bid.WorkOrder.Data12, Config.WorkOrderUserDataLabels[11], _navigation);
                }
                else if (_bid.Task != null)
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, _bid.Task.Data12, Config.TaskUserDataLabels[11], _navigation);
                }
            }
            else if (bidInfoDisplay.Equals("[RelatedData13]"))
            {
                if (_bid.WorkOrder != null)
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, _bid.WorkOrder.Data13, Config.WorkOrderUserDataLabels[12], _navigation);
                }
                else if (_bid.Task != null)
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, _bid.Task.Data13, Config.TaskUserDataLabels[12], _navigation);
                }
            }
            else if (bidInfoDisplay.Equals("[RelatedData14]"))
            {
                if (_bid.WorkOrder != null)
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, _bid.WorkOrder.Data14, Config.WorkOrderUserDataLabels[13], _navigation);
                }
                else if (_bid.Task != null)
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, _bid.Task.Data14, Config.TaskUserDataLabels[13], _navigation);
                }
            }
            else if (bidInfoDisplay.Equals("[RelatedData15]"))
            {
                if (_bid.WorkOrder != null)
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, _bid.WorkOrder.Data15, Config.WorkOrderUserDataLabels[14], _navigation);
                }
                else if (_bid.Task != null)
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, _bid.Task.Data15, Config.TaskUserDataLabels[14], _navigation);
                }
            }
            else if (bidInfoDisplay.Equals("[RelatedData16]"))
            {
                if (_bid.WorkOrder != null)
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, _bid.WorkOrder.Data16, Config.WorkOrderUserDataLabels[15], _navigation);
                }
                else if (_bid.Task != null)
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, _bid.Task.Data16, Config.TaskUserDataLabels[15], _navigation);
                }
            }
            else if (bidInfoDisplay.Equals("[RelatedData17]"))
            {
                if (_bid.WorkOrder != null)
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, _bid.WorkOrder.Data17, Config.WorkOrderUserDataLabels[16], _navigation);
                }
                else if (_bid.Task != null)
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, _bid.Task.Data17, Config.TaskUserDataLabels[16], _navigation);
                }
            }
            else if (bidInfoDisplay.Equals("[RelatedData18]"))
            {
                if (_bid.WorkOrder != null)
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, _bid.WorkOrder.Data18, Config.WorkOrderUserDataLabels[17], _navigation);
                }
                else if (_bid.Task != null)
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, _bid.Task.Data18, Config.TaskUserDataLabels[17], _navigation);
                }
            }
            else if (bidInfoDisplay.Equals("[RelatedData19]"))
            {
                if (_bid.WorkOrder != null)
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, _bid.WorkOrder.Data19, Config.WorkOrderUserDataLabels[18], _navigation);
                }
                else if (_bid.Task != null)
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, _bid.Task.Data19, Config.TaskUserDataLabels[18], _navigation);
                }
            }
            else if (bidInfoDisplay.Equals("[RelatedData20]"))
            {
                if (_bid.WorkOrder != null)
                {
                    // The last token shared with work orders: both WorkOrderUserDataLabels and
                    // TaskUserDataLabels need at least twenty entries when this token is
                    // configured.
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, _bid.WorkOrder.Data20, Config.WorkOrderUserDataLabels[19], _navigation);
                }
                else if (_bid.Task != null)
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, _bid.Task.Data20, Config.TaskUserDataLabels[19], _navigation);
                }
            }
            //TASK
            else if (bidInfoDisplay.Equals("[RelatedData21]"))
            {
                // From [RelatedData21] up, only the task is checked. A bid with both a work order
                // and a task therefore shows work order values for RelatedData1 to 20 but task
                // values for 21 to 40, and a bid with only a work order adds nothing for these
                // tokens.
                if (_bid.Task != null)
                {
                    // Task Data21 maps to label index 20; the same N minus 1 rule runs up to
                    // Data40.
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, _bid.Task.Data21, Config.TaskUserDataLabels[20], _navigation);
                }
            }
            else if (bidInfoDisplay.Equals("[RelatedData22]"))
            {
                if (_bid.Task != null)
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, _bid.Task.Data22, Config.TaskUserDataLabels[21], _navigation);
                }
            }
            else if (bidInfoDisplay.Equals("[RelatedData23]"))
            {
                if (_bid.Task != null)
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, _bid.Task.Data23, Config.TaskUserDataLabels[22], _navigation);
                }
            }
            else if (bidInfoDisplay.Equals("[RelatedData24]"))
            {
                if (_bid.Task != null)
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, _bid.Task.Data24, Config.TaskUserDataLabels[23], _navigation);
                }
            }
            else if (bidInfoDisplay.Equals("[RelatedData25]"))
            {
                if (_bid.Task != null)
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, _bid.Task.Data25, Config.TaskUserDataLabels[24], _navigation);
                }
            }
            else if (bidInfoDisplay.Equals("[RelatedData26]"))
            {
                if (_bid.Task != null)
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, _bid.Task.Data26, Config.TaskUserDataLabels[25], _navigation);
                }
            }
            else if (bidInfoDisplay.Equals("[RelatedData27]"))
            {
                if (_bid.Task != null)
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, _bid.Task.Data27, Config.TaskUserDataLabels[26], _navigation);
                }
            }
            else if (bidInfoDisplay.Equals("[RelatedData28]"))
            {
                if (_bid.Task != null)
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, _bid.Task.Data28, Config.TaskUserDataLabels[27], _navigation);
                }
            }
            else if (bidInfoDisplay.Equals("[RelatedData29]"))
            {
                if (_bid.Task != null)
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, _bid.Task.Data29, Config.TaskUserDataLabels[28], _navigation);
                }
            }
            else if (bidInfoDisplay.Equals("[RelatedData30]"))
            {
                if (_bid.Task != null)
                {
                    // As with the other related tokens, the row is added even when task Data30 is
                    // empty.
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, _bid.Task.Data30, Config.TaskUserDataLabels[29], _navigation);
                }
            }
            else if (bidInfoDisplay.Equals("[RelatedData31]"))
            {
                if (_bid.Task != null)
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, _bid.Task.Data31, Config.TaskUserDataLabels[30], _navigation);
                }
            }
            else if (bidInfoDisplay.Equals("[RelatedData32]"))
            {
                if (_bid.Task != null)
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, _bid.Task.Data32, Config.TaskUserDataLabels[31], _navigation);
                }
            }
            else if (bidInfoDisplay.Equals("[RelatedData33]"))
            {
                if (_bid.Task != null)
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, _bid.Task.Data33, Config.TaskUserDataLabels[32], _navigation);
                }
            }
            else if (bidInfoDisplay.Equals("[RelatedData34]"))
            {
                if (_bid.Task != null)
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, _bid.Task.Data34, Config.TaskUserDataLabels[33], _navigation);
                }
            }
            else if (bidInfoDisplay.Equals("[RelatedData35]"))
            {
                if (_bid.Task != null)
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, _bid.Task.Data35, Config.TaskUserDataLabels[34], _navigation);
                }
            }
            else if (bidInfoDisplay.Equals("[RelatedData36]"))
            {
                if (_bid.Task != null)
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, _bid.Task.Data36, Config.TaskUserDataLabels[35], _navigation);
                }
            }
            else if (bidInfoDisplay.Equals("[RelatedData37]"))
            {
                if (_bid.Task != null)
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, _bid.Task.Data37, Config.TaskUserDataLabels[36], _navigation);
                }
            }
            else if (bidInfoDisplay.Equals("[RelatedData38]"))
            {
                if (_bid.Task != null)
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, _bid.Task.Data38, Config.TaskUserDataLabels[37], _navigation);
                }
            }
            else if (bidInfoDisplay.Equals("[RelatedData39]"))
            {
                if (_bid.Task != null)
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, _bid.Task.Data39, Config.TaskUserDataLabels[38], _navigation);
                }
            }
            else if (bidInfoDisplay.Equals("[RelatedData40]"))
            {
                if (_bid.Task != null)
                {
                    // [RelatedData40] reads index 39, so TaskUserDataLabels must hold forty
                    // entries whenever this token is configured and the bid has a task.
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, _bid.Task.Data40, Config.TaskUserDataLabels[39], _navigation);
                }
            }
        }
        /// <summary>
        /// Turns one task-level token into rows of the bid's collection, for the task linked to the
        /// bid. Matching is exact, as in the bid builder, but here an unrecognised token adds an
        /// Undefined label row, which makes a misspelt token visible on screen. The
        /// [WorkOrderDescription] token is matched but adds nothing, so it produces neither a row
        /// nor the Undefined row.
        /// </summary>
        private void AddTaskInfoItemAccordingToToken(string taskInfoDisplay, Task task)
        {
            if (taskInfoDisplay.Equals("[TaskNum]"))
            {
                // Only a number with text is shown; a null or empty task number adds no row.
                if (!string.IsNullOrEmpty(task.Number))
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, task.Number, Strings.TaskNumber, _navigation);
                }
            }
            else if (taskInfoDisplay.Equals("[Description]"))
            {
                if (!string.IsNullOrEmpty(task.Description))
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, task.Description, Strings.Description, _navigation);
                }
            }
            else if (taskInfoDisplay.Equals("[Category]"))
            {
                // The null-conditional guards a missing task type: a null TaskType gives a null
                // name, which the empty check treats as absent, so no row is added.
                if (!string.IsNullOrEmpty(task.TaskType?.Name))
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, task.TaskType.Name, Strings.TaskType, _navigation);
                }
            }
            else if (taskInfoDisplay.Equals("[CustomerName]"))
            {
                // The POI name wins when it has text; otherwise the task's own customer name is
                // used. A POI with an empty name and a task customer name of "Acme" gives "Acme".
                var customerName = !string.IsNullOrEmpty(task.Poi?.Name) ? task.Poi.Name : task.CustomerName;
                if (!string.IsNullOrEmpty(customerName))
                {
                    // The tap target depends on whether a POI exists, not on which name was
                    // chosen, so a POI with an empty name still yields a tappable row showing the
                    // task's customer name.
                    if (task.Poi != null)
                    {
                        // This row is built directly rather than through the helper, so it can
                        // carry an action that opens the POI info page as a modal.
                        BidInfoItems.Add(new InfoItem(InfoItemType.MoreInfo, Strings.CustomerName, customerName, async () =>
                        {
                            await _navigation.PushModalAsyncSingle(new PoiInfoPageX1(task.Poi));
                        }, null, null));
                    }
                    else
                    {
                        MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, customerName, Strings.CustomerName, _navigation);
                    }
                }
            }
            else if (taskInfoDisplay.Equals("[Email]"))
            {
                if (!string.IsNullOrEmpty(task.Email))
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, task.Email, Strings.Email, _navigation);
                }
            }
            else if (taskInfoDisplay.Equals("[EmployeeName]"))
            {
                if (!string.IsNullOrEmpty(task.EmployeeName))
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, task.EmployeeName, Strings.EmployeeName, _navigation);
                }
            }
            else if (taskInfoDisplay.Equals("[StartDate]"))
            {
                // The start date is always added, formatted as short date, a space, then short
                // time in the current culture; there is no empty check for dates.
                MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, task.StartDate.ToShortDateString() + " " + task.StartDate.ToShortTimeString(), Strings.StartDate, _navigation);
            }
            else if (taskInfoDisplay.Equals("[DueDate]"))
            {
                // The due date follows the same always-added format as the start date.
                MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, task.DueDate.ToShortDateString() + " " + task.DueDate.ToShortTimeString(), Strings.DueDate, _navigation);
            }
            else if (taskInfoDisplay.Equals("[Address]"))
            {
                if(!string.IsNullOrEmpty(task.Address))
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, task.Address, Strings.Address, _navigation);
                }
            }
            else if (taskInfoDisplay.Equals("[CoordinationPhone]"))
            {
                // The row is added only when a first phone number has text.
                if (!string.IsNullOrEmpty(task.Phone1))
                {
                    // A phone row carries two actions. The first dials the number and the second
                    // opens an SMS to it, and each checks the device's capability only when
                    // tapped.
                    BidInfoItems.Add(new InfoItem(InfoItemType.PhoneNumber, Strings.Phone1, task.Phone1, () =>
                    {
                        // The dialer is looked up when the action runs, not when the row is built,
                        // so the capability check reflects the device state at tap time.
                        var phoneCallTask = CrossMessaging.Current.PhoneDialer;
                        if (phoneCallTask.CanMakePhoneCall)
                        {
                            // The number is dialed as stored, as the SMS below receives it.
                            MyUtils.MakeAPhoneCall(task.Phone1, phoneCallTask);
                        }
                        else
                        {
                            // A device that cannot place calls gets a generic error toast rather
                            // than an exception.
                            MyUtils.Toast(Strings.ErrorOccurred);
                        }
                    }, () =>
                    {
                        // The SMS path mirrors the call path: look up the messenger at tap time,
                        // check the capability, then send.
                        var smsMessenger = CrossMessaging.Current.SmsMessenger;
                        if (smsMessenger.CanSendSms)
                        {
                            // Only the recipient number is passed, so no message text is prefilled
                            // by this call.
                            smsMessenger.SendSms(task.Phone1);
                        }
                        else
                        {
                            MyUtils.Toast(Strings.ErrorOccurred);
                        }
                    }, null));
                }
            }
            else if (taskInfoDisplay.Equals("[CoordinationPhone2]"))
            {
                // The second phone row works the same way for Phone2, and it is skipped when that
                // number is empty.
                if (!string.IsNullOrEmpty(task.Phone2))
                {
                    // The lambdas capture the task object, not the number string, so they read
                    // task.Phone2 when tapped; a number changed on the task after the rows are
                    // built is the one that gets dialled.
                    BidInfoItems.Add(new InfoItem(InfoItemType.PhoneNumber, Strings.Phone2, task.Phone2, () =>
                    {
                        var phoneCallTask = CrossMessaging.Current.PhoneDialer;
                        if (phoneCallTask.CanMakePhoneCall)
                        {
                            MyUtils.MakeAPhoneCall(task.Phone2, phoneCallTask);
                        }
                        else
                        {
                            // Same fallback as the first phone: a toast instead of a call on
                            // devices without a dialer.
                            MyUtils.Toast(Strings.ErrorOccurred);
                        }
                    }, () =>
                    {
                        var smsMessenger = CrossMessaging.Current.SmsMessenger;
                        if (smsMessenger.CanSendSms)
                        {
                            smsMessenger.SendSms(task.Phone2);
                        }
                        else
                        {
                            // A device that cannot send SMS gets the generic error toast.
                            MyUtils.Toast(Strings.ErrorOccurred);
                        }
                    }, null));
                }
            }
            else if (taskInfoDisplay.Equals("[ContactName]"))
            {
                if (!string.IsNullOrEmpty(task.ContactName))
                {
                    // Contact name is shown only when it has text.
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, task.ContactName, Strings.ContactName, _navigation);
                }
            }
            else if (taskInfoDisplay.Equals("[Notes]"))
            {
                if (!string.IsNullOrEmpty(task.Notes))
                {
                    // Task notes follow the same rule and are skipped when null or empty.
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, task.Notes, Strings.Notes, _navigation);
                }
            }
            // TASK USER DATA FIELDS
            else if (taskInfoDisplay.Equals("[TaskUserData1Label]"))
            {
                // The [TaskUserDataNLabel] tokens read task.DataN under TaskUserDataLabels at
                // index N minus 1, so [TaskUserData12Label] reads Data12 under index 11. Unlike
                // [RelatedDataN], they skip empty values.
                if (!string.IsNullOrEmpty(task.Data1))
                {
                    // The label is looked up only after the value check passes, so the label array
                    // is indexed only for fields with text.
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, task.Data1, Config.TaskUserDataLabels[0], _navigation);
                }
            }
            else if (taskInfoDisplay.Equals("[TaskUserData2Label]"))
            {
                if (!string.IsNullOrEmpty(task.Data2))
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, task.Data2, Config.TaskUserDataLabels[1], _navigation);
                }
            }
            else if (taskInfoDisplay.Equals("[TaskUserData3Label]"))
            {
                if (!string.IsNullOrEmpty(task.Data3))
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, task.Data3, Config.TaskUserDataLabels[2], _navigation);
                }
            }
            else if (taskInfoDisplay.Equals("[TaskUserData4Label]"))
            {
                if (!string.IsNullOrEmpty(task.Data4))
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, task.Data4, Config.TaskUserDataLabels[3], _navigation);
                }
            }
            else if (taskInfoDisplay.Equals("[TaskUserData5Label]"))
            {
                if (!string.IsNullOrEmpty(task.Data5))
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, task.Data5, Config.TaskUserDataLabels[4], _navigation);
                }
            }
            else if (taskInfoDisplay.Equals("[TaskUserData6Label]"))
            {
                if (!string.IsNullOrEmpty(task.Data6))
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, task.Data6, Config.TaskUserDataLabels[5], _navigation);
                }
            }
            else if (taskInfoDisplay.Equals("[TaskUserData7Label]"))
            {
                if (!string.IsNullOrEmpty(task.Data7))
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, task.Data7, Config.TaskUserDataLabels[6], _navigation);
                }
            }
            else if (taskInfoDisplay.Equals("[TaskUserData8Label]"))
            {
                if (!string.IsNullOrEmpty(task.Data8))
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, task.Data8, Config.TaskUserDataLabels[7], _navigation);
                }
            }
            else if (taskInfoDisplay.Equals("[TaskUserData9Label]"))
            {
                if (!string.IsNullOrEmpty(task.Data9))
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, task.Data9, Config.TaskUserDataLabels[8], _navigation);
                }
            }
            else if (taskInfoDisplay.Equals("[TaskUserData10Label]"))
            {
                if (!string.IsNullOrEmpty(task.Data10))
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, task.Data10, Config.TaskUserDataLabels[9], _navigation);
                }
            }
            else if (taskInfoDisplay.Equals("[TaskUserData11Label]"))
            {
                if (!string.IsNullOrEmpty(task.Data11))
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, task.Data11, Config.TaskUserDataLabels[10], _navigation);
                }
            }
            else if (taskInfoDisplay.Equals("[TaskUserData12Label]"))
            {
                if (!string.IsNullOrEmpty(task.Data12))
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, task.Data12, Config.TaskUserDataLabels[11], _navigation);
                }
            }
            else if (taskInfoDisplay.Equals("[TaskUserData13Label]"))
            {
                if (!string.IsNullOrEmpty(task.Data13))
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, task.Data13, Config.TaskUserDataLabels[12], _navigation);
                }
            }
            else if (taskInfoDisplay.Equals("[TaskUserData14Label]"))
            {
                if (!string.IsNullOrEmpty(task.Data14))
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, task.Data14, Config.TaskUserDataLabels[13], _navigation);
                }
            }
            else if (taskInfoDisplay.Equals("[TaskUserData15Label]"))
            {
                if (!string.IsNullOrEmpty(task.Data15))
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, task.Data15, Config.TaskUserDataLabels[14], _navigation);
                }
            }
            else if (taskInfoDisplay.Equals("[TaskUserData16Label]"))
            {
                if (!string.IsNullOrEmpty(task.Data16))
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, task.Data16, Config.TaskUserDataLabels[15], _navigation);
                }
            }
            else if (taskInfoDisplay.Equals("[TaskUserData17Label]"))
            {
                if (!string.IsNullOrEmpty(task.Data17))
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, task.Data17, Config.TaskUserDataLabels[16], _navigation);
                }
            }
            else if (taskInfoDisplay.Equals("[TaskUserData18Label]"))
            {
                if (!string.IsNullOrEmpty(task.Data18))
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, task.Data18, Config.TaskUserDataLabels[17], _navigation);
                }
            }
            else if (taskInfoDisplay.Equals("[TaskUserData19Label]"))
            {
                if (!string.IsNullOrEmpty(task.Data19))
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, task.Data19, Config.TaskUserDataLabels[18], _navigation);
                }
            }
            else if (taskInfoDisplay.Equals("[TaskUserData20Label]"))
            {
                if (!string.IsNullOrEmpty(task.Data20))
                {
                    // Data20 uses index 19. Task user data runs on to forty fields, twice as many
                    // as the work order fields.
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, task.Data20, Config.TaskUserDataLabels[19], _navigation);
                }
            }
            else if (taskInfoDisplay.Equals("[TaskUserData21Label]"))
            {
                if (!string.IsNullOrEmpty(task.Data21))
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, task.Data21, Config.TaskUserDataLabels[20], _navigation);
                }
            }
            else if (taskInfoDisplay.Equals("[TaskUserData22Label]"))
            {
                if (!string.IsNullOrEmpty(task.Data22))
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, task.Data22, Config.TaskUserDataLabels[21], _navigation);
                }
            }
            else if (taskInfoDisplay.Equals("[TaskUserData23Label]"))
            {
                if (!string.IsNullOrEmpty(task.Data23))
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, task.Data23, Config.TaskUserDataLabels[22], _navigation);
                }
            }
            else if (taskInfoDisplay.Equals("[TaskUserData24Label]"))
            {
                if (!string.IsNullOrEmpty(task.Data24))
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, task.Data24, Config.TaskUserDataLabels[23], _navigation);
                }
            }
            else if (taskInfoDisplay.Equals("[TaskUserData25Label]"))
            {
                if (!string.IsNullOrEmpty(task.Data25))
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, task.Data25, Config.TaskUserDataLabels[24], _navigation);
                }
            }
            else if (taskInfoDisplay.Equals("[TaskUserData26Label]"))
            {
                if (!string.IsNullOrEmpty(task.Data26))
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, task.Data26, Config.TaskUserDataLabels[25], _navigation);
                }
            }
            else if (taskInfoDisplay.Equals("[TaskUserData27Label]"))
            {
                if (!string.IsNullOrEmpty(task.Data27))
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, task.Data27, Config.TaskUserDataLabels[26], _navigation);
                }
            }
            else if (taskInfoDisplay.Equals("[TaskUserData28Label]"))
            {
                if (!string.IsNullOrEmpty(task.Data28))
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, task.Data28, Config.TaskUserDataLabels[27], _navigation);
                }
            }
            else if (taskInfoDisplay.Equals("[TaskUserData29Label]"))
            {
                if (!string.IsNullOrEmpty(task.Data29))
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, task.Data29, Config.TaskUserDataLabels[28], _navigation);
                }
            }
            else if (taskInfoDisplay.Equals("[TaskUserData30Label]"))
            {
                if (!string.IsNullOrEmpty(task.Data30))
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, task.Data30, Config.TaskUserDataLabels[29], _navigation);
                }
            }
            else if (taskInfoDisplay.Equals("[TaskUserData31Label]"))
            {
                if (!string.IsNullOrEmpty(task.Data31))
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, task.Data31, Config.TaskUserDataLabels[30], _navigation);
                }
            }
            else if (taskInfoDisplay.Equals("[TaskUserData32Label]"))
            {
                if (!string.IsNullOrEmpty(task.Data32))
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, task.Data32, Config.TaskUserDataLabels[31], _navigation);
                }
            }
            else if (taskInfoDisplay.Equals("[TaskUserData33Label]"))
            {
                if (!string.IsNullOrEmpty(task.Data33))
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, task.Data33, Config.TaskUserDataLabels[32], _navigation);
                }
            }
            else if (taskInfoDisplay.Equals("[TaskUserData34Label]"))
            {
                if (!string.IsNullOrEmpty(task.Data34))
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, task.Data34, Config.TaskUserDataLabels[33], _navigation);
                }
            }
            else if (taskInfoDisplay.Equals("[TaskUserData35Label]"))
            {
                if (!string.IsNullOrEmpty(task.Data35))
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, task.Data35, Config.TaskUserDataLabels[34], _navigation);
                }
            }
            else if (taskInfoDisplay.Equals("[TaskUserData36Label]"))
            {
                if (!string.IsNullOrEmpty(task.Data36))
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, task.Data36, Config.TaskUserDataLabels[35], _navigation);
                }
            }
            else if (taskInfoDisplay.Equals("[TaskUserData37Label]"))
            {
                if (!string.IsNullOrEmpty(task.Data37))
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, task.Data37, Config.TaskUserDataLabels[36], _navigation);
                }
            }
            else if (taskInfoDisplay.Equals("[TaskUserData38Label]"))
            {
                if (!string.IsNullOrEmpty(task.Data38))
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, task.Data38, Config.TaskUserDataLabels[37], _navigation);
                }
            }
            else if (taskInfoDisplay.Equals("[TaskUserData39Label]"))
            {
                if (!string.IsNullOrEmpty(task.Data39))
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, task.Data39, Config.TaskUserDataLabels[38], _navigation);
                }
            }
            else if (taskInfoDisplay.Equals("[TaskUserData40Label]"))
            {
                if (!string.IsNullOrEmpty(task.Data40))
                {
                    // Data40 uses index 39, the last slot; TaskUserDataLabels needs forty entries
                    // when this field has text.
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, task.Data40, Config.TaskUserDataLabels[39], _navigation);
                }
            }
            else if (taskInfoDisplay.Equals("[WorkOrderDescription]"))
            {
                
            }
            else if (taskInfoDisplay.Equals("[TimeWindows]"))
            {
                // Time windows are passed as stored text under a localised label, and only when
                // that text is non-empty.
                if (!string.IsNullOrEmpty(task.TimeWindows))
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, task.TimeWindows, Strings.TimeWindows, _navigation);
                }
            }
            else if (taskInfoDisplay.Equals("[X]"))
            {
                // The check runs on the string form of the value, so the row appears whenever
                // ToString yields any text. The label is the literal "X" rather than a localised
                // string.
                if (!string.IsNullOrEmpty(task.ResolveX.ToString()))
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, task.ResolveX.ToString(), "X", _navigation);
                }
            }
            else if (taskInfoDisplay.Equals("[Y]"))
            {
                // Same handling as X: the value is converted to text, and the row is labelled with
                // the literal "Y".
                if (!string.IsNullOrEmpty(task.ResolveY.ToString()))
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(BidInfoItems, task.ResolveY.ToString(), "Y", _navigation);
                }
            }
            else
            {
                // Reached for any token not matched above, so an unknown or misspelt token shows
                // up as an Undefined label row instead of vanishing.
                BidInfoItems.Add(new InfoItem(InfoItemType.Label, Strings.Undefined, null, null, null, null));
            }

        }
        /// <summary>
        /// Accept or reject may be reported only while the bid is InProgress; every other status
        /// returns false.
        /// </summary>
        public bool CanReportAcceptOrReject()
        {
            // The check reads _bid.Status as it stands now, so it reflects a Pending status set by
            // a successful send earlier.
            return _bid.Status == BidStatus.InProgress;
        }
        /// <summary>
        /// Decision table for showing the accept action. Without the view permission the answer is
        /// always false. With the only-when-free permission, the user must also be Free. In either
        /// case, another bid in progress blocks acceptance unless the user may accept while another
        /// bid is in progress.
        /// </summary>
        public bool DisplayAcceptBid()
        {
            if (Config.CheckPermissions3(Permissions3.ViewAcceptBid))
            {
                // The free-only restriction applies only when its permission is held; users
                // without it skip straight to the in-progress check below.
                if (Config.CheckPermissions3(Permissions3.CanAcceptBidOnlyWhenFree))
                {
                    // Any busy status other than Free hides the action here, whatever the
                    // in-progress state is.
                    if (Config.BusyStatus == BusyStatus.Free)
                    {
                        // For a free user, another bid in progress still hides the action unless
                        // the user holds the permission to accept alongside it.
                        if (!Config.CheckPermissions3(Permissions3.CanAcceptBidWhileAnotherBidIsInProgress) && _isOtherBidInProgress)
                        {
                            return false;
                        }
                        return true;
                    }
                    return false;
                }
                // The same in-progress rule as above, for users without the free-only restriction.
                // Example: view permission, no free-only permission, another bid in progress and
                // no accept-alongside permission gives false.
                if (!Config.CheckPermissions3(Permissions3.CanAcceptBidWhileAnotherBidIsInProgress) && _isOtherBidInProgress)
                {
                    return false;
                }
                return true;
            }
            // Reached only when the view permission is missing, so no other flag can show the
            // action.
            return false;
        }
    }
}
