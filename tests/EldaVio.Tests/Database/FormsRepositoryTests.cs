using System;
using System.Linq;
using EldaVio.Shared.DataModels.DatabaseTables.Forms;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Services.Database;
using EldaVio.Shared.Specifications;
using Xunit;

namespace EldaVio.Tests.Database
{
    public class FormsRepositoryTests
    {
        private readonly IFormsRepository _forms = DatabaseFixture.Resolve<IFormsRepository>();
        private readonly IFormLinksRepository _links = DatabaseFixture.Resolve<IFormLinksRepository>();
        private readonly IFormFieldsRepository _fields = DatabaseFixture.Resolve<IFormFieldsRepository>();
        private readonly Guid _taskType = Guid.NewGuid();

        public FormsRepositoryTests()
        {
            _forms.DeleteAll();
            _links.DeleteAll();
            _fields.DeleteAll();
        }

        private Form AddForm(string name, FormStatus status, FormLinkType linkType, EntryType? entryType = null,
            Guid typeRelatedFilterGuid = default, EntryType? savedEntryType = null)
        {
            var form = new Form(Guid.NewGuid(), name, name, "", (int)status, 0, Guid.Empty, "");
            _forms.InsertOrReplace(form);
            _links.InsertOrReplace(new FormLink(Guid.NewGuid(), form.Guid, (int)linkType, entryType, typeRelatedFilterGuid,
                Guid.Empty, (int)ObjectType.WholeCompany, savedEntryType, Guid.Empty));
            return form;
        }

        private string[] FormNames(System.Linq.Expressions.Expression<Func<FormLink, bool>> linkFilter)
        {
            var formGuids = _links.FindAll(linkFilter).Select(link => link.FormGuid).ToList();
            return _forms.FindAll(form => formGuids.Contains(form.Guid)).Select(form => form.Name).OrderBy(n => n).ToArray();
        }

        [Fact]
        public void LinksApplyToAnEntryTypeOrTaskTypeOnlyWhenNarrowedToIt()
        {
            AddForm("Any task", FormStatus.Published, FormLinkType.Task);
            AddForm("Close task", FormStatus.Published, FormLinkType.Task, EntryType.CloseTask);
            AddForm("Close installation", FormStatus.Published, FormLinkType.Task, EntryType.CloseTask, _taskType);
            AddForm("Installation", FormStatus.Published, FormLinkType.Task, typeRelatedFilterGuid: _taskType);
            AddForm("After close", FormStatus.Published, FormLinkType.Task, EntryType.TaskFormFill, savedEntryType: EntryType.CloseTask);
            AddForm("Bid", FormStatus.Published, FormLinkType.Bid);

            Assert.Equal(new[] { "Any task" }, FormNames(FormLinkSpecification.TypeIs(FormLinkType.Task)));
            Assert.Equal(new[] { "Close task" }, FormNames(FormLinkSpecification.TypeIsAndEntryTypeIs(FormLinkType.Task, EntryType.CloseTask)));
            Assert.Equal(new[] { "Installation" }, FormNames(FormLinkSpecification.TypeIsAndTypeRelatedFilterGuidIs(FormLinkType.Task, _taskType)));
            Assert.Equal(new[] { "Close installation" },
                FormNames(FormLinkSpecification.TypeIsAndEntryTypeIsAndTypeRelatedFilterGuidIs(FormLinkType.Task, EntryType.CloseTask, _taskType)));
            Assert.Equal(new[] { "After close" }, FormNames(FormLinkSpecification.IsTaskFormFillAndSavedEntryTypeIs(EntryType.CloseTask)));
            Assert.Empty(FormNames(FormLinkSpecification.IsTaskFormFillAndSavedEntryTypeIsAndTypeRelatedFilterGuidIs(EntryType.CloseTask, _taskType)));
        }

        [Fact]
        public void UnpublishedFormsAreShownOnlyOnRequestAndFormEntriesNeedAFormLink()
        {
            AddForm("Survey", FormStatus.Published, FormLinkType.Form);
            AddForm("Draft survey", FormStatus.CreateTest, FormLinkType.Form);
            AddForm("Checklist", FormStatus.Published, FormLinkType.Task);
            AddForm("Retired", FormStatus.Disabled, FormLinkType.Form);

            var published = _forms.FindAllWithoutChildren(FormSpecification.ShowUnPublished(false));
            var all = _forms.FindAllWithoutChildren(FormSpecification.ShowUnPublished(true));
            _forms.GetChild(all, nameof(Form.FormLinks));

            Assert.Equal(new[] { "Checklist", "Survey" }, published.Select(f => f.Name).OrderBy(n => n));
            Assert.Equal(new[] { "Draft survey", "Survey" },
                all.Where(FormSpecification.FormsForFormEntry().Compile()).Select(f => f.Name).OrderBy(n => n));
        }

        [Fact]
        public void FormIsReadWithItsFieldsAndATableWithItsColumns()
        {
            var form = AddForm("Inspection", FormStatus.Published, FormLinkType.Form);
            var table = new FormField { Guid = Guid.NewGuid(), FormGuid = form.Guid, Type = FormFieldType.Table, ID = "T" };
            _fields.InsertOrReplace(table);
            _fields.InsertOrReplace(new FormField { Guid = Guid.NewGuid(), FormGuid = form.Guid, ParentFieldGuid = table.Guid, ID = "C1" });

            var read = _forms.Find(FormSpecification.GuidIs(form.Guid));

            Assert.Equal(2, read.FormFields.Count);
            Assert.Single(read.FormLinks);
            Assert.Equal("C1", Assert.Single(_fields.FindAll(FormFieldSpecification.FormGuidIsAndParentFieldGuidIs(form.Guid, table.Guid))).ID);
            Assert.Equal("T", Assert.Single(_fields.FindAll(FormFieldSpecification.FormGuidIsAndParentFieldGuidIs(form.Guid, Guid.Empty))).ID);
        }
    }
}
