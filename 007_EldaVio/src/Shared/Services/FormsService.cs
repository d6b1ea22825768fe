/*
 * FormsService decides which forms to offer for an entry. It gathers form links from the link
 * repository in priority batches, most specific first, and sorts each batch with
 * FormLinksObjectTypeComparer. It then loads the forms those links point to and keeps them in link
 * order, dropping repeats. For task form fills it also reads the saved entry's XML to collect
 * catalog item GUIDs, and drops links whose catalog item condition is not among them. The GetForm
 * overloads look up a single form by GUID, by code, or by a configured code chosen from the entry
 * type. All repositories are taken from the global container once, at construction.
 */
using Autofac;
using EldaVio.Globals;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.DataModels.DatabaseTables.Forms;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using EldaVio.Shared.Services.Database;
using EldaVio.Shared.Specifications;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace EldaVio.Shared.Services
{
    /// <summary>
    /// Stateless apart from the four dependencies, so one instance can serve repeated calls; each
    /// method builds its own local lists.
    /// </summary>
    public class FormsService : IFormsService
    {
        #region Ctor

        /// <summary>
        /// These are resolved in the constructor and never reassigned, so every call uses the same
        /// repository and service instances.
        /// </summary>
        private readonly IFormsRepository _formsRepository;
        private readonly IFormLinksRepository _formLinksRepository;
        private readonly IFormFieldsRepository _formFieldsRepository;
        private readonly ICatalogItemsService _catalogItemsService;

        /// <summary>
        /// Resolves from IOCContainer.Container, so the container must be built and must register
        /// all four interfaces before this service is created; Autofac's Resolve throws when a
        /// service is not registered.
        /// </summary>
        public FormsService()
        {
            _formsRepository = IOCContainer.Container.Resolve<IFormsRepository>();
            _formLinksRepository = IOCContainer.Container.Resolve<IFormLinksRepository>();
            _formFieldsRepository = IOCContainer.Container.Resolve<IFormFieldsRepository>();
            _catalogItemsService = IOCContainer.Container.Resolve<ICatalogItemsService>();
        }

        #endregion Ctor

        #region IFormsService Members

        /// <summary>
        /// Returns null when there are no task form fill links for the entry type, or when no
        /// catalog item GUID can be found in the saved entry. Otherwise it returns the forms whose
        /// links require one of the found catalog item GUIDs, in link order and without duplicates.
        /// </summary>
        public List<Form> GetFormsForTaskFormFillByCatalogItems(DataModels.DatabaseTables.Task task, OutboxItem savedEntry, bool showUnPublished)
        {
            var formLinks = new List<FormLink>();

            var taskFormLinks = new List<FormLink>();

            // Type-specific links are only looked up when the task has a type. They are collected
            // before the generic batch, so their forms come first in the result.
            if (task.TaskTypeGuid != Guid.Empty)
            {
                var hierarchyTaskFormLinks = _formLinksRepository.FindAll(FormLinkSpecification.IsTaskFormFillAndSavedEntryTypeIsAndTypeRelatedFilterGuidIs(savedEntry.EntryType, task.TaskTypeGuid));

                // We will order and add the ones related to the task type!
                hierarchyTaskFormLinks = hierarchyTaskFormLinks.OrderBy(x => x, new FormLinksObjectTypeComparer()).ToList();
                hierarchyTaskFormLinks.AddTo(formLinks);
            }

            // We select the ones which are generic!
            taskFormLinks = _formLinksRepository.FindAll(FormLinkSpecification.IsTaskFormFillAndSavedEntryTypeIs(savedEntry.EntryType));
            taskFormLinks = taskFormLinks.OrderBy(x => x, new FormLinksObjectTypeComparer()).ToList();
            taskFormLinks.AddTo(formLinks);
            // Returns null here, not an empty list, so callers must check for null.
            if (formLinks.Count == 0)
            {
                return null;
            }

            //Need to validate the processes that are saved and which are related to catalog items!
            var savedEntryForms = new HashSet<string>();
            // Scans the raw Data string for numbered blocks <CatItem0><Guid>, <CatItem1><Guid> and
            // so on, in sequence. For "<CatItem0><Guid>A</Guid>…<CatItem1><Guid>B</Guid>" it
            // collects A, then B. The scan stops at the first index with no block, so a CatItem2
            // after a missing CatItem1 is never read.
            var itemCount = 0; //Tag Counter
            var tag = "<CatItem0><Guid>"; //First Tag To Find
            var indexOf = savedEntry.Data.IndexOf(tag); //Searching the first tag
            var tagLength = "</Guid>".Length;

            while (indexOf != -1)
            {
                // The search for the closing tag starts at the opening tag's position. It does not
                // start after it.
                var closingIndex = savedEntry.Data.IndexOf("</Guid>", indexOf);
                if (closingIndex == -1)
                {
                    break;
                }

                // Moves indexOf past the opening tag, so the Substring length closingIndex -
                // indexOf covers exactly the text between <Guid> and </Guid>.
                indexOf += tag.Length;
                savedEntryForms.Add(savedEntry.Data.Substring(indexOf, closingIndex - indexOf));
                tag = String.Format("<CatItem{0}><Guid>", ++itemCount);
                // The next search starts after the current </Guid>, so a later block is never
                // matched inside text that was already consumed.
                indexOf = savedEntry.Data.IndexOf(tag, closingIndex + tagLength);
            }

            // The Guid tag value is parsed with new Guid, which throws on text that is not a GUID.
            // This form's definition tells which fields are catalog item comboboxes.
            var savedEntryForm = GetForm(new Guid(savedEntry.Data.GetXMLTagValue("Guid")));

            var savedEntryFormComboboxCatItemsGuids = new HashSet<string>();

            // Collects the GUIDs of catalog item comboboxes, both top-level ones and those nested
            // inside table fields. Table columns are fetched with GetFormFields, using the table
            // field's GUID as the parent.
            foreach (var formField in savedEntryForm.FormFields)
            {
                if (formField?.Type == FormFieldType.ComboBox && formField.SubTypeAsEnum == FormFieldSubType.ComboboxSubType_CatalogItem)
                {
                    savedEntryFormComboboxCatItemsGuids.Add(formField.Guid.ToString());
                }
                else if (formField?.Type == FormFieldType.Table)
                {
                    var tableComboboxFormFields = GetFormFields(savedEntryForm.Guid, formField.Guid)?.FindAll(tff => tff.Type == FormFieldType.ComboBox && tff.SubTypeAsEnum == FormFieldSubType.ComboboxSubType_CatalogItem);
                    if (tableComboboxFormFields != null && tableComboboxFormFields.Any())
                    {
                        tableComboboxFormFields.ForEach(catItem => savedEntryFormComboboxCatItemsGuids.Add(catItem.Guid.ToString()));
                    }
                }
            }

            // Only the text up to and including the first </Form> is parsed as XML, so content
            // after it is ignored here. Data must contain </Form>, and the parsed root must have a
            // Fields child, or these calls throw.
            var data = XElement.Parse(savedEntry.Data.Substring(0, savedEntry.Data.IndexOf("</Form>") + "</Form>".Length));
            foreach (var formFieldNode in data.Element("Fields").Elements("Field"))
            {
                var guidNode = formFieldNode.Element("Guid");
                // Only fields whose GUID was found to be a catalog item combobox are considered.
                // The comparison is by string, so the GUID text in the XML must match
                // Guid.ToString()'s lowercase hyphenated format.
                if (guidNode != null && savedEntryFormComboboxCatItemsGuids.Contains(guidNode.Value))
                {
                    // The field's Value text is handed to GetCatalogItem. Only results that are
                    // CatalogItem instances contribute their Guid. A missing Value element or an
                    // unresolved item is skipped.
                    var catIem = formFieldNode.Element("Value") != null ? _catalogItemsService.GetCatalogItem(formFieldNode.Element("Value").Value) : null;
                    if (catIem != null && catIem is CatalogItem cItem)
                    {
                        savedEntryForms.Add(cItem.Guid.ToString());
                    }
                }
            }

            // Same check as above, applied to every row of every table field. Each TableField
            // needs a Rows element and each Row a Fields element.
            foreach (var tableFormFieldNode in data.Element("Fields").Elements("TableField"))
            {
                foreach (var rowNode in tableFormFieldNode.Element("Rows").Elements("Row"))
                {
                    foreach (var tableFieldsNode in rowNode.Element("Fields").Elements("Field"))
                    {
                        var guidNode = tableFieldsNode.Element("Guid");
                        if (guidNode != null && savedEntryFormComboboxCatItemsGuids.Contains(guidNode.Value))
                        {
                            var catIem = tableFieldsNode.Element("Value") != null ? _catalogItemsService.GetCatalogItem(tableFieldsNode.Element("Value").Value) : null;
                            if (catIem != null && catIem is CatalogItem cItem)
                            {
                                savedEntryForms.Add(cItem.Guid.ToString());
                            }
                        }
                    }
                }
            }

            // Returns null when neither the CatItem blocks nor the combobox values produced any
            // GUID.
            if (savedEntryForms.Count == 0)
            {
                return null;
            }

            var formsToUse = new List<Form>();
            var forms = new List<Form>();

            //Removing the formLinks which are not related to any of the saved entry forms!
            if (savedEntryForms?.Count > 0)
            {
                // Removes each link whose required catalog item GUID is not in the collected set.
                // The i-- keeps the element that shifts into slot i from being skipped. For [keep,
                // drop, drop], removing at i=1 steps back, so the former third item is then
                // checked at i=1.
                for (var i = 0; i < formLinks.Count; i++)
                {
                    // ToString() gives the lowercase hyphenated form, the same format used when
                    // the set was filled from CatalogItem GUIDs.
                    var formCatalogItemId = formLinks[i].OnlyIfClientHasSavedEntryOfTypeWithCatalogItemGuid;
                    if (!savedEntryForms.Contains(formCatalogItemId.ToString()))
                    {
                        formLinks.RemoveAt(i);
                        i--;
                    }
                }
            }

            //Grab all Forms
            forms = _formsRepository.FindAll(FormSpecification.GuidExistsInAndShowUnPublished(formLinks, showUnPublished));

            //Push just the forms that matches the child form links
            formLinks.ForEach(formLink =>
            {
                // The outer loop over links fixes the output order to link priority, not
                // repository order. The Contains check stops duplicates when several links point
                // to the same form.
                forms.ForEach(form =>
                {
                    if (formLink.FormGuid.Equals(form.Guid) && !formsToUse.Contains(form))
                    {
                        formsToUse.Add(form);
                    }
                });
            });

            return formsToUse;
        }

        /// <summary>
        /// Chooses the link type from the entry type: task entries use Task links, bid entries use
        /// Bid links, attendance entries use Attendance links. FormFilled bypasses links. Any other
        /// entry type returns an empty list. typeRelatedFilterGuid defaults to Guid.Empty.
        /// </summary>
        public List<Form> GetForms(EntryType entryType, bool showUnPublished, Guid typeRelatedFilterGuid = new Guid(), bool orderByName = true)
        {
            var formLinks = new List<FormLink>();
            var formsToUse = new List<Form>();
            var forms = new List<Form>();

            switch (entryType)
            {
                case EntryType.StartTask:
                case EntryType.SuspendTask:
                case EntryType.ConfirmTask:
                case EntryType.CloseTask:
                case EntryType.SuspendAndCloseTask:
                case EntryType.TaskNotDone:
                case EntryType.DeclineTask:
                case EntryType.ArrivedToTask:
                case EntryType.TaskFormFill:
                case EntryType.EnRouteToTask:
                case EntryType.TaskLoading:
                case EntryType.TaskUnloading:
                case EntryType.RescheduleTaskRequest:
                case EntryType.ReadyForReview:
                case EntryType.Custom1:
                case EntryType.Custom2:
                case EntryType.Custom3:
                case EntryType.Custom4:
                {
                    // Four batches run from most to least specific: entry type plus filter, entry
                    // type only, filter only, then any Task link. The same link can appear in more
                    // than one batch; the Contains check below keeps each form once.
                    _formLinksRepository.FindAll(FormLinkSpecification.TypeIsAndEntryTypeIsAndTypeRelatedFilterGuidIs(FormLinkType.Task, entryType, typeRelatedFilterGuid)).OrderBy(x => x, new FormLinksObjectTypeComparer()).ToList().AddTo(formLinks);
                    _formLinksRepository.FindAll(FormLinkSpecification.TypeIsAndEntryTypeIs(FormLinkType.Task, entryType)).OrderBy(x => x, new FormLinksObjectTypeComparer()).ToList().AddTo(formLinks);
                    _formLinksRepository.FindAll(FormLinkSpecification.TypeIsAndTypeRelatedFilterGuidIs(FormLinkType.Task, typeRelatedFilterGuid)).OrderBy(x => x, new FormLinksObjectTypeComparer()).ToList().AddTo(formLinks);
                    _formLinksRepository.FindAll(FormLinkSpecification.TypeIs(FormLinkType.Task)).OrderBy(x => x, new FormLinksObjectTypeComparer()).ToList().AddTo(formLinks);

                    forms = _formsRepository.FindAll(FormSpecification.GuidExistsInAndShowUnPublished(formLinks, showUnPublished));
                    formLinks.ForEach(formLink =>
                    {
                        forms.ForEach(form =>
                        {
                            if (formLink.FormGuid.Equals(form.Guid) && !formsToUse.Contains(form))
                            {
                                formsToUse.Add(form);
                            }
                        });
                    });

                    // Sorting by name discards the priority order built from the batches.
                    if (orderByName)
                    {
                        formsToUse = formsToUse.OrderBy(form => form.Name).ToList();
                    }

                    break;
                }

                case EntryType.AcceptBid:
                case EntryType.RejectBid:
                case EntryType.ConditionallyAcceptBid:
                {
                    // Bid links have no filter GUID, so only two batches are used: entry-type
                    // specific first, then any Bid link.
                    _formLinksRepository.FindAll(FormLinkSpecification.TypeIsAndEntryTypeIs(FormLinkType.Bid, entryType)).OrderBy(x => x, new FormLinksObjectTypeComparer()).ToList().AddTo(formLinks);
                    _formLinksRepository.FindAll(FormLinkSpecification.TypeIs(FormLinkType.Bid)).OrderBy(x => x, new FormLinksObjectTypeComparer()).ToList().AddTo(formLinks);
                    forms = _formsRepository.FindAll(FormSpecification.GuidExistsInAndShowUnPublished(formLinks, showUnPublished));
                    formLinks.ForEach(formLink =>
                    {
                        forms.ForEach(form =>
                        {
                            if (formLink.FormGuid.Equals(form.Guid) && !formsToUse.Contains(form))
                            {
                                formsToUse.Add(form);
                            }
                        });
                    });

                    if (orderByName)
                    {
                        formsToUse = formsToUse.OrderBy(form => form.Name).ToList();
                    }

                    break;
                }

                case EntryType.FormFilled:
                {
                    // FormFilled does not use links to pick forms, and always sorts by name
                    // regardless of orderByName. The FormLinks and FormCategory children are
                    // loaded before the compiled FormsForFormEntry predicate is evaluated in
                    // memory.
                    forms = _formsRepository.FindAllWithoutChildren(FormSpecification.ShowUnPublished(showUnPublished)).OrderBy(form => form.Name).ToList();
                    _formsRepository.GetChild(forms, "FormLinks");
                    _formsRepository.GetChild(forms, "FormCategory");
                    formsToUse = forms.Where(FormSpecification.FormsForFormEntry().Compile()).ToList();
                    break;
                }

                case EntryType.ClockIn:
                case EntryType.ClockOut:
                case EntryType.Vacation:
                case EntryType.MilitaryReserveDuty:
                case EntryType.Sickness:
                case EntryType.OnCall:
                case EntryType.AmountSold:
                case EntryType.Training:
                case EntryType.ChildSickness:
                case EntryType.FloatingHoliday:
                case EntryType.UnusualEvent:
                case EntryType.OnCallStart:
                case EntryType.OnCallEnd:
                case EntryType.TripStart:
                case EntryType.TripEnd:
                case EntryType.OfficeWorkStart:
                case EntryType.OfficeWorkEnd:
                case EntryType.BreakStart:
                case EntryType.BreakEnd:
                case EntryType.AbsentStart:
                case EntryType.AbsentEnd:
                {
                    // Attendance entries follow the same two-batch pattern as bids, with
                    // entry-type specific links first.
                    _formLinksRepository.FindAll(FormLinkSpecification.TypeIsAndEntryTypeIs(FormLinkType.Attendance, entryType)).OrderBy(x => x, new FormLinksObjectTypeComparer()).ToList().AddTo(formLinks);
                    _formLinksRepository.FindAll(FormLinkSpecification.TypeIs(FormLinkType.Attendance)).OrderBy(x => x, new FormLinksObjectTypeComparer()).ToList().AddTo(formLinks);
                    forms = _formsRepository.FindAll(FormSpecification.GuidExistsInAndShowUnPublished(formLinks, showUnPublished));
                    formLinks.ForEach(formLink =>
                    {
                        forms.ForEach(form =>
                        {
                            if (formLink.FormGuid.Equals(form.Guid) && !formsToUse.Contains(form))
                            {
                                formsToUse.Add(form);
                            }
                        });
                    });

                    if (orderByName)
                    {
                        formsToUse = formsToUse.OrderBy(form => form.Name).ToList();
                    }

                    break;
                }
            }

            return formsToUse;
        }

        /// <summary>
        /// Returns the first form reached through TaskItem links, preferring links that match the
        /// filter GUID over generic ones. Returns null when none exist. No name sorting is applied,
        /// so the result depends on link priority.
        /// </summary>
        public Form GetFormForAddCatalogItem(bool showUnPublished, Guid typeRelatedFilterGuid = new Guid())
        {
            var formLinks = new List<FormLink>();
            var formsToUse = new List<Form>();
            var forms = new List<Form>();

            _formLinksRepository.FindAll(FormLinkSpecification.TypeIsAndTypeRelatedFilterGuidIs(FormLinkType.TaskItem, typeRelatedFilterGuid)).OrderBy(x => x, new FormLinksObjectTypeComparer()).ToList().AddTo(formLinks);
            _formLinksRepository.FindAll(FormLinkSpecification.TypeIs(FormLinkType.TaskItem)).OrderBy(x => x, new FormLinksObjectTypeComparer()).ToList().AddTo(formLinks);

            forms = _formsRepository.FindAll(FormSpecification.GuidExistsInAndShowUnPublished(formLinks, showUnPublished));
            formLinks.ForEach(formLink =>
            {
                forms.ForEach(form =>
                {
                    if (formLink.FormGuid.Equals(form.Guid) && !formsToUse.Contains(form))
                    {
                        formsToUse.Add(form);
                    }
                });
            });

            if (formsToUse.Count() > 0)
            {
                return formsToUse[0];
            } ;

            return null;
        }

        /// <summary>
        /// Passes straight to the repository to load the named child onto the given form, changing
        /// that form instance.
        /// </summary>
        public void GetChild(Form form, string child)
        {
            _formsRepository.GetChild(form, child);
        }

        /// <summary>
        /// Returns the fields of a form that sit under the given parent field. The task form fill
        /// lookup uses it to read a table field's columns.
        /// </summary>
        public List<FormField> GetFormFields(Guid formGuid, Guid parentFormFieldGuid)
        {
            return _formFieldsRepository.FindAll(FormFieldSpecification.FormGuidIsAndParentFieldGuidIs(formGuid, parentFormFieldGuid));
        }

        /// <summary>
        /// Looks up a form by GUID only, without the showUnPublished filter that the next overload
        /// applies.
        /// </summary>
        public Form GetForm(Guid formGuid)
        {
            return _formsRepository.Find(FormSpecification.GuidIs(formGuid));
        }

        public Form GetForm(Guid formGuid, bool showUnPublished)
        {
            return _formsRepository.Find(FormSpecification.GuidIsAndShowUnPublished(formGuid, showUnPublished));
        }

        /// <summary>
        /// Maps an entry type to a fixed slot in Config.DistributionNoTaskFormCodes. CloseTask uses
        /// slot 0, SuspendTask 1, TaskNotDone 2, ConfirmTask 3, EnRouteToTask 4, and Custom1
        /// through Custom4 use slots 5 to 8. Custom4, for example, needs at least nine entries or
        /// the index throws. Other entry types, or an empty configured code, return null.
        /// </summary>
        public Form GetForm(bool showUnPublished, EntryType entryType)
        {
            var taksFormCode = String.Empty;

            switch (entryType)
            {
                case EntryType.CloseTask:
                    {
                        taksFormCode = Config.DistributionNoTaskFormCodes[0];
                        break;
                    }

                case EntryType.SuspendTask:
                    {
                        taksFormCode = Config.DistributionNoTaskFormCodes[1];
                        break;
                    }

                case EntryType.TaskNotDone:
                    {
                        taksFormCode = Config.DistributionNoTaskFormCodes[2];
                        break;
                    }

                case EntryType.ConfirmTask:
                    {
                        taksFormCode = Config.DistributionNoTaskFormCodes[3];
                        break;
                    }

                case EntryType.EnRouteToTask:
                    {
                        taksFormCode = Config.DistributionNoTaskFormCodes[4];
                        break;
                    }

                case EntryType.Custom1:
                    {
                        taksFormCode = Config.DistributionNoTaskFormCodes[5];
                        break;
                    }

                case EntryType.Custom2:
                    {
                        taksFormCode = Config.DistributionNoTaskFormCodes[6];
                        break;
                    }

                case EntryType.Custom3:
                    {
                        taksFormCode = Config.DistributionNoTaskFormCodes[7];
                        break;
                    }

                case EntryType.Custom4:
                    {
                        taksFormCode = Config.DistributionNoTaskFormCodes[8];
                        break;
                    }
            }

            if (!String.IsNullOrEmpty(taksFormCode))
            {
                return _formsRepository.Find(FormSpecification.CodeIsAndShowUnPublished(taksFormCode, showUnPublished));
            }

            return null;
        }

        /// <summary>
        /// A null or empty code returns null without querying the repository.
        /// </summary>
        public Form GetForm(String code)
        {
            if (!String.IsNullOrEmpty(code))
            {
                return _formsRepository.Find(FormSpecification.CodeIs(code));
            }

            return null;
        }

        #endregion IFormsService Members
    }
}
