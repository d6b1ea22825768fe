/*
 * Turns a form and the values a user entered into it into the XML the app stores and sends, and
 * reads that XML back into the same field objects. FormToSend holds the fields to send together
 * with the task, customer point of interest and bid that BuildXML writes into the header. BuildXML
 * walks FormFieldsToSend once, chooses per field type which elements to write, and appends
 * numbered File tags for the attached files. FillFromData does the reverse: it parses the Form
 * element, restores top-level values, rebuilds table rows and reattaches files by parsing the file
 * names BuildXML produced. IsValidForm and RefreshFormFieldsToDisplay work on the same field list
 * and use _task and _customerPoi, which UpdateTask and FillFromData can replace between calls.
 */
using Autofac;
using EldaVio.DataModels;
using EldaVio.Globals;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.DataModels.DatabaseTables.Forms;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using EldaVio.Shared.Services;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Maps;
using File = EldaVio.Shared.DataModels.DatabaseTables.File;
using Task = EldaVio.Shared.DataModels.DatabaseTables.Task;

namespace EldaVio.Shared.DataModels
{
    /// <summary>
    /// Builds on Form, which is passed whole to the base constructor, and adds the fill-in state:
    /// the field list, the task, point of interest and bid it belongs to, and the services needed
    /// to restore and finish it.
    /// </summary>
    public class FormToSend : Form
    {
        /// <summary>
        /// BuildXML writes the Guid of this point of interest as PoiGuid, and formulas and
        /// table-row Init receive it. It is not readonly because FillFromData replaces it when the
        /// stored XML carries a PoiGuid.
        /// </summary>
        private Poi _customerPoi;
        /// <summary>
        /// BuildXML writes this task as TaskNum and TaskGuid when no task list is given. It is also
        /// passed to validation, formulas and table-row Init, and UpdateTask replaces it.
        /// </summary>
        private Task _task;
        /// <summary>
        /// BuildXML writes the Guid of this bid as BidGuid only when the bid is not null.
        /// </summary>
        private readonly Bid _bid;
        /// <summary>
        /// The constructor resolves these services from the container. FillFromData uses
        /// _poisService only to look up the customer point of interest. _filesService deletes
        /// attachments of hidden fields and loads or updates files while restoring.
        /// </summary>
        private readonly IPoisService _poisService;
        private readonly IFilesService _filesService;
        /// <summary>
        /// BuildXML does not use the navigation or the forms, employees and tasks services below.
        /// FillFromData passes them on to Init for each restored table-row field.
        /// </summary>
        private readonly INavigation _navigation;
        private readonly IFormsService _formsService;
        private readonly IEmployeesService _employeesService;
        private readonly ITasksService _tasksService;
        /// <summary>
        /// FillFromData also forwards the form Guid and entry type only to Init of restored
        /// table-row fields.
        /// </summary>
        private readonly Guid _formGuid;
        private readonly EntryType _entryType;

        /// <summary>
        /// Initializes a new instance of the <see cref="FormToSend"/> class.
        /// </summary>
        /// <param name="form">The form.</param>
        /// <param name="formFieldsToSend">The form fields to send.</param>
        /// <param name="task">The task.</param>
        /// <param name="customerPoi">The customer poi.</param>
        public FormToSend(Form form, List<FormFieldToSend> formFieldsToSend, Task task, Poi customerPoi, bool hasVisibleExpression, bool hasLabelWithFormula, Bid bid, EntryType entryType, Guid formGuid, INavigation navigation) : base(form)
        {
            _navigation = navigation;
            _formGuid = formGuid;
            _entryType = entryType;

            // The services come from the app-wide Autofac container rather than from parameters,
            // so the container must be built before any FormToSend is created. Autofac's Resolve
            // throws if a service is not registered.
            _poisService = EldaVio.Globals.IOCContainer.Container.Resolve<IPoisService>();
            _filesService = EldaVio.Globals.IOCContainer.Container.Resolve<IFilesService>();
            _formsService = EldaVio.Globals.IOCContainer.Container.Resolve<IFormsService>();
            _employeesService = EldaVio.Globals.IOCContainer.Container.Resolve<IEmployeesService>();
            _tasksService = EldaVio.Globals.IOCContainer.Container.Resolve<ITasksService>();

            _customerPoi = customerPoi;
            _task = task;
            _bid = bid;
            // The field list is kept by reference, so later changes by the caller to the list or
            // its fields are shared with this object. Changes this class makes to the fields are
            // shared as well, such as the barcode Value set in BuildXML.
            FormFieldsToSend = formFieldsToSend;
            HasVisibleExpression = hasVisibleExpression;
            HasLabelWithFormula = hasLabelWithFormula;
        }

        /// <summary>
        /// Gets a value indicating whether [has visible expression].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [has visible expression]; otherwise, <c>false</c>.
        /// </value>
        public bool HasVisibleExpression { get; }

        /// <summary>
        /// Gets a value indicating whether [has label with formula].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [has label with formula]; otherwise, <c>false</c>.
        /// </value>
        public bool HasLabelWithFormula { get; }

        /// <summary>
        /// Top-level fields in display order; table fields carry their rows in TableRows. Every
        /// method here iterates this list, so it must not be null.
        /// </summary>
        public List<FormFieldToSend> FormFieldsToSend { get; set; }

        /// <summary>
        /// Builds the XML.
        /// </summary>
        /// <param name="isReadyToSend">if set to <c>true</c> [is ready to send].</param>
        /// <returns>System.String.</returns>
        public string BuildXML(List<File> files = null, List<Task> tasks = null, bool isReadyToSend = false, bool isWebService = false, string tableGuid = null, int currentTableRowPosition = -1, bool sendValueEvenIfItsInvisible = false)
        {
            // Collects the Guid of each Signature field as the loop below reaches it.
            HashSet<Guid> fileGuidsList = new HashSet<Guid>();

            // The File tags are built as raw text, separate from the XML document, and are joined
            // to it only in the returned string.
            StringBuilder xmlFiles = new StringBuilder();
            XDocument xmlDocument = new XDocument
            {
                Declaration = new XDeclaration("1.0", "utf-8", "yes")
            };

            // The writer fills xmlDocument and is closed at the end of the using block. That is
            // why the return, which turns the document into text, comes after the block.
            using (XmlWriter xmlWriter = xmlDocument.CreateWriter())
            {
                xmlWriter.WriteStartElement("Form");

                // Both Guid and Id carry the form's own Guid.
                MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Guid", Guid.ToString());
                MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Id", Guid.ToString());

                // In web-service mode the employee data is wrapped in an Employee element that
                // also holds home-point coordinates. Otherwise EmployeeNumber sits directly under
                // Form. The check below that closes the element must stay paired with this one or
                // the nesting breaks.
                if (isWebService)
                {
                    xmlWriter.WriteStartElement("Employee");

                    // With no home point, the Employee element holds only EmployeeNumber.
                    if (Config.HomePois.Any())
                    {
                        xmlWriter.WriteStartElement("HomePoi");
                        // Only the first entry of Config.HomePois is written, using the default
                        // ToString of its X and Y.
                        MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "X", Config.HomePois.First().X.ToString());
                        MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Y", Config.HomePois.First().Y.ToString());
                        xmlWriter.WriteEndElement();
                    }
                }

                MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "EmployeeNumber", Config.EmployeeNumber);

                if (isWebService)
                {
                    xmlWriter.WriteEndElement();
                }

                // A task list replaces the single task only in web-service mode. If a list is
                // passed while isWebService is false, the list is ignored and _task, if set, is
                // written instead.
                if (tasks != null && isWebService)
                {
                    WriteTasksData(xmlWriter, tasks);
                }
                else if (_task != null)
                {
                    // Only web-service output wraps the task in a Task element together with its
                    // type name and code. Stored and sent forms get TaskNum and TaskGuid directly
                    // under Form.
                    if (isWebService)
                    {
                        xmlWriter.WriteStartElement("Task");

                        MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "TaskType", _task.TaskType?.Name);
                        MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "TaskTypeCode", _task.TaskType?.Code);
                    }

                    // TaskNum and TaskGuid are written in both modes; only their nesting differs.
                    MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "TaskNum", _task.Number);
                    MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "TaskGuid", _task.Guid.ToString());

                    if (isWebService)
                    {
                        xmlWriter.WriteEndElement();
                    }
                }

                // PoiGuid and BidGuid are written only when set, and FillFromData reads PoiGuid
                // back to restore the point of interest.
                if (_customerPoi != null)
                {
                    MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "PoiGuid", _customerPoi.Guid.ToString());
                }

                if (_bid != null)
                {
                    MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "BidGuid", _bid.Guid.ToString());
                }

                // Each top-level field becomes one Field or TableField element here, or is
                // skipped. The switch below decides what Value and ValueBehind hold for each type.
                xmlWriter.WriteStartElement("Fields");

                foreach (FormFieldToSend formFieldToSend in FormFieldsToSend)
                {
                    // Fields flagged DoNotSendDataToServer are left out of stored and sent forms
                    // but kept in web-service output.
                    if (!isWebService && formFieldToSend.CheckFlags(FormFieldFlags.DoNotSendDataToServer))
                    {
                        continue;
                    }

                    // Fields with no type, separators and fields without a Guid are never written,
                    // and FillFromData matches fields by Guid only.
                    if (formFieldToSend.Type == FormFieldType.None || formFieldToSend.Type == FormFieldType.Separator || formFieldToSend.Guid == Guid.Empty)
                    {
                        continue;
                    }

                    // The Guid is noted before the type switch, so it is collected even when a
                    // later case skips or changes the field's output.
                    if (formFieldToSend.Type == FormFieldType.Signature)
                    {
                        fileGuidsList.Add(formFieldToSend.Guid);
                    }

                    // A case that uses continue skips the field entirely, because continue moves
                    // on to the next loop iteration with no element written. A case that ends in
                    // break has written one complete element.
                    switch (formFieldToSend.Type)
                    {
                        // If it is an external interface then add it to the xml and send it to the server
                        case FormFieldType.ExternalInterfaces:
                            xmlWriter.WriteStartElement("Field");
                            MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Guid", formFieldToSend.Guid.ToString());
                            // The Id falls back to the label when the field has no ID, and every
                            // element below uses the same rule.
                            MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Id", string.IsNullOrEmpty(formFieldToSend.ID) ? formFieldToSend.Label : formFieldToSend.ID);
                            MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "IsVisible", formFieldToSend.IsVisible ? "1" : "0");

                            // ValueBehind feeds both Value and ValueBehind, together with the
                            // Clicked state. This happens only when the field is visible, the
                            // output is for the web service, or the caller forces invisible
                            // values. With an empty ValueBehind the element holds only Guid, Id
                            // and IsVisible.
                            if ((formFieldToSend.IsVisible || isWebService || sendValueEvenIfItsInvisible) && !string.IsNullOrEmpty(formFieldToSend.ValueBehind))
                            {
                                MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Value", formFieldToSend.ValueBehind);
                                MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "ValueBehind", formFieldToSend.ValueBehind);
                                MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Clicked", formFieldToSend.Clicked.ToString());
                            }

                            xmlWriter.WriteEndElement();
                            break;
                        case FormFieldType.Label:
                        case FormFieldType.Header:
                            {
                                // Labels and headers are written only into final or web-service
                                // output, so a draft save omits them. Their text comes from
                                // ValueBehind, which RefreshFormFieldsToDisplay sets from the
                                // label formula.
                                if (!(isReadyToSend || isWebService))
                                {
                                    continue;
                                }

                                xmlWriter.WriteStartElement("Field");
                                MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Guid", formFieldToSend.Guid.ToString());
                                MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Id", string.IsNullOrEmpty(formFieldToSend.ID) ? formFieldToSend.Label : formFieldToSend.ID);
                                MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "IsVisible", formFieldToSend.IsVisible ? "1" : "0");

                                if ((formFieldToSend.IsVisible || isWebService || sendValueEvenIfItsInvisible) && !string.IsNullOrEmpty(formFieldToSend.ValueBehind))
                                {
                                    MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Value", formFieldToSend.ValueBehind);
                                    MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "ValueBehind", formFieldToSend.ValueBehind);
                                }

                                xmlWriter.WriteEndElement();
                                break;
                            }
                        case FormFieldType.Table:
                            {
                                // True when this table is the one the caller is editing. Together
                                // with currentTableRowPosition it marks one Row with an
                                // IsCurrentRow attribute.
                                bool isCurrentRow = tableGuid != null && tableGuid.Equals(formFieldToSend.Guid.ToString());

                                // Row 0 of a dynamic table is the template that FillFromData
                                // copies for each restored row. A table holding only that row has
                                // no data and is not written at all.
                                if (formFieldToSend.TableRows.Count <= 1)
                                {
                                    continue;
                                }

                                // Tables are written as a TableField holding a Rows list of Row
                                // elements, each with its own Fields. FillFromData reads this same
                                // shape back.
                                xmlWriter.WriteStartElement("TableField");
                                MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Guid", formFieldToSend.Guid.ToString());
                                MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Id", string.IsNullOrEmpty(formFieldToSend.ID) ? formFieldToSend.Label : formFieldToSend.ID);
                                MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "IsVisible", formFieldToSend.IsVisible ? "1" : "0");
                                xmlWriter.WriteStartElement("Rows");

                                // Data rows start at index 1 to skip the template row.
                                for (var index = 1; index < formFieldToSend.TableRows.Count; index++)
                                {
                                    xmlWriter.WriteStartElement("Row");
                                    // currentTableRowPosition counts data rows from 0, while index
                                    // also counts the template, hence the +1. Position 0 marks
                                    // index 1, the first data row, and the default -1 never
                                    // matches.
                                    if (isCurrentRow && currentTableRowPosition + 1 == index)
                                    {
                                        xmlWriter.WriteAttributeString("IsCurrentRow", "True");
                                    }
                                    xmlWriter.WriteStartElement("Fields");

                                    // Row fields pass the same flag and type filters as top-level
                                    // fields, but a missing Guid is not checked. Each kept field
                                    // is written with Guid, Id and IsVisible even when no Value
                                    // follows.
                                    foreach (FormFieldToSend formField in formFieldToSend.TableRows[index])
                                    {
                                        if (!isWebService && formField.CheckFlags(FormFieldFlags.DoNotSendDataToServer))
                                        {
                                            continue;
                                        }

                                        if (formField.Type == FormFieldType.None || formField.Type == FormFieldType.Separator)
                                        {
                                            continue;
                                        }

                                        xmlWriter.WriteStartElement("Field");
                                        MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Guid", formField.Guid.ToString());
                                        MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Id", string.IsNullOrEmpty(formField.ID) ? formField.Label : formField.ID);
                                        MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "IsVisible", formField.IsVisible ? "1" : "0");

                                        switch (formField.Type)
                                        {
                                            // Inside tables, every ComboBox branch also requires
                                            // the field to be visible, the output to be for the
                                            // web service, or invisible values to be forced. No
                                            // branch here writes an empty Value element.
                                            case FormFieldType.ComboBox:
                                                switch (formField.SubTypeAsEnum)
                                                {
                                                    case FormFieldSubType.TextboxSubType_Textbox:
                                                        // For multi-selection the selected data lives in
                                                        // ValueBehind, so the two are written swapped: Value
                                                        // gets ValueBehind and ValueBehind gets Value.
                                                        // Placeholder texts from Strings count as no
                                                        // selection.
                                                        if (formField.CheckFlags(FormFieldFlags.MultiSelection))
                                                        {
                                                            if (!string.IsNullOrWhiteSpace(formField.ValueBehind) &&
                                                                !formField.ValueBehind.Equals(Strings.SelectValue) &&
                                                                !formField.ValueBehind.Equals(Strings.SelectEmployee) && (formField.IsVisible || isWebService || sendValueEvenIfItsInvisible) && !string.IsNullOrEmpty(formField.ValueBehind))
                                                            {
                                                                MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Value", formField.ValueBehind);
                                                                MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "ValueBehind", formField.Value ?? "");
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // Single selection writes the display Value unless
                                                            // Value is the SelectValue placeholder or
                                                            // ValueBehind holds the Select or
                                                            // SelectDistributionCenter placeholder. A blank
                                                            // ValueBehind passes these checks.
                                                            if (!string.IsNullOrWhiteSpace(formField.Value) &&
                                                                !formField.Value.Equals(Strings.SelectValue) &&
                                                                (string.IsNullOrWhiteSpace(formField.ValueBehind) ||
                                                                !formField.ValueBehind.Equals(Strings.Select)) &&
                                                                (string.IsNullOrWhiteSpace(formField.ValueBehind) ||
                                                                !formField.ValueBehind.Equals(Strings.SelectDistributionCenter)) && (formField.IsVisible || isWebService || sendValueEvenIfItsInvisible) && !string.IsNullOrEmpty(formField.Value))
                                                            {
                                                                MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Value", formField.Value);
                                                                MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "ValueBehind", formField.ValueBehind ?? "");
                                                            }
                                                        }
                                                        break;
                                                    // Digits-only, query and employee subtypes send
                                                    // ValueBehind as the value, swapped the same way as
                                                    // multi-selection.
                                                    case FormFieldSubType.TextboxSubType_DigitsOnly:
                                                    case FormFieldSubType.ComboBoxSubType_Queries:
                                                    case FormFieldSubType.ComboBoxSubType_Employees:
                                                        if (!string.IsNullOrWhiteSpace(formField.ValueBehind) &&
                                                            !formField.ValueBehind.Equals(Strings.SelectValue) &&
                                                            !formField.ValueBehind.Equals(Strings.SelectEmployee) && (formField.IsVisible || isWebService || sendValueEvenIfItsInvisible) && !string.IsNullOrEmpty(formField.ValueBehind))
                                                        {
                                                            MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Value", formField.ValueBehind);
                                                            MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "ValueBehind", formField.Value ?? "");
                                                        }
                                                        break;
                                                    default:
                                                        if (!string.IsNullOrWhiteSpace(formField.Value) &&
                                                           !formField.Value.Equals(Strings.SelectValue) &&
                                                           (string.IsNullOrWhiteSpace(formField.ValueBehind) ||
                                                           !formField.ValueBehind.Equals(Strings.Select)) &&
                                                           (string.IsNullOrWhiteSpace(formField.ValueBehind) ||
                                                           !formField.ValueBehind.Equals(Strings.SelectDistributionCenter)))
                                                        {
                                                            if ((formField.IsVisible || isWebService || sendValueEvenIfItsInvisible) && !string.IsNullOrEmpty(formField.Value))
                                                            {
                                                                MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Value", formField.Value);
                                                                MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "ValueBehind", formField.ValueBehind ?? "");
                                                            }
                                                        }
                                                        break;
                                                }

                                                break;
                                            // In this table path, location and web-service-call
                                            // values are written whenever they are non-blank, with
                                            // no visibility check.
                                            case FormFieldType.CurrentLocation:
                                            case FormFieldType.WebServiceCall:
                                            case FormFieldType.Locations:
                                                if (!string.IsNullOrWhiteSpace(formField.Value))
                                                {
                                                    MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Value", formField.Value);
                                                    MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "ValueBehind", formField.ValueBehind ?? "");
                                                }
                                                break;
                                            case FormFieldType.RadioButtons:
                                                if (!string.IsNullOrWhiteSpace(formField.Value) && !formField.Value.Equals(Strings.SelectValue))
                                                {
                                                    MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Value", formField.Value);
                                                    MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "ValueBehind", formField.ValueBehind ?? "");
                                                }
                                                break;
                                            // With multi-scan, the scanned items are joined with
                                            // commas into Value, which overwrites the field's own
                                            // Value as a side effect. For example, items A1 and B2
                                            // give A1,B2. With no items, the existing Value is
                                            // written unchanged.
                                            case FormFieldType.Barcode:
                                                if (formField.CheckFlags(FormFieldFlags.MultiScan))
                                                {
                                                    if (formField.IsVisible || isWebService || sendValueEvenIfItsInvisible)
                                                    {
                                                        if (formField.BarcodeItems?.Count > 0)
                                                        {
                                                            formField.Value = string.Join(",", formField.BarcodeItems);
                                                        }

                                                        MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Value", formField.Value);
                                                    }
                                                }
                                                else
                                                {
                                                    // Single scan writes nothing while Value is still
                                                    // the ScanBarcode prompt.
                                                    if (!string.IsNullOrWhiteSpace(formField.Value) && !formField.Value.Equals(Strings.ScanBarcode))
                                                    {
                                                        if (formField.IsVisible || isWebService || sendValueEvenIfItsInvisible)
                                                        {
                                                            MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Value", formField.Value);
                                                        }
                                                    }
                                                }
                                                break;
                                            case FormFieldType.SequentialNumber:
                                                // A Value still equal to the NewSequentialNumber
                                                // prompt means no number was assigned, so no Value
                                                // is written.
                                                if (!string.IsNullOrWhiteSpace(formField.Value) && !formField.Value.Equals(Strings.NewSequentialNumber))
                                                {
                                                    if (formField.IsVisible || isWebService || sendValueEvenIfItsInvisible)
                                                    {
                                                        MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Value", formField.Value);
                                                    }
                                                }
                                                break;
                                            case FormFieldType.LinkedSelectionBoxes:
                                                if (!string.IsNullOrEmpty(formField.Value))
                                                {
                                                    // Here ValueBehind carries FormDataTableText instead
                                                    // of the field's own ValueBehind.
                                                    if (formField.IsVisible || isWebService || (sendValueEvenIfItsInvisible && !string.IsNullOrEmpty(formField.Value)))
                                                    {
                                                        MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Value", formField.Value);
                                                        MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "ValueBehind", formField.FormDataTableText ?? "");
                                                    }
                                                }
                                                break;
                                            case FormFieldType.Number:
                                                if ((formField.IsVisible || isWebService || sendValueEvenIfItsInvisible) && !string.IsNullOrEmpty(formField.Value))
                                                {
                                                    string value = formField.Value;
                                                    // For the Email subtype in final output, commas
                                                    // become dots when the current UI culture's decimal
                                                    // separator starts with a comma. For example, 3,5
                                                    // becomes 3.5 under such a culture and stays 3,5
                                                    // otherwise.
                                                    if (isReadyToSend && formField.SubTypeAsEnum == FormFieldSubType.TextboxSubType_Email)
                                                    {
                                                        char separator = CultureInfo.CurrentUICulture.NumberFormat.NumberDecimalSeparator[0];
                                                        if (separator == ',')
                                                        {
                                                            value = value.Replace(",", ".");
                                                        }
                                                    }

                                                    MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Value", value);
                                                }
                                                break;
                                            case FormFieldType.PictureWithAutomaticRecognition:
                                            case FormFieldType.SinglePicture:
                                                // Picture fields in tables write no value. This
                                                // check uses the enclosing table field: when sending
                                                // while the table is hidden, the first file in files
                                                // whose FormFieldGuid equals the table's Guid is
                                                // removed from the list and deleted through
                                                // _filesService.
                                                if (isReadyToSend && !formFieldToSend.IsVisible && files != null)
                                                {
                                                    File fileToRemove = files.Find(f => f.FormFieldGuid.Equals(formFieldToSend.Guid));
                                                    if (fileToRemove != null)
                                                    {
                                                        files.Remove(fileToRemove);
                                                        _filesService.Delete(fileToRemove);
                                                    }
                                                }
                                                break;
                                            default:
                                                // Other types write Value and ValueBehind when the
                                                // field is visible, the output is for the web
                                                // service, or values are forced, and either string
                                                // is non-blank. Labels and headers in web-service
                                                // output use ValueBehind for both.
                                                if (formField.IsVisible || isWebService || sendValueEvenIfItsInvisible)
                                                {
                                                    if (isWebService && (formField.Type == FormFieldType.Label || formField.Type == FormFieldType.Header))
                                                    {
                                                        if (!string.IsNullOrWhiteSpace(formField.ValueBehind))
                                                        {
                                                            MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Value", formField.ValueBehind);
                                                            MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "ValueBehind", formField.ValueBehind);
                                                        }
                                                    }
                                                    else if (!string.IsNullOrWhiteSpace(formField.Value) || !string.IsNullOrWhiteSpace(formField.ValueBehind))
                                                    {
                                                        MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Value", formField.Value);
                                                        MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "ValueBehind", formField.ValueBehind);
                                                    }
                                                }
                                                break;
                                        }

                                        xmlWriter.WriteEndElement();
                                    }

                                    // Closes the row's Fields element and then the Row.
                                    xmlWriter.WriteEndElement();
                                    xmlWriter.WriteEndElement();
                                }

                                // Closes Rows and then the TableField.
                                xmlWriter.WriteEndElement();
                                xmlWriter.WriteEndElement();
                                break;
                            }

                        // Summary tables skip the template-row count check and the flag, type and
                        // visibility filters used for other tables. From row 1 on, each field gets
                        // Value and ValueBehind whenever either is non-blank.
                        case FormFieldType.SummaryTable:
                            {
                                bool isCurrentRow = tableGuid != null && tableGuid.Equals(formFieldToSend.Guid.ToString());

                                xmlWriter.WriteStartElement("TableField");
                                MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Guid", formFieldToSend.Guid.ToString());
                                MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Id", string.IsNullOrEmpty(formFieldToSend.ID) ? formFieldToSend.Label : formFieldToSend.ID);
                                MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "IsVisible", formFieldToSend.IsVisible ? "1" : "0");
                                xmlWriter.WriteStartElement("Rows");

                                for (int index = 1; index < formFieldToSend.TableRows.Count; index++)
                                {
                                    xmlWriter.WriteStartElement("Row");
                                    xmlWriter.WriteStartElement("Fields");

                                    foreach (FormFieldToSend formField in formFieldToSend.TableRows[index])
                                    {
                                        xmlWriter.WriteStartElement("Field");
                                        MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Guid", formField.Guid.ToString());
                                        MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Id", string.IsNullOrEmpty(formField.ID) ? formField.Label : formField.ID);
                                        MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "IsVisible", formField.IsVisible ? "1" : "0");

                                        if (!string.IsNullOrWhiteSpace(formField.Value) || !string.IsNullOrWhiteSpace(formField.ValueBehind))
                                        {
                                            MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Value", formField.Value);
                                            MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "ValueBehind", formField.ValueBehind);
                                        }

                                        xmlWriter.WriteEndElement();
                                    }

                                    xmlWriter.WriteEndElement();
                                    xmlWriter.WriteEndElement();
                                }

                                xmlWriter.WriteEndElement();
                                xmlWriter.WriteEndElement();
                                break;
                            }

                        case FormFieldType.StaticTable:
                            {
                                bool isCurrentRow = tableGuid != null && tableGuid.Equals(formFieldToSend.Guid.ToString());

                                xmlWriter.WriteStartElement("TableField");
                                MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Guid", formFieldToSend.Guid.ToString());
                                MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Id", string.IsNullOrEmpty(formFieldToSend.ID) ? formFieldToSend.Label : formFieldToSend.ID);
                                MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "IsVisible", formFieldToSend.IsVisible ? "1" : "0");
                                xmlWriter.WriteStartElement("Rows");

                                // Static tables have no template row, so rows start at 0. The
                                // current-row position is compared without the +1 offset used for
                                // dynamic tables.
                                for (int index = 0; index < formFieldToSend.TableRows.Count; index++)
                                {
                                    xmlWriter.WriteStartElement("Row");
                                    if (isCurrentRow && currentTableRowPosition == index)
                                    {
                                        xmlWriter.WriteAttributeString("IsCurrentRow", "True");
                                    }
                                    // StaticTableRowsFilled and StaticTableRowsTitles are indexed
                                    // in step with TableRows, so both need at least as many
                                    // entries as TableRows or the indexer throws. FillFromData
                                    // reads IsDirty back to rebuild the filled count.
                                    MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "IsDirty", formFieldToSend.StaticTableRowsFilled[index] ? "1" : "0");
                                    MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Id", formFieldToSend.StaticTableRowsTitles[index]);
                                    xmlWriter.WriteStartElement("Fields");

                                    foreach (FormFieldToSend formField in formFieldToSend.TableRows[index])
                                    {
                                        if (!isWebService && formField.CheckFlags(FormFieldFlags.DoNotSendDataToServer))
                                        {
                                            continue;
                                        }

                                        if (formField.Type == FormFieldType.None || formField.Type == FormFieldType.Separator)
                                        {
                                            continue;
                                        }

                                        xmlWriter.WriteStartElement("Field");
                                        MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Guid", formField.Guid.ToString());
                                        MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Id", string.IsNullOrEmpty(formField.ID) ? formField.Label : formField.ID);
                                        MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "IsVisible", formField.IsVisible ? "1" : "0");

                                        switch (formField.Type)
                                        {
                                            case FormFieldType.ComboBox:
                                                switch (formField.SubTypeAsEnum)
                                                {
                                                    case FormFieldSubType.TextboxSubType_Textbox:
                                                        if (formField.CheckFlags(FormFieldFlags.MultiSelection))
                                                        {
                                                            // Unlike the dynamic-table path, this static-table
                                                            // check also treats Select and
                                                            // SelectDistributionCenter in ValueBehind as no
                                                            // selection.
                                                            if (!string.IsNullOrWhiteSpace(formField.ValueBehind) &&
                                                                !formField.ValueBehind.Equals(Strings.SelectValue) &&
                                                                !formField.ValueBehind.Equals(Strings.Select) &&
                                                                !formField.ValueBehind.Equals(Strings.SelectEmployee) &&
                                                                !formField.ValueBehind.Equals(Strings.SelectDistributionCenter) && (formField.IsVisible || isWebService || sendValueEvenIfItsInvisible) && !string.IsNullOrEmpty(formField.ValueBehind))
                                                            {
                                                                MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Value", formField.ValueBehind);
                                                                MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "ValueBehind", formField.Value ?? "");
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if (!string.IsNullOrWhiteSpace(formField.Value) &&
                                                                !formField.Value.Equals(Strings.SelectValue) &&
                                                                (string.IsNullOrWhiteSpace(formField.ValueBehind) ||
                                                                !formField.ValueBehind.Equals(Strings.Select)) &&
                                                                (string.IsNullOrWhiteSpace(formField.ValueBehind) ||
                                                                !formField.ValueBehind.Equals(Strings.SelectDistributionCenter)) && (formField.IsVisible || isWebService || sendValueEvenIfItsInvisible) && !string.IsNullOrEmpty(formField.Value))
                                                            {
                                                                MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Value", formField.Value);
                                                                MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "ValueBehind", formField.ValueBehind ?? "");
                                                            }
                                                        }
                                                        break;
                                                    case FormFieldSubType.TextboxSubType_DigitsOnly:
                                                    case FormFieldSubType.ComboBoxSubType_Queries:
                                                    case FormFieldSubType.ComboBoxSubType_Employees:
                                                        // This path likewise adds Select and
                                                        // SelectDistributionCenter to the placeholders that
                                                        // block the swapped ValueBehind value.
                                                        if (!string.IsNullOrWhiteSpace(formField.ValueBehind) &&
                                                            !formField.ValueBehind.Equals(Strings.SelectValue) &&
                                                            !formField.ValueBehind.Equals(Strings.Select) &&
                                                            !formField.ValueBehind.Equals(Strings.SelectEmployee) &&
                                                            !formField.ValueBehind.Equals(Strings.SelectDistributionCenter) && (formField.IsVisible || isWebService || sendValueEvenIfItsInvisible) && !string.IsNullOrEmpty(formField.ValueBehind))
                                                        {
                                                            MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Value", formField.ValueBehind);
                                                            MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "ValueBehind", formField.Value ?? "");
                                                        }
                                                        break;
                                                    default:
                                                        if (!string.IsNullOrWhiteSpace(formField.Value) &&
                                                            !formField.Value.Equals(Strings.SelectValue) &&
                                                            (string.IsNullOrWhiteSpace(formField.ValueBehind) ||
                                                            !formField.ValueBehind.Equals(Strings.Select)) &&
                                                            (string.IsNullOrWhiteSpace(formField.ValueBehind) ||
                                                            !formField.ValueBehind.Equals(Strings.SelectDistributionCenter)))
                                                        {
                                                            if ((formField.IsVisible || isWebService || sendValueEvenIfItsInvisible) && !string.IsNullOrEmpty(formField.Value))
                                                            {
                                                                MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Value", formField.Value);
                                                                MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "ValueBehind", formField.ValueBehind ?? "");
                                                            }
                                                        }
                                                        break;
                                                }

                                                break;
                                            case FormFieldType.CurrentLocation:
                                            case FormFieldType.WebServiceCall:
                                            case FormFieldType.Locations:
                                                if (!string.IsNullOrWhiteSpace(formField.Value))
                                                {
                                                    MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Value", formField.Value);
                                                    MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "ValueBehind", formField.ValueBehind ?? "");
                                                }
                                                break;
                                            case FormFieldType.RadioButtons:
                                                if (!string.IsNullOrWhiteSpace(formField.Value) && !formField.Value.Equals(Strings.SelectValue))
                                                {
                                                    MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Value", formField.Value);
                                                    MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "ValueBehind", formField.ValueBehind ?? "");
                                                }
                                                break;
                                            case FormFieldType.Barcode:
                                                if (formField.CheckFlags(FormFieldFlags.MultiScan))
                                                {
                                                    if (formField.IsVisible || isWebService || sendValueEvenIfItsInvisible)
                                                    {
                                                        if (formField.BarcodeItems?.Count > 0)
                                                        {
                                                            formField.Value = string.Join(",", formField.BarcodeItems);
                                                        }

                                                        MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Value", formField.Value);
                                                    }
                                                }
                                                else
                                                {
                                                    if (!string.IsNullOrWhiteSpace(formField.Value) && !formField.Value.Equals(Strings.ScanBarcode))
                                                    {
                                                        if (formField.IsVisible || isWebService || sendValueEvenIfItsInvisible)
                                                        {
                                                            MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Value", formField.Value);
                                                        }
                                                    }
                                                }
                                                break;
                                            case FormFieldType.SequentialNumber:
                                                if (!string.IsNullOrWhiteSpace(formField.Value) && !formField.Value.Equals(Strings.NewSequentialNumber))
                                                {
                                                    if (formField.IsVisible || isWebService || sendValueEvenIfItsInvisible)
                                                    {
                                                        MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Value", formField.Value);
                                                    }
                                                }
                                                break;
                                            case FormFieldType.LinkedSelectionBoxes:
                                                if (!string.IsNullOrEmpty(formField.Value))
                                                {
                                                    if (formField.IsVisible || isWebService || (sendValueEvenIfItsInvisible && !string.IsNullOrEmpty(formField.Value)))
                                                    {
                                                        MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Value", formField.Value);
                                                        MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "ValueBehind", formField.FormDataTableText ?? "");
                                                    }
                                                }
                                                break;
                                            case FormFieldType.Number:
                                                if ((formField.IsVisible || isWebService || sendValueEvenIfItsInvisible) && !string.IsNullOrEmpty(formField.Value))
                                                {
                                                    string value = formField.Value;
                                                    if (isReadyToSend && formField.SubTypeAsEnum == FormFieldSubType.TextboxSubType_Email)
                                                    {
                                                        char separator = CultureInfo.CurrentUICulture.NumberFormat.NumberDecimalSeparator[0];
                                                        if (separator == ',')
                                                        {
                                                            value = value.Replace(",", ".");
                                                        }
                                                    }

                                                    MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Value", value);
                                                }
                                                break;
                                            case FormFieldType.PictureWithAutomaticRecognition:
                                            case FormFieldType.SinglePicture:
                                                if (isReadyToSend && !formFieldToSend.IsVisible && files != null)
                                                {
                                                    File fileToRemove = files.Find(f => f.FormFieldGuid.Equals(formFieldToSend.Guid));
                                                    if (fileToRemove != null)
                                                    {
                                                        files.Remove(fileToRemove);
                                                        _filesService.Delete(fileToRemove);
                                                    }
                                                }
                                                break;
                                            default:
                                                // A value is written only when Value or ValueBehind
                                                // is non-blank. Web-service labels and headers use
                                                // ValueBehind for both. Other fields must then also
                                                // be visible or forced, so a hidden field in
                                                // web-service output gets no Value here.
                                                if (formField.IsVisible || isWebService || sendValueEvenIfItsInvisible)
                                                {
                                                    if (!string.IsNullOrWhiteSpace(formField.Value) || !string.IsNullOrWhiteSpace(formField.ValueBehind))
                                                    {
                                                        if (isWebService && (formField.Type == FormFieldType.Label || formField.Type == FormFieldType.Header))
                                                        {
                                                            MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Value", formField.ValueBehind);
                                                            MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "ValueBehind", formField.ValueBehind);
                                                        }
                                                        else if (formField.IsVisible || sendValueEvenIfItsInvisible)
                                                        {
                                                            MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Value", formField.Value);
                                                            MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "ValueBehind", formField.ValueBehind);
                                                        }
                                                    }
                                                }
                                                break;
                                        }

                                        xmlWriter.WriteEndElement();
                                    }

                                    xmlWriter.WriteEndElement();
                                    xmlWriter.WriteEndElement();
                                }

                                xmlWriter.WriteEndElement();
                                xmlWriter.WriteEndElement();
                                break;
                            }

                        // Top-level ComboBox fields always produce a Field element with a Value
                        // element, which is empty when only a placeholder is selected. No
                        // visibility check applies here.
                        case FormFieldType.ComboBox:
                            switch (formFieldToSend.SubTypeAsEnum)
                            {
                                case FormFieldSubType.TextboxSubType_Textbox:
                                    // Multi-selection swaps the two strings as in the table paths:
                                    // ValueBehind is written as Value and the display Value as
                                    // ValueBehind.
                                    if (formFieldToSend.CheckFlags(FormFieldFlags.MultiSelection))
                                    {
                                        xmlWriter.WriteStartElement("Field");
                                        MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Guid", formFieldToSend.Guid.ToString());
                                        MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Id", string.IsNullOrEmpty(formFieldToSend.ID) ? formFieldToSend.Label : formFieldToSend.ID);
                                        MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "IsVisible", formFieldToSend.IsVisible ? "1" : "0");

                                        if (!string.IsNullOrWhiteSpace(formFieldToSend.ValueBehind) &&
                                            !formFieldToSend.ValueBehind.Equals(Strings.SelectValue) &&
                                            !formFieldToSend.ValueBehind.Equals(Strings.Select) &&
                                            !formFieldToSend.ValueBehind.Equals(Strings.SelectEmployee) &&
                                            !formFieldToSend.ValueBehind.Equals(Strings.SelectDistributionCenter))
                                        {
                                            MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Value", formFieldToSend.ValueBehind);
                                        }
                                        else
                                        {
                                            MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Value", string.Empty);
                                        }

                                        MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "ValueBehind", formFieldToSend.Value ?? "");
                                        xmlWriter.WriteEndElement();
                                    }
                                    else
                                    {
                                        xmlWriter.WriteStartElement("Field");
                                        MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Guid", formFieldToSend.Guid.ToString());
                                        MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Id", string.IsNullOrEmpty(formFieldToSend.ID) ? formFieldToSend.Label : formFieldToSend.ID);
                                        MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "IsVisible", formFieldToSend.IsVisible ? "1" : "0");

                                        if (!string.IsNullOrWhiteSpace(formFieldToSend.Value) &&
                                            !formFieldToSend.Value.Equals(Strings.SelectValue) &&
                                            (string.IsNullOrWhiteSpace(formFieldToSend.ValueBehind) ||
                                            !formFieldToSend.ValueBehind.Equals(Strings.Select)) &&
                                            (string.IsNullOrWhiteSpace(formFieldToSend.ValueBehind) ||
                                            !formFieldToSend.ValueBehind.Equals(Strings.SelectDistributionCenter)))
                                        {
                                            MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Value", formFieldToSend.Value);
                                        }
                                        else
                                        {
                                            MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Value", string.Empty);
                                        }
                                        MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "ValueBehind", formFieldToSend.ValueBehind ?? "");
                                        xmlWriter.WriteEndElement();
                                    }

                                    break;
                                case FormFieldSubType.TextboxSubType_DigitsOnly:
                                case FormFieldSubType.ComboBoxSubType_Queries:
                                case FormFieldSubType.ComboBoxSubType_Employees:
                                    xmlWriter.WriteStartElement("Field");
                                    MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Guid", formFieldToSend.Guid.ToString());
                                    MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Id", string.IsNullOrEmpty(formFieldToSend.ID) ? formFieldToSend.Label : formFieldToSend.ID);
                                    MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "IsVisible", formFieldToSend.IsVisible ? "1" : "0");

                                    // For these subtypes ValueBehind is sent as Value. The
                                    // placeholders SelectValue, Select, SelectEmployee and
                                    // SelectDistributionCenter all give an empty Value.
                                    if (!string.IsNullOrWhiteSpace(formFieldToSend.ValueBehind) &&
                                        !formFieldToSend.ValueBehind.Equals(Strings.SelectValue) &&
                                        !formFieldToSend.ValueBehind.Equals(Strings.Select) &&
                                        !formFieldToSend.ValueBehind.Equals(Strings.SelectEmployee) &&
                                        !formFieldToSend.ValueBehind.Equals(Strings.SelectDistributionCenter))
                                    {
                                        MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Value", formFieldToSend.ValueBehind);
                                    }
                                    else
                                    {
                                        MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Value", string.Empty);
                                    }
                                    MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "ValueBehind", formFieldToSend.Value ?? "");
                                    xmlWriter.WriteEndElement();
                                    break;

                                default:
                                    xmlWriter.WriteStartElement("Field");
                                    MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Guid", formFieldToSend.Guid.ToString());
                                    MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Id", string.IsNullOrEmpty(formFieldToSend.ID) ? formFieldToSend.Label : formFieldToSend.ID);
                                    MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "IsVisible", formFieldToSend.IsVisible ? "1" : "0");

                                    if (!string.IsNullOrWhiteSpace(formFieldToSend.Value) &&
                                        !formFieldToSend.Value.Equals(Strings.SelectValue) &&
                                        (string.IsNullOrWhiteSpace(formFieldToSend.ValueBehind) ||
                                        !formFieldToSend.ValueBehind.Equals(Strings.Select)) &&
                                        (string.IsNullOrWhiteSpace(formFieldToSend.ValueBehind) ||
                                        !formFieldToSend.ValueBehind.Equals(Strings.SelectDistributionCenter)))
                                    {
                                        MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Value", formFieldToSend.Value);
                                    }
                                    else
                                    {
                                        MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Value", string.Empty);
                                    }
                                    MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "ValueBehind", formFieldToSend.ValueBehind ?? "");
                                    xmlWriter.WriteEndElement();
                                    break;
                            }
                            break;
                        case FormFieldType.CurrentLocation:
                        case FormFieldType.WebServiceCall:
                        case FormFieldType.Locations:
                            {
                                // Outside web-service mode, a blank location or call result skips
                                // the field. In web-service mode the field is written without a
                                // Value.
                                if (!isWebService && string.IsNullOrWhiteSpace(formFieldToSend.Value))
                                {
                                    continue;
                                }

                                xmlWriter.WriteStartElement("Field");
                                MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Guid", formFieldToSend.Guid.ToString());
                                MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Id", string.IsNullOrEmpty(formFieldToSend.ID) ? formFieldToSend.Label : formFieldToSend.ID);
                                MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "IsVisible", formFieldToSend.IsVisible ? "1" : "0");
                                if (!string.IsNullOrWhiteSpace(formFieldToSend.Value))
                                {
                                    MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Value", formFieldToSend.Value);
                                    MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "ValueBehind", formFieldToSend.ValueBehind ?? "");
                                }
                                xmlWriter.WriteEndElement();
                                break;
                            }
                        case FormFieldType.RadioButtons:
                            xmlWriter.WriteStartElement("Field");
                            MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Guid", formFieldToSend.Guid.ToString());
                            MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Id", string.IsNullOrEmpty(formFieldToSend.ID) ? formFieldToSend.Label : formFieldToSend.ID);
                            MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "IsVisible", formFieldToSend.IsVisible ? "1" : "0");

                            // RadioButtons always gets a Value element, which is empty when
                            // nothing or the SelectValue placeholder is chosen.
                            if (!string.IsNullOrWhiteSpace(formFieldToSend.Value) && !formFieldToSend.Value.Equals(Strings.SelectValue))
                            {
                                MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Value", formFieldToSend.Value);
                            }
                            else
                            {
                                MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Value", string.Empty);
                            }
                            MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "ValueBehind", formFieldToSend.ValueBehind ?? "");

                            xmlWriter.WriteEndElement();
                            break;
                        case FormFieldType.Barcode:
                            xmlWriter.WriteStartElement("Field");
                            MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Guid", formFieldToSend.Guid.ToString());
                            MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Id", string.IsNullOrEmpty(formFieldToSend.ID) ? formFieldToSend.Label : formFieldToSend.ID);
                            MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "IsVisible", formFieldToSend.IsVisible ? "1" : "0");

                            // Unlike the table path, web-service mode alone does not force the
                            // value here. The field must be visible or forced, and an empty Value
                            // is not written. The comma-joined scan list still overwrites Value
                            // first.
                            if (formFieldToSend.CheckFlags(FormFieldFlags.MultiScan))
                            {
                                if (formFieldToSend.BarcodeItems?.Count > 0)
                                {
                                    formFieldToSend.Value = string.Join(",", formFieldToSend.BarcodeItems);
                                }

                                if ((formFieldToSend.IsVisible || sendValueEvenIfItsInvisible) && !string.IsNullOrEmpty(formFieldToSend.Value))
                                {
                                    MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Value", formFieldToSend.Value);
                                }
                            }
                            else
                            {
                                if ((formFieldToSend.IsVisible || sendValueEvenIfItsInvisible) && !string.IsNullOrEmpty(formFieldToSend.Value))
                                {
                                    MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Value", formFieldToSend.Value);
                                }
                            }

                            xmlWriter.WriteEndElement();
                            break;
                        case FormFieldType.SequentialNumber:
                            // An unassigned sequential number, blank or still the prompt, skips
                            // the field entirely.
                            if (string.IsNullOrWhiteSpace(formFieldToSend.Value) || formFieldToSend.Value.Equals(Strings.NewSequentialNumber))
                            {
                                continue;
                            }

                            xmlWriter.WriteStartElement("Field");
                            MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Guid", formFieldToSend.Guid.ToString());
                            MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Id", string.IsNullOrEmpty(formFieldToSend.ID) ? formFieldToSend.Label : formFieldToSend.ID);
                            MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "IsVisible", formFieldToSend.IsVisible ? "1" : "0");
                            // && binds tighter than ||, so this reads IsVisible || (forced &&
                            // non-empty). The Value is already known to be non-blank at this
                            // point.
                            if (formFieldToSend.IsVisible || sendValueEvenIfItsInvisible && !string.IsNullOrEmpty(formFieldToSend.Value))
                            {
                                MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Value", formFieldToSend.Value);
                            }
                            xmlWriter.WriteEndElement();
                            break;
                        // Signature and picture fields carry no Value; their images go out as the
                        // File tags built after the Fields element.
                        case FormFieldType.Signature:
                        case FormFieldType.Pictures:
                        case FormFieldType.SinglePicture:
                            {
                                xmlWriter.WriteStartElement("Field");
                                MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Guid", formFieldToSend.Guid.ToString());
                                MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Id", string.IsNullOrEmpty(formFieldToSend.ID) ? formFieldToSend.Label : formFieldToSend.ID);
                                MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "IsVisible", formFieldToSend.IsVisible ? "1" : "0");
                                xmlWriter.WriteEndElement();

                                // When a final form hides such a field, its file is removed from
                                // files and deleted through _filesService before the File tags are
                                // built, so it is not listed. List.Find returns only the first
                                // match, so each call removes at most one file per field.
                                if (isReadyToSend && !formFieldToSend.IsVisible && files != null)
                                {
                                    File fileToRemove = files.Find(f => f.FormFieldGuid.Equals(formFieldToSend.Guid));
                                    if (fileToRemove != null)
                                    {
                                        files.Remove(fileToRemove);
                                        _filesService.Delete(fileToRemove);
                                    }
                                }
                                break;
                            }
                        case FormFieldType.PictureWithAutomaticRecognition:
                            {
                                xmlWriter.WriteStartElement("Field");
                                MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Guid", formFieldToSend.Guid.ToString());
                                MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Id", string.IsNullOrEmpty(formFieldToSend.ID) ? formFieldToSend.Label : formFieldToSend.ID);
                                MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "IsVisible", formFieldToSend.IsVisible ? "1" : "0");
                                // Picture with recognition also writes the recognised Value when
                                // the field is visible or values are forced.
                                if ((formFieldToSend.IsVisible || sendValueEvenIfItsInvisible) && !string.IsNullOrEmpty(formFieldToSend.Value))
                                {
                                    MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Value", formFieldToSend.Value);
                                }
                                xmlWriter.WriteEndElement();

                                if (isReadyToSend && !formFieldToSend.IsVisible && files != null)
                                {
                                    File fileToRemove = files.Find(f => f.FormFieldGuid.Equals(formFieldToSend.Guid));
                                    if (fileToRemove != null)
                                    {
                                        files.Remove(fileToRemove);
                                        _filesService.Delete(fileToRemove);
                                    }
                                }
                                break;
                            }
                        case FormFieldType.FileSelection:
                        case FormFieldType.Video:
                            {
                                xmlWriter.WriteStartElement("Field");
                                MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Guid", formFieldToSend.Guid.ToString());
                                MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Id", string.IsNullOrEmpty(formFieldToSend.ID) ? formFieldToSend.Label : formFieldToSend.ID);
                                MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "IsVisible", formFieldToSend.IsVisible ? "1" : "0");
                                // Value is written when the field is visible or set to
                                // SendDataToServer Always, unless it is set to No. Forcing
                                // invisible values overrides both, and an empty Value is never
                                // written.
                                if ((((formFieldToSend.IsVisible || formFieldToSend.SendDataToServer ==
                                    FormField.SendDataToServerOptions.Always) && !(formFieldToSend.SendDataToServer == FormField.SendDataToServerOptions.No)) || sendValueEvenIfItsInvisible) && !string.IsNullOrEmpty(formFieldToSend.Value))
                                {
                                    MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Value", formFieldToSend.Value);
                                }
                                MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "ValueBehind", formFieldToSend.ValueBehind ?? "");
                                xmlWriter.WriteEndElement();

                                // On final send, a hidden file or video field loses its file
                                // unless it is set to always send.
                                if (isReadyToSend && !formFieldToSend.IsVisible && (formFieldToSend.SendDataToServer !=
                                    FormField.SendDataToServerOptions.Always) && files != null)
                                {
                                    File fileToRemove = files.Find(f => f.FormFieldGuid.Equals(formFieldToSend.Guid));
                                    if (fileToRemove != null)
                                    {
                                        files.Remove(fileToRemove);
                                        _filesService.Delete(fileToRemove);
                                    }
                                }
                                break;
                            }
                        case FormFieldType.DateTime:
                            xmlWriter.WriteStartElement("Field");
                            MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Guid", formFieldToSend.Guid.ToString());
                            MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Id", string.IsNullOrEmpty(formFieldToSend.ID) ? formFieldToSend.Label : formFieldToSend.ID);
                            MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "IsVisible", formFieldToSend.IsVisible ? "1" : "0");
                            // DateTime values are written as 12 characters: a ddMMyyyy date
                            // followed by a four-character time. Empty and 12-character values are
                            // kept as they are.
                            string strValueToSave = string.Empty;
                            if (string.IsNullOrEmpty(formFieldToSend.Value) || formFieldToSend.Value.Length == 12)
                            {
                                strValueToSave = formFieldToSend.Value;
                            }
                            else if (formFieldToSend.Value.Length == 4)
                            {
                                strValueToSave = DateTime.Now.ToString("ddMMyyyy", CultureInfo.InvariantCulture) + formFieldToSend.Value;
                                EldaVio.Globals.Logger.GetLogger().Information("Date wasnt set by the resource, It will be automatically set to device current date.");
                            }
                            else if (formFieldToSend.Value.Length == 8)
                            {
                                strValueToSave = formFieldToSend.Value + "0000";
                                EldaVio.Globals.Logger.GetLogger().Information("Time wasnt set by the resource, It will be automatically set to device 12:00AM.");
                            }
                            else
                            {
                                EldaVio.Globals.Logger.GetLogger().Error("FormFieldToSend.cs->BuildXML, There was a problem with the dateTime form field with guid {Guid} and value {Value}.", formFieldToSend.Guid.ToString(), formFieldToSend.Value);
                            }
                            MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Value", strValueToSave);
                            xmlWriter.WriteEndElement();
                            break;
                        case FormFieldType.LinkedSelectionBoxes:
                            xmlWriter.WriteStartElement("Field");
                            MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Guid", formFieldToSend.Guid.ToString());
                            MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Id", string.IsNullOrEmpty(formFieldToSend.ID) ? formFieldToSend.Label : formFieldToSend.ID);
                            MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "IsVisible", formFieldToSend.IsVisible ? "1" : "0");
                            if ((formFieldToSend.IsVisible || sendValueEvenIfItsInvisible) && !string.IsNullOrEmpty(formFieldToSend.Value))
                            {
                                MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Value", formFieldToSend.Value);
                                MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "ValueBehind", formFieldToSend.FormDataTableText ?? "");
                            }
                            xmlWriter.WriteEndElement();
                            break;
                        case FormFieldType.Number:
                            xmlWriter.WriteStartElement("Field");
                            MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Guid", formFieldToSend.Guid.ToString());
                            MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Id", string.IsNullOrEmpty(formFieldToSend.ID) ? formFieldToSend.Label : formFieldToSend.ID);
                            MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "IsVisible", formFieldToSend.IsVisible ? "1" : "0");
                            if (!string.IsNullOrEmpty(formFieldToSend.Value))
                            {
                                string value = formFieldToSend.Value;
                                // Unlike the table path, commas are replaced for final
                                // Email-subtype numbers whatever the culture. For example, 2,75
                                // becomes 2.75.
                                if (isReadyToSend && formFieldToSend.SubTypeAsEnum == FormFieldSubType.TextboxSubType_Email)
                                {
                                    value = value.Replace(",", ".");
                                }
                                MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Value", value);
                            }
                            xmlWriter.WriteEndElement();
                            break;
                        case FormFieldType.TextBox:
                            xmlWriter.WriteStartElement("Field");
                            MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Guid", formFieldToSend.Guid.ToString());
                            MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Id", string.IsNullOrEmpty(formFieldToSend.ID) ? formFieldToSend.Label : formFieldToSend.ID);
                            MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "IsVisible", formFieldToSend.IsVisible ? "1" : "0");
                            // Text boxes write any non-empty Value, with no visibility check.
                            if (!string.IsNullOrEmpty(formFieldToSend.Value))
                            {
                                MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Value", formFieldToSend.Value);
                            }
                            xmlWriter.WriteEndElement();
                            break;
                        case FormFieldType.CreditCardDetails:
                            // Credit card details go only into web-service output; stored and sent
                            // forms skip the field.
                            if (!isWebService)
                            {
                                continue;
                            }

                            xmlWriter.WriteStartElement("Field");
                            MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Guid", formFieldToSend.Guid.ToString());
                            MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Id", string.IsNullOrEmpty(formFieldToSend.ID) ? formFieldToSend.Label : formFieldToSend.ID);
                            MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "IsVisible", formFieldToSend.IsVisible ? "1" : "0");

                            if (formFieldToSend.IsVisible)
                            {
                                StringBuilder value = new StringBuilder();

                                // The value is comma-separated: card number, month/year, CVV, and,
                                // for subtypes other than CreditCardSubType_CCV, also the holder
                                // ID number. For example, month 4 and year 27 appear as 4/27
                                // between the card number and the CVV.
                                if (formFieldToSend.SubTypeAsEnum == FormFieldSubType.CreditCardSubType_CCV)
                                {
                                    value.Append(formFieldToSend.CreditCardNumber + "," + formFieldToSend.SelectedMonth + "/" + formFieldToSend.SelectedYear + "," + formFieldToSend.CreditCardCVV);
                                }
                                else
                                {
                                    value.Append(formFieldToSend.CreditCardNumber + "," + formFieldToSend.SelectedMonth + "/" + formFieldToSend.SelectedYear + "," + formFieldToSend.CreditCardCVV + "," + formFieldToSend.CreditCardHolderIDNumber);
                                }

                                MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Value", value.ToString());
                            }

                            xmlWriter.WriteEndElement();
                            break;
                        // Remaining types write a non-empty Value when the field is visible or
                        // values are forced. Web-service mode alone does not force it here.
                        default:
                            xmlWriter.WriteStartElement("Field");
                            MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Guid", formFieldToSend.Guid.ToString());
                            MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Id", string.IsNullOrEmpty(formFieldToSend.ID) ? formFieldToSend.Label : formFieldToSend.ID);
                            MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "IsVisible", formFieldToSend.IsVisible ? "1" : "0");

                            if ((formFieldToSend.IsVisible || sendValueEvenIfItsInvisible) && !string.IsNullOrEmpty(formFieldToSend.Value))
                            {
                                MyUtils.XmlWriterWriteElementStringSafe(xmlWriter, "Value", formFieldToSend.Value);
                            }
                            xmlWriter.WriteEndElement();
                            break;
                    }
                }

                // Closes Fields and then Form, so the File tags appended below lie outside the
                // Form element.
                xmlWriter.WriteEndElement();
                xmlWriter.WriteEndElement();

                // File tags are appended as flat text after the Form element and numbered from 0.
                // Each file gets File{n}Guid, and images, signatures, files and videos also get
                // File{n}Name.
                if (files != null)
                {
                    int fileIndex = 0;
                    foreach (var file in files)
                    {
                        // PdfSignature files are skipped without using up an index, so the numbers
                        // stay contiguous. FillFromData stops reading at the first missing
                        // File{n}Guid.
                        if (file.Type != FileType.PdfSignature)
                        {
                            xmlFiles
                            .Append(string.Format("<File{0}Guid>", fileIndex))
                            .Append(file.Guid)
                            .Append(string.Format("</File{0}Guid>", fileIndex));

                            // File types not listed below get only a Guid tag. FillFromData then
                            // finds an empty name and skips the entry.
                            switch (file.Type)
                            {
                                case FileType.Image:
                                    // Images in table rows are named after their row, e.g.
                                    // fieldGuid_2.png for TableRowNum 2. FillFromData maps that 2
                                    // to dynamic-table row 3, past the template, or to
                                    // static-table row 2. Other images use the running file index
                                    // instead.
                                    if (file.TableRowNum != -1)
                                    {
                                        xmlFiles
                                            .Append(string.Format("<File{0}Name>", fileIndex))
                                            .Append(string.Format("{0}_{1}.png", file.FormFieldGuid, file.TableRowNum))
                                            .Append(string.Format("</File{0}Name>", fileIndex));
                                    }
                                    else
                                    {
                                        xmlFiles
                                            .Append(string.Format("<File{0}Name>", fileIndex))
                                            .Append(string.Format("{0}_{1}.png", file.FormFieldGuid, fileIndex))
                                            .Append(string.Format("</File{0}Name>", fileIndex));
                                    }
                                    break;
                                // Signature names carry no row number. If the field is not found
                                // at top level, FillFromData's number parse fails and it searches
                                // dynamic-table row 0 and no static row.
                                case FileType.Signature:
                                    xmlFiles
                                        .Append(string.Format("<File{0}Name>", fileIndex))
                                        .Append(string.Format("{0}_Signature.png", file.FormFieldGuid))
                                        .Append(string.Format("</File{0}Name>", fileIndex));
                                    break;
                                case FileType.File:
                                case FileType.Video:
                                    {
                                        // Files and videos keep their original name after the
                                        // field Guid and underscore.
                                        xmlFiles
                                            .Append(string.Format("<File{0}Name>", fileIndex))
                                            .Append(string.Format("{0}_{1}", file.FormFieldGuid, file.Name))
                                            .Append(string.Format("</File{0}Name>", fileIndex));
                                    }
                                    break;
                            }

                            fileIndex++;
                        }
                    }
                }
            }

            // The result is the serialized document followed directly by the File tags.
            return $"{xmlDocument}{xmlFiles}";
        }

        /// <summary>
        /// Validates fields in list order and stops at the first failure, returning that field and
        /// its message in errorData; errorData stays null when the result is true. The field whose
        /// Guid equals currFFTSGuid is skipped, and with no Guid every field is checked. Each check
        /// receives _task and the whole field list.
        /// </summary>
        public bool IsValidForm(out IsValidFormErrorData errorData, Guid? currFFTSGuid = null)
        {
            // Check if we have pending required fields
            errorData = null;
            foreach (FormFieldToSend formFieldToSend in FormFieldsToSend)
            {
                // Nullable Equals compares the Guid values, so only the matching field is skipped.
                if (!currFFTSGuid.HasValue || !currFFTSGuid.Equals(formFieldToSend.Guid))
                {
                    if (!formFieldToSend.IsValidFormField(out string errorMsg, _task, FormFieldsToSend))
                    {
                        errorData = new IsValidFormErrorData
                        {
                            FirstInvalidFormFieldToSend = formFieldToSend,
                            ErrorMsg = errorMsg
                        };
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Returns a new display list. Labels containing braces get their formula recomputed into
        /// ValueBehind, and fields with a VisibleExpression are inserted or removed according to
        /// it. The passed collection is copied, not changed. Index i is where the next shown field
        /// belongs, so order follows currFieldsToSend provided the display list was built in that
        /// order.
        /// </summary>
        public List<FormFieldToSend> RefreshFormFieldsToDisplay(ObservableCollection<FormFieldToSend> formFieldsToDisplay, List<FormFieldToSend> currFieldsToSend, List<FormFieldToSend> allFieldsToSend)
        {
            List<FormFieldToSend> newFieldsToSend = new List<FormFieldToSend>(formFieldsToDisplay);
            int i = 0;
            foreach (var item in currFieldsToSend)
            {
                // Only labels containing both braces are treated as formulas. The result goes to
                // ValueBehind, which BuildXML sends for labels and headers.
                if (item.Type == FormFieldType.Label && item.Label.Contains("{") && item.Label.Contains("}"))
                {
                    item.ValueBehind = item.CalcFormula(item.Label, allFieldsToSend, _task, _customerPoi);
                }

                if (!string.IsNullOrEmpty(item.VisibleExpression))
                {
                    // Example: with A, B and C in currFieldsToSend, A and C displayed, and B's
                    // expression now true, i is 1 when B is reached, so B is inserted between A
                    // and C.
                    if (item.CalcIsSatisfied(allFieldsToSend, _task, item.VisibleExpression))
                    {
                        if (!newFieldsToSend.Contains(item))
                        {
                            newFieldsToSend.Insert(i, item);
                        }
                        i++;
                    }
                    else if (newFieldsToSend.Contains(item))
                    {
                        newFieldsToSend.Remove(item);
                    }
                }
                else
                {
                    // Fields without an expression count as shown, so they advance the insert
                    // position even when absent from the display list.
                    i++;
                }
            }
            return newFieldsToSend;
        }

        /// <summary>
        /// Replaces the task that later BuildXML, validation, formula and FillFromData calls use.
        /// </summary>
        public void UpdateTask(Task task)
        {
            _task = task;
        }

        /// <summary>
        /// Restores field values, table rows and attached files from XML shaped like BuildXML's
        /// output, matching everything by Guid. It assumes FormFieldsToSend already holds the
        /// form's fields, with each dynamic table's template in TableRows[0]. Any exception, such
        /// as a malformed Guid or bad XML, is logged with the input and ends the restore, keeping
        /// whatever was already applied.
        /// </summary>
        public void FillFromData(string dataXML)
        {
            try
            {
                // The text taken from inside the Form tag is rewrapped to give XDocument.Parse a
                // single root. The File tags lie outside Form and are read separately below.
                string formXml = MyUtils.GetXMLTagValue(dataXML, "Form");
                formXml = "<Form>" + formXml + "</Form>"; // have this in order to be able to parse it
                XDocument mXmlDocument = XDocument.Parse(formXml);
                // PoiGuid is looked up in the whole input. When present, the customer point of
                // interest is replaced by the one the service returns for it.
                string customerPoiGuid = MyUtils.GetXMLTagValue(dataXML, "PoiGuid");
                if (!string.IsNullOrEmpty(customerPoiGuid))
                {
                    _customerPoi = _poisService.GetPoi(new Guid(customerPoiGuid));
                }

                {
                    // Descendants also returns Field elements nested inside table rows. Such an
                    // element changes a field only if a top-level field shares its Guid, and
                    // elements without a match are ignored.
                    foreach (XElement fieldNode in mXmlDocument.Descendants("Field").ToList())
                    {
                        string guid = fieldNode.Element("Guid")?.Value;
                        // new Guid throws on a malformed Guid string, which aborts the whole
                        // restore through the outer catch.
                        FormFieldToSend field = FormFieldsToSend.Find(formField => guid != null && formField.Guid.Equals(new Guid(guid)));
                        if (field != null)
                        {
                            string value = fieldNode.Element("Value")?.Value;
                            string valueBehind = fieldNode.Element("ValueBehind")?.Value;

                            MyUtils.FillFormFieldFromData(field, value, valueBehind, _filesService);
                        }
                    }
                }

                {
                    foreach (XElement tableNode in mXmlDocument.Descendants("TableField").ToList())
                    {
                        string tableGuid = tableNode.Element("Guid")?.Value;
                        FormFieldToSend field = FormFieldsToSend.Find(formField => tableGuid != null && formField.Guid.Equals(new Guid(tableGuid)));
                        if (field != null)
                        {
                            // Static tables are filled in place row by row. Dynamic tables get a
                            // fresh copy of their template row for each stored Row, appended after
                            // any rows TableRows already holds.
                            var isStaticTable = field.Type == FormFieldType.StaticTable;
                            var rowIndex = 0;
                            var staticTableRowIndex = 0;
                            foreach (XElement rowNode in tableNode.Descendants("Row").ToList())
                            {
                                bool isRowDirty = false;
                                // For dynamic tables staticTableRowIndex stays 0, so this is
                                // always the template row. For static tables it walks the existing
                                // rows in order, and more stored rows than TableRows makes the
                                // indexer throw.
                                List<FormFieldToSend> tableRow = field.TableRows[staticTableRowIndex];
                                List<FormFieldToSend> loadedTableRow;
                                if (isStaticTable)
                                {
                                    loadedTableRow = tableRow;
                                    try
                                    {
                                        // IsDirty reads as true for "true" or "1". A missing
                                        // element throws NullReferenceException, which is
                                        // swallowed, and the row stays not dirty.
                                        isRowDirty = rowNode.Element("IsDirty").Value.Equals("true") || rowNode.Element("IsDirty").Value.Equals("1");
                                    }
                                    catch (Exception) { }
                                }
                                else
                                {
                                    loadedTableRow = new List<FormFieldToSend>();
                                    foreach (FormFieldToSend formField in tableRow)
                                    {
                                        // Each copy is tied to the table Guid and to the running
                                        // rowIndex.
                                        loadedTableRow.Add(new FormFieldToSend(formField, tableGuid, rowIndex));
                                    }
                                }

                                // first of all, init the formFields
                                try
                                {
                                    // SelectedItem is cleared before each Init, and the row list
                                    // itself is passed as the sibling fields. An Init failure is
                                    // logged, and the row's values are still filled afterwards.
                                    foreach (FormFieldToSend formFieldToSend in loadedTableRow)
                                    {
                                        formFieldToSend.SelectedItem = null;
                                        formFieldToSend.Init(
                                            _navigation,
                                            _formsService,
                                            _employeesService,
                                            _tasksService,
                                            null,
                                            null,
                                            null,
                                            null,
                                            _formGuid,
                                            _task,
                                            _entryType,
                                            _customerPoi,
                                            null,
                                            null,
                                            null,
                                            loadedTableRow,
                                            false
                                            );
                                    }
                                }
                                catch (Exception e)
                                {
                                    EldaVio.Globals.Logger.GetLogger().Error(e, "In FillFromData");
                                }

                                // now update the formFields data
                                foreach (XElement fieldNode in rowNode.Descendants("Field").ToList())
                                {
                                    string guid = fieldNode.Element("Guid")?.Value;
                                    // Row fields are matched by Guid only within the loaded row.
                                    FormFieldToSend tableRowFormField = loadedTableRow.Find(formField => guid != null && formField.Guid.Equals(new Guid(guid)));
                                    if (tableRowFormField != null)
                                    {
                                        string value = fieldNode.Element("Value")?.Value;
                                        string valueBehind = fieldNode.Element("ValueBehind")?.Value;

                                        MyUtils.FillFormFieldFromData(tableRowFormField, value, valueBehind, _filesService);
                                    }
                                }

                                // For static tables, rowIndex counts dirty rows, and the filled
                                // flag is written back for the row just handled, at
                                // staticTableRowIndex - 1 after the increment. For dynamic tables
                                // every stored row counts.
                                if (isStaticTable)
                                {
                                    staticTableRowIndex++;
                                    if (isRowDirty)
                                    {
                                        rowIndex++;
                                    }
                                    field.StaticTableRowsFilled[staticTableRowIndex - 1] = isRowDirty;
                                }
                                else
                                {
                                    field.TableRows.Add(loadedTableRow);
                                    rowIndex++;
                                }
                            }
                            // Example: a static table with 5 rows, 2 of them dirty, gives 2 rows
                            // filled and 2/5. A dynamic table with 3 stored rows gives 3, with a
                            // total of 4 because the template is counted.
                            field.NumOfRowsString = string.Format("{0} {1}", rowIndex, Strings.RowsFilled);
                            field.NumOfStaticRowsFilledString = string.Format("{0}/{1} {2}", rowIndex, field.TableRows.Count, Strings.RowsFilled);
                        }
                    }
                }

                // Keeps the text from </Form> onward, so the File tag lookups cannot match
                // anything inside the form. If </Form> is missing, IndexOf returns -1, Substring
                // throws, and the outer catch logs it.
                dataXML = dataXML.Substring(dataXML.IndexOf("</Form>", StringComparison.Ordinal));

                {
                    int i = 0;
                    string fileGuid;
                    // File indices are read from 0 until the first File{n}Guid that is missing or
                    // empty. An entry without a name is skipped.
                    while (!string.IsNullOrEmpty(fileGuid = MyUtils.GetXMLTagValue(dataXML, string.Format("File{0}Guid", i))))
                    {
                        string fileName = MyUtils.GetXMLTagValue(dataXML, string.Format("File{0}Name", i));
                        if (!string.IsNullOrEmpty(fileName))
                        {
                            // Names start with the owning field's Guid followed by an underscore.
                            // A Guid in its standard string form has no underscore, so the first
                            // underscore ends it. Names without one are skipped.
                            var underscoreIndex = fileName.IndexOf("_", StringComparison.Ordinal);
                            if (underscoreIndex < 0)
                            {
                                i++;
                                continue;
                            }

                            var formFieldGuid = fileName.Substring(0, underscoreIndex);
                            var currFormField = FormFieldsToSend.Find(formField => formField.Guid.Equals(new Guid(formFieldGuid)));
                            // Fields inside tables are not in FormFieldsToSend, so the row number
                            // after the underscore locates them. Dynamic tables add 1 to skip the
                            // template; static tables use the number as is. A name with no
                            // parsable number gives 0, so dynamic-table row 0 and no static row
                            // are searched.
                            if (currFormField == null)
                            {
                                var indexStart = fileName.IndexOf("_", StringComparison.Ordinal) + 1;
                                var dotIndex = fileName.IndexOf(".", StringComparison.Ordinal);
                                // For example, with fieldGuid_2.png the text between the
                                // underscore and the dot is 2, so indexInTable is 3 and
                                // indexInStaticTable is 2.
                                var indexInTable = int.TryParse(fileName.Substring(fileName.IndexOf("_", StringComparison.Ordinal) + 1, dotIndex - indexStart), out int res) ? res + 1 : 0;
                                var indexInStaticTable = indexInTable - 1;
                                // Tables are searched in list order, and the callback returns true
                                // while nothing has been found. The first table with a matching
                                // field in that row supplies the field.
                                FormFieldsToSend.ForEachStoppable(formField =>
                                {
                                    switch (formField.Type)
                                    {
                                        case FormFieldType.Table:
                                            if (indexInTable < formField.TableRows.Count)
                                            {
                                                currFormField =
                                                    formField.TableRows[indexInTable].Find(
                                                        tableFormField =>
                                                            tableFormField.Guid.Equals(
                                                                new Guid(formFieldGuid)));
                                            }
                                            break;
                                        case FormFieldType.StaticTable:
                                            if (indexInStaticTable >= 0 && indexInStaticTable < formField.TableRows.Count)
                                            {
                                                currFormField =
                                                    formField.TableRows[indexInStaticTable].Find(
                                                        tableFormField =>
                                                            tableFormField.Guid.Equals(
                                                                new Guid(formFieldGuid)));
                                            }
                                            break;
                                    }
                                    return currFormField == null;
                                });
                            }

                            if (currFormField == null)
                            {
                                EldaVio.Globals.Logger.GetLogger().Error("FormToSend.FillFromData - not found a field with this guid {FormFieldGuid}", formFieldGuid);
                            }
                            else
                            {
                                // The file record is loaded without its content. Only signatures
                                // and reassigned files load their data below.
                                File currFile = _filesService.GetFileWithoutData(new Guid(fileGuid));
                                if (currFile != null)
                                {
                                    // The file is added to the field's Files list, which is
                                    // created on first use, before its type is handled.
                                    if (currFormField.Files == null)
                                    {
                                        currFormField.Files = new List<File>();
                                    }
                                    currFormField.Files.Add(currFile);
                                    switch (currFile.Type)
                                    {
                                        case FileType.Signature:
                                            _filesService.LoadFileData(ref currFile);
                                            if (currFile.Data != null)
                                            {
                                                // Signatures get a 150 by 150 thumbnail and their
                                                // text is cleared. If the data did not load, an
                                                // error is logged and nothing else changes.
                                                currFormField.SignatureThumbnail = MyUtils.ResizeBitmap(currFile.Data, 150, 150);
                                                currFormField.SignatureText = "";
                                            }
                                            else
                                            {
                                                EldaVio.Globals.Logger.GetLogger().Error("FormToSend.FillFromData - signature file guid={guid} not loaded", fileGuid);
                                            }
                                            break;
                                        case FileType.Image:
                                            // Images update the count text from the number of
                                            // files now attached; for example, a third image gives
                                            // 3 followed by PicturesTaken.
                                            currFormField.NumOfFilesString = string.Format("{0} {1}", currFormField.Files.Count, Strings.PicturesTaken);
                                            currFormField.IsShowBothCameraAndGalleryButtons = currFormField.GetIsShowBothCameraAndGalleryButtons();
                                            break;
                                        case FileType.File:
                                            // Selected files show their file name through
                                            // ValueBehind.
                                            currFormField.ValueBehind = currFile.Name;
                                            break;
                                    }

                                    // A file stored under a different field Guid than the field
                                    // found is moved to that field: its data is loaded, its
                                    // FormFieldGuid is reset and the record is updated.
                                    if (!currFile.FormFieldGuid.Equals(currFormField.Guid))
                                    {
                                        _filesService.LoadFileData(ref currFile);
                                        currFile.FormFieldGuid = currFormField.Guid;
                                        _filesService.Update(ref currFile);
                                    }
                                }
                                else
                                {
                                    EldaVio.Globals.Logger.GetLogger().Debug("FormToSend.FillFromData - file guid={guid} not found", fileGuid);
                                }

                            }
                        }

                        // The index advances for every entry, including ones whose field or file
                        // was not found.
                        i++;
                    }
                }
            }
            catch (Exception e)
            {
                // The whole input is logged along with the error.
                EldaVio.Globals.Logger.GetLogger().Error(e, "Error in FillFromData with dataXML {DataXml}", dataXML);
            }
        }

        /// <summary>
        /// Writes a Tasks element holding one Task element per task, each with type name and code,
        /// number and Guid. It is used only for web-service output when a task list is given. It
        /// writes through XmlWriter.WriteElementString directly rather than through the MyUtils
        /// helper used elsewhere.
        /// </summary>
        private void WriteTasksData(XmlWriter xmlWriter, List<Task> tasks)
        {
            xmlWriter.WriteStartElement("Tasks");
            foreach (Task task in tasks)
            {
                xmlWriter.WriteStartElement("Task");
                xmlWriter.WriteElementString("TaskType", task.TaskType?.Name);
                xmlWriter.WriteElementString("TaskTypeCode", task.TaskType?.Code);
                xmlWriter.WriteElementString("TaskNum", task.Number);
                xmlWriter.WriteElementString("TaskGuid", task.Guid.ToString());
                xmlWriter.WriteEndElement();
            }
            xmlWriter.WriteEndElement();
        }
    }
}
