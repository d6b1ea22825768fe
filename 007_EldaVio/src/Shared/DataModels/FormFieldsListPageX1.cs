/*
 * Holds one page of form fields for a bound view and, on demand, recomputes which fields are
 * visible and what derived values, read-only and required states they carry.
 * EvaluateVisibilityAndCalcFormulaOnFormFields walks FormFields in order and evaluates each
 * field's expressions against the caller's full field list. It fills in label formulas, linked
 * selection box values, date and recognition formats and field expressions, then publishes the
 * visible subset through FormFieldsVisible. When asked, it also descends into table fields row by
 * row through the two table helpers, which evaluate each row against that row's fields plus the
 * table's related fields. The selected link selection box ID is kept in a field for the length of
 * a pass, so the link helper can limit itself to fields that mention it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using EldaVio.Expressions;
using EldaVio.Globals;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;

namespace EldaVio.Shared.DataModels
{
    public partial class FormFieldsListPageX1 : INotifyPropertyChanged
    {
        /// <summary>
        /// Fields of this page in display order, including page breaks, signatures and tables; the
        /// constructor starts it as an empty list.
        /// </summary>
        List<FormFieldToSend> _formFields;
        /// <summary>
        /// Subset of FormFields found visible by the last successful evaluation pass. It is null
        /// until the first pass completes, and each pass replaces it with a new list rather than
        /// editing it in place.
        /// </summary>
        List<FormFieldToSend> _formFieldsVisible;
        String _title;
        /// <summary>
        /// Set at the start of every evaluation pass and read by
        /// CalcAndSetLinkSelectionBoxExpressionOnFormFields, so it only reflects the most recent
        /// pass.
        /// </summary>
        String _selectedLinkSelectionBoxID;

        public event PropertyChangedEventHandler PropertyChanged;

        public List<FormFieldToSend> FormFields
        {
            get { return _formFields; }
            set
            {
                // Object.Equals on two lists compares references. Assigning the same list instance
                // again, even after its contents changed, raises no notification, while a
                // different list with equal contents does raise one.
                if (Equals(_formFields, value))
                    return;

                _formFields = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(FormFields)));
            }
        }

        public List<FormFieldToSend> FormFieldsVisible
        {
            get { return _formFieldsVisible; }
            set
            {
                if (Equals(_formFieldsVisible, value))
                    return;

                _formFieldsVisible = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(FormFieldsVisible)));
            }
        }

        /// <summary>
        /// Fixed at construction and never read inside this class.
        /// </summary>
        public bool IsPageRequiredValidation { get; }

        public String Title
        {
            get { return _title; }
            set
            {
                // Ordinal comparison, so a title that differs only in case still counts as a
                // change and notifies.
                if (String.Equals(_title, value, StringComparison.Ordinal))
                    return;

                _title = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Title)));
            }
        }

        /// <summary>
        /// Assigning through the properties raises PropertyChanged, but no handler can be attached
        /// yet. FormFieldsVisible is left null.
        /// </summary>
        public FormFieldsListPageX1(string title, bool isPageRequiredValidation)
        {
            FormFields = new List<FormFieldToSend>();
            Title = title;
            IsPageRequiredValidation = isPageRequiredValidation;
        }

        #region ------------ EvaluateVisibilityAndCalcFormulaOnFormFields ------------------
        /// <summary>
        /// Runs one evaluation pass over FormFields and returns the IDs (or Guid strings when ID is
        /// null) of label fields whose braced formula was recalculated. ids narrows which fields
        /// are re-evaluated; null means all of them. currentTableGuid names a table,
        /// currentRowPosition a row in it (-1 for all rows), and currentTableIsReferenced whether
        /// other tables and all rows of the named table are refreshed as well. Exceptions are
        /// logged and swallowed, leaving FormFieldsVisible at its previous value.
        /// </summary>
        public List<string> EvaluateVisibilityAndCalcFormulaOnFormFields(
            List<FormFieldToSend> allFormFields,
            Shared.DataModels.DatabaseTables.Task task,
            Poi _customerPoi,
            List<string> ids = null,
            bool needToEvaluateTable = false,
            String selectedLinkSelectionBoxID = null,
            int currentRowPosition = -1,
            string currentTableGuid = null,
            bool currentTableIsReferenced = true)
        {
            // Must be stored before the loop, because the link selection box helper reads this
            // field instead of taking it as an argument.
            _selectedLinkSelectionBoxID = selectedLinkSelectionBoxID;
            List<String> newIDs = new List<String>();

            try
            {
                // Collects the visible fields of this pass. It is only published after the whole
                // loop succeeds, so a failure mid-loop leaves the old visible list in place.
                List<FormFieldToSend> vffs = new List<FormFieldToSend>();
                FormFields.ForEach(ffts =>
                {
                    // Tables get the full field list as their related fields before any expression
                    // runs, because the table helpers combine each row with RelatedFormFields to
                    // resolve references.
                    if (ffts?.Type == FormFieldType.Table || ffts?.Type == FormFieldType.StaticTable)
                    {
                        ffts.RelatedFormFields = allFormFields;
                    }

                    // Hides inputs in review page
                    if (ffts.Type == FormFieldType.Signature && ffts.CheckFlags(FormFieldFlags.DisplayInFormReviewScreen))
                        return;

                    // Hides ReviewAndSignPDF in the selected form field page so that it is visible in the review page
                    if (ffts.Type == FormFieldType.ReviewAndSignPDF)
                        return;

                    // Each of these early returns skips everything below for that field, including
                    // the field expression and any table row evaluation, and keeps the field out
                    // of FormFieldsVisible.
                    if (ffts.Type == FormFieldType.PageBreak)
                        return;

                    // Only evaluates controller
                    if (ids == null || (ffts.ID != null && ids.Contains(ffts.ID)) || ids.Contains(ffts.Guid.ToString()))
                    {
                        // Visible when there is no visibility expression, when CalcIsSatisfied
                        // accepts it, or, only if that check fails, when the linked selection box
                        // check accepts it.
                        ffts.IsVisible = string.IsNullOrEmpty(ffts.VisibleExpression) || (string.IsNullOrEmpty(ffts.VisibleExpression) || ffts.CalcIsSatisfied(allFormFields, task, ffts.VisibleExpression)) || !string.IsNullOrEmpty(ffts.VisibleExpression) &&
                                         ffts.CalcLinkSelectionBoxExpressionIsSatisfied(allFormFields, ffts.VisibleExpression);

                        // A visible field flagged DisplayInFormReviewScreen matches neither
                        // branch: it gets no calculations and is not added to the visible list.
                        if (ffts.IsVisible && !ffts.CheckFlags(FormFieldFlags.DisplayInFormReviewScreen))
                        {
                            // Calculate Value
                            if (ffts.Type == FormFieldType.Label && ffts.Label.Contains("{") && ffts.Label.Contains("}"))
                            {
                                // A label formula is recognised only by containing both braces,
                                // and its ID goes into the returned list.
                                newIDs.Add(ffts.ID ?? ffts.Guid.ToString());
                                ffts.ValueBehind = ffts.CalcFormula(ffts.Label, allFormFields, task, _customerPoi);
                            }

                            // Calculate IsReadOnly
                            ffts.IsReadOnlyByExpression =
                                (ffts.CheckFlags(FormFieldFlags.ReadOnly) && string.IsNullOrEmpty(ffts.ReadOnlyExpression)) ||
                                (!string.IsNullOrEmpty(ffts.ReadOnlyExpression) &&
                                 ffts.CalcIsSatisfied(allFormFields, task, ffts.ReadOnlyExpression));

                            // Calculate IsRequired
                            ffts.IsRequiredByExpression =
                                (ffts.CheckFlags(FormFieldFlags.Required) && string.IsNullOrEmpty(ffts.RequiredExpression)) ||
                                (!string.IsNullOrEmpty(ffts.RequiredExpression) &&
                                 ffts.CalcIsSatisfied(allFormFields, task, ffts.RequiredExpression));

                            // When an expression is present it alone decides read-only and
                            // required; the ReadOnly and Required flags only count when the
                            // matching expression is empty. The format helper runs after the link
                            // helper, so where both write Value, the format result is the one
                            // kept.
                            CalcAndSetLinkSelectionBoxExpressionOnFormFields(ref ffts, allFormFields);
                            CalcAndSetTextBoxDateFormatExpressionOnFormFields(ref ffts, allFormFields);
                            vffs.Add(ffts);
                        }
                        else if (!ffts.IsVisible)
                        {
                            // Calculate Value
                            if (ffts.Type == FormFieldType.Label && ffts.Label.Contains("{") &&
                                ffts.Label.Contains("}"))
                            {
                                // Hidden labels still have their formula recalculated and
                                // reported, but they are left out of the visible list.
                                newIDs.Add(ffts.ID ?? ffts.Guid.ToString());
                                ffts.ValueBehind = ffts.CalcFormula(ffts.Label, allFormFields, task, _customerPoi);
                            }
                        }
                    }
                    else if (FormFieldsVisible.Exists(f => f.Guid.Equals(ffts.Guid)))
                    {
                        // Fields outside the ids filter are not re-evaluated. They stay visible
                        // only if the previous pass found them visible, matched by Guid.
                        vffs.Add(ffts);
                    }

                    // Expression on all fields to calc static label and another input fields
                    CalcAndSetFieldExpression(ref ffts, ref allFormFields);

                    // The field expression above runs for every field not skipped earlier,
                    // regardless of the ids filter or its visibility. Without needToEvaluateTable
                    // the pass ends here for this field, so table rows keep their previous state.
                    if (!needToEvaluateTable)
                    {
                        return;
                    }

                    
                    // Index of the first row to evaluate, or -1 for fields that are not tables.
                    // Table rows start at 1, so row 0 of a Table is never evaluated here;
                    // StaticTable rows start at 0.
                    var initRowRating = -1;
                    var rowPosition = currentRowPosition;
                    if (ffts?.Type == FormFieldType.Table)
                    {
                        initRowRating = 1;
                        ffts.RelatedFormFields = allFormFields;
                    }
                    if (ffts?.Type == FormFieldType.StaticTable)
                    {
                        initRowRating = 0;
                        ffts.RelatedFormFields = allFormFields;
                        // The caller's row position is shifted down by one for StaticTable only.
                        // Position 3 therefore means row index 3 in a Table and row index 2 in a
                        // StaticTable.
                        if (rowPosition != -1)
                        {
                            rowPosition = rowPosition - 1;
                        }
                    }

                    // Stops for non-table fields. When only the named table is wanted
                    // (currentTableIsReferenced false), it also stops for every other table.
                    if (initRowRating < 0 || (!currentTableIsReferenced && !string.IsNullOrEmpty(currentTableGuid) && !string.Equals(ffts.Guid.ToString(), currentTableGuid)))
                        return;
                    if (!string.IsNullOrEmpty(currentTableGuid))
                    {
                        if (string.Equals(ffts.Guid.ToString(), currentTableGuid))
                        {
                            // No row position was given, so all rows of the named table from the
                            // start index are refreshed.
                            if (rowPosition == -1)
                            {
                                while (initRowRating < ffts.TableRows.Count)
                                {
                                    CalcAndSetFieldExpressionOnTableFormFields(ffts.TableRows[initRowRating],
                                        ref ffts);
                                    EvaluateVisibilityAndCalcFormulaOnTableFormFields(
                                        ffts.TableRows[initRowRating], ffts, task);
                                    initRowRating++;
                                }
                            }
                            else
                            {
                                // All rows are refreshed, but the selected row first has its link
                                // selection box expressions recalculated. That step uses only the
                                // row's own fields as its lookup list and runs before the usual
                                // field expression and visibility steps.
                                if (currentTableIsReferenced)
                                {
                                    while (initRowRating < ffts.TableRows.Count)
                                    {
                                        if (rowPosition == initRowRating)
                                        {
                                            ffts.TableRows[initRowRating].ForEach(tblffts =>
                                            {
                                                CalcAndSetLinkSelectionBoxExpressionOnFormFields(
                                                    ref tblffts, ffts.TableRows[initRowRating]);
                                            });
                                        }

                                        CalcAndSetFieldExpressionOnTableFormFields(ffts.TableRows[initRowRating],
                                            ref ffts);
                                        EvaluateVisibilityAndCalcFormulaOnTableFormFields(
                                            ffts.TableRows[initRowRating], ffts, task);
                                        initRowRating++;
                                    }
                                }
                                else if (rowPosition < ffts.TableRows.Count)
                                {
                                    // Only the selected row is refreshed, and only if the position
                                    // lies inside the table; a position past the end leaves the
                                    // table untouched.
                                    ffts.TableRows[rowPosition].ForEach(tblffts =>
                                    {
                                        CalcAndSetLinkSelectionBoxExpressionOnFormFields(
                                            ref tblffts, ffts.TableRows[rowPosition]);
                                    });
                                    CalcAndSetFieldExpressionOnTableFormFields(ffts.TableRows[rowPosition],
                                        ref ffts);
                                    EvaluateVisibilityAndCalcFormulaOnTableFormFields(
                                        ffts.TableRows[rowPosition], ffts, task);
                                }
                            }
                        }
                        else if (currentTableIsReferenced)
                        {
                            // A table other than the named one is still refreshed in full when
                            // currentTableIsReferenced is true.
                            while (initRowRating < ffts.TableRows.Count)
                            {
                                CalcAndSetFieldExpressionOnTableFormFields(ffts.TableRows[initRowRating], ref ffts);
                                EvaluateVisibilityAndCalcFormulaOnTableFormFields(
                                    ffts.TableRows[initRowRating], ffts, task);
                                initRowRating++;
                            }
                        }
                    }
                    else
                    {
                        // With no named table, tables are refreshed only when
                        // currentTableIsReferenced is true.
                        if (!currentTableIsReferenced)
                            return;
                        while (initRowRating < ffts.TableRows.Count)
                        {
                            // In every branch, a row's field expressions are applied before its
                            // visibility, read-only and required states are evaluated.
                            CalcAndSetFieldExpressionOnTableFormFields(ffts.TableRows[initRowRating], ref ffts);
                            EvaluateVisibilityAndCalcFormulaOnTableFormFields(
                                ffts.TableRows[initRowRating], ffts, task);
                            initRowRating++;
                        }
                    }
                });
                // Always a new list instance, so PropertyChanged for FormFieldsVisible is raised
                // after every successful pass, even when the visible set is unchanged.
                FormFieldsVisible = vffs;
            }
            catch (Exception ex)
            {
                // The exception is logged with its message and stack trace and not rethrown.
                // Changes already made to individual fields before the failure remain.
                Logger.GetLogger().Error(ex, "FormFieldsListPageX1.EvaluateVisibilityAndCalcFormulaOnFormFields, error = {error}, stackTrace = {stackTrace}",
                    ex.Message, ex.StackTrace);
            }
            // On failure this still returns the IDs collected up to the point of the exception.
            return newIDs;
        }
        #endregion

        /// <summary>
        /// Replaces a Label, Header, Text or Number field's shown value with the result of its
        /// field-reference expression. The expression is the Label for Label and Header and the
        /// InitialValueString otherwise. It is only evaluated when its first referenced field is a
        /// combo box of an accepted subtype. Label and Header results go to ValueBehind and the
        /// others to Value; a null result becomes an empty string.
        /// </summary>
        private void CalcAndSetFieldExpression(ref FormFieldToSend ffts, ref List<FormFieldToSend> allFormFields)
        {
            if (ffts == null || !ValidFieldForExpression(ffts)) return;
            var content = ffts.Type == FormFieldType.Label || ffts.Type == FormFieldType.Header ? ffts.Label : ffts.InitialValueString;
            if (!ExpressionFieldIdIsValid(content, ref allFormFields)) return;
            string calcContent = StringTokenContainer.Instance.CalcFormFieldExpression(content, ref allFormFields);
            // values are stored in ValueBehind field but be displayed as Value
            if (ffts.Type == FormFieldType.Label || ffts.Type == FormFieldType.Header)
            {
                ffts.ValueBehind = calcContent ?? String.Empty;
            }
            else if(ffts.Type == FormFieldType.Number)
            {
                // A Number field whose calculated content fails IsValidNumberContent is cleared
                // instead of keeping that content.
                if (ffts.IsValidNumberContent(calcContent, ffts))
                {
                    ffts.Value = calcContent ?? String.Empty;
                }
                else
                {
                    ffts.Value = String.Empty;
                }
            }
            else
            {
                ffts.Value = calcContent ?? String.Empty;
            }
        }
        
        private bool ValidFieldForExpression(FormFieldToSend ffts)
        {
            return ffts.Type == FormFieldType.Label || ffts.Type == FormFieldType.Header || ffts.Type == FormFieldType.Text || ffts.Type == FormFieldType.Number;
        }
        
        /// <summary>
        /// Reads the field ID between the first character and the first dot. For an expression such
        /// as "[C1.Price]" the dot is at index 3, and Substring(1, 2) gives "C1". Only that first
        /// reference is checked. A null expression, no dot or a dot at index 0 gives false, as does
        /// an ID with no matching field.
        /// </summary>
        private bool ExpressionFieldIdIsValid(string expression, ref List<FormFieldToSend> allFormFields)
        {
            var retorno = false;
            var fieldIdEndPosition = expression?.IndexOf('.') ?? -1;
            if (fieldIdEndPosition > 0)
            {
                string fieldId = expression?.Substring(1, fieldIdEndPosition - 1);
                var field = allFormFields.Find(f => string.Equals(f.ID, fieldId));
                retorno = field != null && ExpressionOnValidFieldType(field);
            }

            return retorno;
        }

        /// <summary>
        /// Accepts only ComboBox fields whose subtype is CatalogItem, TaskItem or
        /// TextboxSubType_Email. Any other field type or subtype blocks the expression.
        /// </summary>
        private bool ExpressionOnValidFieldType(FormFieldToSend field)
        {
            return field.Type == FormFieldType.ComboBox &&
                   (field.SubTypeAsEnum == FormFieldSubType.ComboboxSubType_CatalogItem ||
                    field.SubTypeAsEnum == FormFieldSubType.ComboboxSubType_TaskItem ||
                    field.SubTypeAsEnum == FormFieldSubType.TextboxSubType_Email);
        }

        /// <summary>
        /// Fills values that depend on linked selection boxes. A field qualifies when its
        /// expression text contains '[', ']' and '.'; that text is the Label for Label and Header
        /// and the InitialValueString for Text and Number. When a selected link selection box ID is
        /// set, only fields whose expression text contains that ID are recalculated.
        /// </summary>
        private void CalcAndSetLinkSelectionBoxExpressionOnFormFields(ref FormFieldToSend ffts, List<FormFieldToSend> allFormFields)
        {
            if ((ffts.Type == FormFieldType.Label && ffts.Label?.Contains('[') == true && ffts.Label?.Contains(']') == true && ffts.Label?.Contains('.') == true) ||
                (ffts.Type == FormFieldType.Header && ffts.Label?.Contains('[') == true && ffts.Label.Contains(']') == true && ffts.Label?.Contains('.') == true) ||
                (ffts.Type == FormFieldType.Text && ffts.InitialValueString?.Contains('[') == true && ffts.InitialValueString?.Contains(']') == true && ffts.InitialValueString?.Contains('.') == true) ||
                (ffts.Type == FormFieldType.Number && ffts.InitialValueString?.Contains('[') == true && ffts.InitialValueString?.Contains(']') == true && ffts.InitialValueString?.Contains('.') == true))
            {
                if (ffts.Type == FormFieldType.Text || ffts.Type == FormFieldType.Number)
                {
                    // Recalculates when no box is selected or when the expression mentions the
                    // selected one. A non-null result becomes the Value, with the decimal
                    // separator fixed for Number fields. A null result clears the Value only if
                    // the current Value is itself a linked selection box expression.
                    if (string.IsNullOrEmpty(_selectedLinkSelectionBoxID) || ffts.InitialValueString.Contains(_selectedLinkSelectionBoxID))
                    {
                        var existingFfontent = ffts.InitialValueString;
                        string result = ffts.CalcLinkSelectionBoxExpression(allFormFields, existingFfontent);
                        if (result != null)
                        {
                            if (ffts.Type == FormFieldType.Number)
                            {
                                result = MyUtils.FixDecimalSeparator(result);
                            }
                            ffts.Value = result;
                        }
                        else if (ffts.CheckIsLinkedSelectionBoxesExpression(allFormFields, ffts.Value))
                        {
                            ffts.Value = String.Empty;
                        }
                    }
                    // Runs after the recalculation above. A field referring to the selected box is
                    // therefore cleared whenever its linked boxes are reported empty, even if a
                    // value was just written.
                    if (_selectedLinkSelectionBoxID != null)
                    {
                        if (ffts.InitialValueString.Contains(_selectedLinkSelectionBoxID))
                        {
                            if (ffts.CheckIsLinkedSelectionBoxesIsEmpty(allFormFields, ffts.InitialValueString))
                            {
                                ffts.Value = String.Empty;
                            }
                        }
                    }

                }
                else
                {
                    // Labels and Headers only receive a result in ValueBehind. A null result keeps
                    // the previous value, and nothing is cleared here.
                    if (string.IsNullOrEmpty(_selectedLinkSelectionBoxID) ||
                        ffts.Label.Contains(_selectedLinkSelectionBoxID))
                    {
                        var existingLabel = ffts.Label;
                        string resultLabel = ffts.CalcLinkSelectionBoxExpression(allFormFields, existingLabel);
                        if (resultLabel != null)
                        {
                            ffts.ValueBehind = resultLabel;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Handles Text and Number fields whose InitialValueString holds a bracketed reference with
        /// a case-sensitive .Format or a case-insensitive .Recognition_ part. The text between the
        /// first '[' and the first ']' is split on dots into the referenced field ID and the format
        /// name; for "[D1.FormatDDMMYYYY]" these are "D1" and "FormatDDMMYYYY". Any exception
        /// during parsing or lookup is logged, and the field keeps its Value.
        /// </summary>
        private void CalcAndSetTextBoxDateFormatExpressionOnFormFields(ref FormFieldToSend ffts, List<FormFieldToSend> allFormFields)
        {
            try
            {
                if (ffts.Type == FormFieldType.Text || ffts.Type == FormFieldType.Number)
                {
                    if (ffts.InitialValueString?.Contains('[') == true)
                    {
                        if (ffts.InitialValueString?.Contains(']') == true)
                        {
                            if (ffts.InitialValueString?.Contains(".Format") == true ||
                                ffts.InitialValueString.IndexOf(".Recognition_", StringComparison.OrdinalIgnoreCase) >= 0)
                            {
                                // Retrieve field ID 
                                var value = ffts.InitialValueString;
                                var startIndex = value.IndexOf("[");
                                var endIndex = value.IndexOf("]");
                                var subString = value.Substring(startIndex + 1, endIndex - startIndex - 1);
                                var parts = subString.Split('.');
                                string fieldId = parts[0];
                                string format = parts[1];
                                // Search field
                                var field = allFormFields.Find(fid => string.Equals(fid.ID, fieldId));
                                // A recognition picture field with this subtype hands the whole
                                // expression text and the field to MyUtils.GetRecognitionString.
                                if (field.Type == FormFieldType.PictureWithAutomaticRecognition &&
                                    field.SubTypeAsEnum == FormFieldSubType.TextboxSubType_Email &&
                                    value.IndexOf(".Recognition_", StringComparison.OrdinalIgnoreCase) >= 0)
                                {
                                    ffts.Value = MyUtils.GetRecognitionString(value, field);
                                }
                                else if (field.Type == FormFieldType.DateTime)
                                {
                                    DateTime dateValue = field.Date;
                                    // Year 1 is the year of DateTime's default value and is
                                    // treated as no date set, so the Value is left unchanged.
                                    if(dateValue.Year != 1)
                                    {
                                        // FormatDDMMYYYY is the only format name acted on; any
                                        // other name leaves the Value as it was. The invariant
                                        // culture gives a two-digit day, two-digit month and
                                        // four-digit year with no separators.
                                        switch (format)
                                        {
                                            case "FormatDDMMYYYY":
                                                ffts.Value = dateValue.ToString("ddMMyyyy", System.Globalization.CultureInfo.InvariantCulture);
                                                break;
                                        }
                                    }
                                }
      
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Logger.GetLogger().Error(ex, 
                    "CalcAndSetTextBoxDateFormatExpressionOnFormFields, error = " + ex.Message + ", stackTrace = " + ex.StackTrace);
            }
        }

        #region ----------- EvaluateVisibilityAndCalcFormulaOnTableFormFields ------------------
        /// <summary>
        /// Refreshes one table row against a lookup list made of the row's own fields followed by
        /// the table's related fields. It works in three passes. First, every braced label formula
        /// in the row is calculated, with no customer POI. Second, each field's visibility is set,
        /// and visible fields get read-only and required states. Third, visible fields not yet
        /// required have required recalculated once all visibility in the row is settled. Hidden
        /// fields keep the read-only and required states from earlier evaluations.
        /// </summary>
        void EvaluateVisibilityAndCalcFormulaOnTableFormFields(
            IReadOnlyCollection<FormFieldToSend> rowFormFields, FormFieldToSend tableFormField,
            Shared.DataModels.DatabaseTables.Task task)
        {
            List<FormFieldToSend> vffs = new List<FormFieldToSend>();
            var relatedFields = rowFormFields.Concat(tableFormField.RelatedFormFields).ToList();

            foreach (var ffts in rowFormFields)
            {
                // Calculate Value
                if (ffts.Type == FormFieldType.Label && ffts.Label.Contains("{") &&
                    ffts.Label.Contains("}"))
                    ffts.ValueBehind = ffts.CalcFormula(ffts.Label, relatedFields,
                        task, null);
            }
            
            foreach (var ffts in rowFormFields)
            {
                // Unlike the page-level pass, there is no linked selection box fallback: only an
                // empty expression or CalcIsSatisfied makes a row field visible.
                ffts.IsVisible = string.IsNullOrEmpty(ffts.VisibleExpression) ||
                                 (!string.IsNullOrEmpty(ffts.VisibleExpression) &&
                                  ffts.CalcIsSatisfied(relatedFields, task,
                                      ffts.VisibleExpression));
                
                // Is visible
                if (ffts.IsVisible)
                {
                    // Calculate IsReadOnly
                    ffts.IsReadOnlyByExpression =
                        (ffts.CheckFlags(FormFieldFlags.ReadOnly) && string.IsNullOrEmpty(ffts.ReadOnlyExpression)) ||
                        (!string.IsNullOrEmpty(ffts.ReadOnlyExpression) &&
                         ffts.CalcIsSatisfied(relatedFields, task,
                             ffts.ReadOnlyExpression));

                    // Calculate IsRequired
                    ffts.IsRequiredByExpression = 
                        (ffts.CheckFlags(FormFieldFlags.Required) && string.IsNullOrEmpty(ffts.RequiredExpression)) ||
                        (!string.IsNullOrEmpty(ffts.RequiredExpression) &&
                         ffts.CalcIsSatisfied(relatedFields, task,
                             ffts.RequiredExpression));

                    vffs.Add(ffts);
                }
            }

            // A field already required is not recomputed, so this pass can only turn required on,
            // never off.
            foreach (var item in vffs)
            {
                if (!item.IsRequiredByExpression)
                {
                    // Calculate IsRequired
                    item.IsRequiredByExpression = 
                        (item.CheckFlags(FormFieldFlags.Required) && string.IsNullOrEmpty(item.RequiredExpression)) ||
                        (!string.IsNullOrEmpty(item.RequiredExpression) &&
                         item.CalcIsSatisfied(relatedFields, task,
                             item.RequiredExpression));
                }
            }
        }

        /// <summary>
        /// Applies CalcAndSetFieldExpression to every field in one row. The lookup list is the
        /// row's fields followed by the table's related fields, so the first-reference check can
        /// find combo boxes both inside the row and elsewhere in the full field list.
        /// </summary>
        void CalcAndSetFieldExpressionOnTableFormFields(List<FormFieldToSend> rowFormFields, ref FormFieldToSend tableFormField)
        {
            var relatedFields = rowFormFields.Concat(tableFormField.RelatedFormFields).ToList();
            rowFormFields.ForEach(field =>
            {
                CalcAndSetFieldExpression(ref field, ref relatedFields);
            });
        }

        /// <summary>
        /// Copies the handler to a local before the null check, so an unsubscription between the
        /// check and the call cannot leave a null delegate to invoke.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler propertyChangedEventHandler = this.PropertyChanged;
            if (propertyChangedEventHandler == null)
                return;
            propertyChangedEventHandler((object)this, eventArgs);
        }
        #endregion
    }

    /// <summary>
    /// Carries only an ID, set through the constructor and settable afterwards.
    /// </summary>
    public class WebServiceCallBaseFieldResponse
    {
        public string ID { get; set; }

        public WebServiceCallBaseFieldResponse(string id)
        {
            ID = id;
        }
    }
}
