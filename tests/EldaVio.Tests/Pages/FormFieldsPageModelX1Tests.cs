using System;
using System.Collections.Generic;
using System.Linq;
using EldaVio.Globals;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.DataModels.DatabaseTables.Forms;
using EldaVio.Shared.Enums;
using EldaVio.Shared.PageModels;
using EldaVio.Shared.Services.Database;
using EldaVio.Tests.Database;
using Xunit;

namespace EldaVio.Tests.Pages
{
    /// <summary>
    /// A form is filled and sent through its page model: an entry goes out only when every field
    /// passes its checks, and the first failing field is named in a message from Strings.
    /// </summary>
    public class FormFieldsPageModelX1Tests
    {
        private readonly IFormsRepository _forms = DatabaseFixture.Resolve<IFormsRepository>();
        private readonly IFormFieldsRepository _fields = DatabaseFixture.Resolve<IFormFieldsRepository>();
        private readonly IOutboxRepository _outbox = DatabaseFixture.Resolve<IOutboxRepository>();

        private FormFieldsPageModelX1 OpenForm(FormField field)
        {
            var navigation = PageModelFixture.Start();
            _outbox.DeleteAll();
            var form = new Form { Guid = Guid.NewGuid(), Code = "Visit", Name = "Visit", Status = FormStatus.Published };
            _forms.InsertOrReplace(form);
            field.Guid = Guid.NewGuid();
            field.FormGuid = form.Guid;
            field.ID = "F1";
            field.Label = "Reading";
            _fields.InsertOrReplace(field);

            var pageModel = new FormFieldsPageModelX1(_ => System.Threading.Tasks.Task.CompletedTask, (f, position, animate) => { }, navigation, EntryType.FormFilled, form);
            var preload = pageModel.PreLoad();
            PageModelFixture.RunUntil(() => preload.IsCompleted);
            return pageModel;
        }

        private static string SendWithValue(FormFieldsPageModelX1 pageModel, string value)
        {
            pageModel.ViewedFormFieldsListPageX1.FormFields.Single().Value = value;
            pageModel.SendCommand.Execute(null);
            return PageModelFixture.AnswerAlert();
        }

        [Fact]
        public void AFilledFormIsSentAndAnEmptyRequiredFieldStopsIt()
        {
            var pageModel = OpenForm(new FormField { Type = FormFieldType.TextBox, Flags = FormFieldFlags.Required });

            Assert.Equal(string.Format(Strings.FieldIsRequired, "Reading"), SendWithValue(pageModel, ""));
            Assert.Equal(OutboxItemStatus.InProgress, _outbox.FindAll(o => true).Single().Status);

            pageModel.ViewedFormFieldsListPageX1.FormFields.Single().Value = "42";
            pageModel.SendCommand.Execute(null);
            PageModelFixture.RunUntil(() => _outbox.FindAll(o => true).Single().Status == OutboxItemStatus.ReadyToSend);
            Assert.Contains("<Value>42</Value>", _outbox.FindAll(o => true).Single().Data);
        }

        [Fact]
        public void TextOutsideItsLengthsIsRefused()
        {
            var pageModel = OpenForm(new FormField { Type = FormFieldType.TextBox, MinLength = 3, MaxLength = 5 });

            Assert.Equal(string.Format(Strings.FieldLengthBetween, "Reading", 3, 5), SendWithValue(pageModel, "ab"));
        }

        [Fact]
        public void ANumberAboveItsMaximumIsRefused()
        {
            var pageModel = OpenForm(new FormField { Type = FormFieldType.Number, MinValueNumber = 1, MaxValueNumber = 10 });

            Assert.Equal(string.Format(Strings.FieldValueLowerThan, "Reading", 10), SendWithValue(pageModel, "11"));
        }

        [Fact]
        public void ADateBeforeItsFirstDayIsRefused()
        {
            var first = new DateTime(2024, 1, 10);
            var pageModel = OpenForm(new FormField { Type = FormFieldType.DateTime, SubType = (int)FormFieldSubType.DateTimeSubType_Date, MinValueDate = first, MaxValueDate = first.AddDays(10) });

            Assert.Equal(string.Format(Strings.DateGreaterThan, "Reading", first.Date), SendWithValue(pageModel, "05012024"));
        }

        [Fact]
        public void APictureFieldWithAMinimumNeedsThatManyPictures()
        {
            var pageModel = OpenForm(new FormField { Type = FormFieldType.Pictures, MinLength = 2 });
            var pictures = pageModel.ViewedFormFieldsListPageX1.FormFields.Single();

            pageModel.SendCommand.Execute(null);
            Assert.Equal(string.Format(Strings.FieldIsRequired, "Reading"), PageModelFixture.AnswerAlert());

            pictures.Files = new List<File> { new File() };
            pageModel.SendCommand.Execute(null);
            Assert.Equal(string.Format(Strings.PicturesNumMoreThan, "Reading", 2), PageModelFixture.AnswerAlert());
        }
    }
}
