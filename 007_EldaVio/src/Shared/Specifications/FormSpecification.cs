using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.DataModels.DatabaseTables.Forms;
using EldaVio.Shared.Enums;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace EldaVio.Shared.Specifications
{
    /// <summary>
    /// Filter Forms.
    /// </summary>
    public class FormSpecification
    {
        /// <summary>
        /// Filters Forms by guid.
        /// </summary>
        /// <param name="guid">The guid.</param>
        public static Expression<Func<Form, bool>> GuidIs(Guid guid)
        {
            // The captured guid is the receiver, so a null Guid on the form side cannot throw
            // here.
            return form => guid.Equals(form.Guid);
        }

        /// <summary>
        /// Filters Forms by guid and showUnPublished boolean.
        /// </summary>
        /// <param name="guid">The guid.</param>
        /// <param name="showUnPublished">if set to <c>true</c> [show un published].</param>
        public static Expression<Func<Form, bool>> GuidIsAndShowUnPublished(Guid guid, bool showUnPublished)
        {
            // Showing unpublished admits every status except PreDeleted; otherwise only Published
            // forms match.
            if (showUnPublished)
                return form => guid.Equals(form.Guid) && form.Status != FormStatus.PreDeleted;
            return form => guid.Equals(form.Guid) && form.Status == FormStatus.Published;
        }

        /// <summary>
        /// Filters Forms by Code and showUnPublished boolean.
        /// </summary>
        /// <param name="code">The code.</param>
        /// <param name="showUnPublished">if set to <c>true</c> [show un published].</param>
        public static Expression<Func<Form, bool>> CodeIsAndShowUnPublished(string code, bool showUnPublished)
        {
            // The code is the receiver, so a null code throws when the expression runs; the status
            // rules match GuidIsAndShowUnPublished.
            if (showUnPublished)
                return form => code.Equals(form.Code) && form.Status != FormStatus.PreDeleted;
            return form => code.Equals(form.Code) && form.Status == FormStatus.Published;
        }

        /// <summary>
        /// Filters Forms by Guid list and showUnPublished is true.
        /// </summary>
        public static Expression<Func<Form, bool>> GuidExistsInAndShowUnPublished(List<FormLink> formLinks, bool showUnPublished)
        {
            // Copies the link guids into a plain list so the expression captures only guids rather
            // than FormLink objects. An empty list matches no forms, and duplicate links are
            // harmless.
            var formGuids = new List<Guid>();
            foreach (var formLink in formLinks)
            {
                formGuids.Add(formLink.FormGuid);
            }

            if (showUnPublished)
                return form => formGuids.Contains(form.Guid) && form.Status != FormStatus.PreDeleted;

            return form => formGuids.Contains(form.Guid) && form.Status == FormStatus.Published;
        }

        /// <summary>
        /// Filters Forms and shows unpublished or not.
        /// </summary>
        /// <param name="showUnPublished">if set to <c>true</c> [show unpublished].</param>
        public static Expression<Func<Form, bool>> ShowUnPublished(bool showUnPublished)
        {
            // FormStatus is used as bit flags: a form passes when all its set bits lie in the
            // mask. For example, with showUnPublished true, a CreateTest form passes, and a
            // Published form passes in both cases.
            var statusMask = showUnPublished ? FormStatus.CreateTest | FormStatus.Published : FormStatus.Published;
            return form => (form.Status & statusMask) == form.Status;
        }

        /// <summary>
        /// Filters Forms by code.
        /// </summary>
        /// <param name="code">The code.</param>
        public static Expression<Func<Form, bool>> CodeIs(string code)
        {
            // Has no status condition, so deleted and unpublished forms match too.
            return form => code.Equals(form.Code);
        }

        /// <summary>
        /// Forms offered for a plain form entry: those with a link of type Form. FormLinks must be
        /// loaded, so this runs in memory.
        /// </summary>
        public static Expression<Func<Form, bool>> FormsForFormEntry()
        {
            return form => form.FormLinks != null && form.FormLinks.Any(formLink => formLink.Type == FormLinkType.Form);
        }
    }
}
