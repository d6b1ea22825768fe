using EldaVio.Shared.DataModels.DatabaseTables.Forms;
using System;
using System.Linq.Expressions;

namespace EldaVio.Shared.Specifications
{
    /// <summary>
    /// Filter FormFields.
    /// </summary>
    public class FormFieldSpecification
    {
        /// <summary>
        /// The fields of a form under one parent: Guid.Empty gives the form's own fields, a table
        /// field's Guid gives its columns.
        /// </summary>
        public static Expression<Func<FormField, bool>> FormGuidIsAndParentFieldGuidIs(Guid formGuid, Guid parentFieldGuid)
        {
            return formField => formField.FormGuid.Equals(formGuid) && formField.ParentFieldGuid.Equals(parentFieldGuid);
        }
    }
}
