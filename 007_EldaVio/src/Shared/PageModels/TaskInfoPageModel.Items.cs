using System;
using System.Collections.Generic;
using System.Linq;
using EldaVio.Globals;
using EldaVio.Pages;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using Plugin.Messaging;
using Xamarin.Forms;

namespace EldaVio.Shared.PageModels
{
    public partial class TaskInfoPageModel
    {
        /// <summary>
        /// The label of each task token shown in the info list.
        /// </summary>
        private static readonly Dictionary<string, Func<string>> TaskInfoLabels = new Dictionary<string, Func<string>>
        {
            { "[TaskNum]", () => Strings.TaskNumber },
            { "[Description]", () => Strings.Description },
            { "[Category]", () => Strings.TaskType },
            { "[CustomerName]", () => Strings.CustomerName },
            { "[Email]", () => Strings.Email },
            { "[EmployeeName]", () => Strings.EmployeeName },
            { "[ContractorName]", () => Strings.ContractorName },
            { "[TimeWindows]", () => Strings.TimeWindows },
            { "[StartDate]", () => Strings.StartDate },
            { "[DueDate]", () => Strings.DueDate },
            { "[ContactName]", () => Strings.ContactName },
            { "[Notes]", () => Strings.Notes },
            { "[Status]", () => Strings.Status },
            { "[Priority]", () => Strings.Priority },
            { "[X]", () => "X" },
            { "[Y]", () => "Y" },
        };

        /// <summary>
        /// Adds the row of one token of the task info list: phones can be called or texted, the
        /// address navigated to, tickets opened; a user data token takes its configured label.
        /// Tokens without a value add no row.
        /// </summary>
        private void AddTaskInfoItemAccordingToToken(string token, Shared.DataModels.DatabaseTables.Task task)
        {
            switch (token)
            {
                case "[CoordinationPhone]":
                    AddPhoneItem(Strings.Phone1, task.Phone1);
                    return;
                case "[CoordinationPhone2]":
                    AddPhoneItem(Strings.Phone2, task.Phone2);
                    return;
                case "[Address]":
                    if (!string.IsNullOrEmpty(task.Address))
                    {
                        TaskInfoItems.Add(new InfoItem(InfoItemType.Address, Strings.Address, task.Address, () => MyUtils.OnNavigationClick(task)));
                    }
                    return;
                case "[Tickets]":
                    var tickets = _ticketsService.GetTaskTickets(task.Guid);
                    if (tickets == null || !tickets.Any())
                    {
                        return;
                    }
                    TaskInfoItems.Add(new InfoItem(InfoItemType.Label, Strings.Tickets));
                    foreach (var ticket in tickets)
                    {
                        TaskInfoItems.Add(new InfoItem(InfoItemType.MoreInfo, ticket.TicketNumber.ToString(), ticket.Title,
                            async () => await _navigation.PushModalAsyncSingle(new TicketInfoPage(ticket, _navigation))));
                    }
                    return;
            }

            // [TaskUserDataNLabel] shows the task's DataN under the label configured for it.
            if (token.StartsWith("[TaskUserData") && token.EndsWith("Label]") &&
                int.TryParse(token.Substring("[TaskUserData".Length, token.Length - "[TaskUserData".Length - "Label]".Length), out var dataIndex))
            {
                var label = Config.TaskUserDataLabels != null && dataIndex > 0 && dataIndex <= Config.TaskUserDataLabels.Count
                    ? Config.TaskUserDataLabels[dataIndex - 1]
                    : null;
                var data = task.GetStringByToken($"[Data{dataIndex}]");
                if (!string.IsNullOrEmpty(label) && !string.IsNullOrEmpty(data))
                {
                    MyUtils.AddUserDataLabelsToInfoItemsList(TaskInfoItems, data, label, _navigation);
                }
                return;
            }

            if (!TaskInfoLabels.TryGetValue(token, out var getLabel))
            {
                return;
            }
            var value = task.GetStringByToken(token);
            if (!string.IsNullOrWhiteSpace(value))
            {
                MyUtils.AddUserDataLabelsToInfoItemsList(TaskInfoItems, value, getLabel(), _navigation);
            }
        }

        /// <summary>
        /// A phone row calls the number, or texts it by SMS or WhatsApp with one of the SMS templates.
        /// </summary>
        private void AddPhoneItem(string label, string phone)
        {
            if (string.IsNullOrEmpty(phone))
            {
                return;
            }

            TaskInfoItems.Add(new InfoItem(InfoItemType.PhoneNumber, label, phone, () =>
            {
                var phoneDialer = CrossMessaging.Current.PhoneDialer;
                if (phoneDialer.CanMakePhoneCall)
                {
                    MyUtils.MakeAPhoneCall(phone, phoneDialer);
                }
                else
                {
                    MyUtils.Toast(Strings.ErrorOccurred);
                }
            }, () =>
            {
                SmsTemplates = _smsTemplatesService.GetTemplates()?.Select(template => MyUtils.ReplaceSmsTokens(template.Message, _task, _task.Poi)).ToList() ?? new List<string>();
                PhoneToSms = phone;
                MessageType = EldaVio.Enums.MessageType.Sms;
                if (SmsTemplates.Any())
                {
                    IsShowingSmsTemplates = true;
                }
                else
                {
                    var smsMessenger = CrossMessaging.Current.SmsMessenger;
                    if (smsMessenger.CanSendSms)
                    {
                        smsMessenger.SendSms(phone);
                    }
                    else
                    {
                        MyUtils.Toast(Strings.ErrorOccurred);
                    }
                }
            }, async () =>
            {
                SmsTemplates = _smsTemplatesService.GetTemplates()?.Select(template => MyUtils.ReplaceSmsTokens(template.Message, _task, _task.Poi)).ToList() ?? new List<string>();
                PhoneToSms = phone;
                MessageType = EldaVio.Enums.MessageType.Whatsapp;
                if (SmsTemplates.Any())
                {
                    IsShowingSmsTemplates = true;
                }
                else
                {
                    var number = await MyUtils.NumberTrimForWhatsapp(phone);
                    Device.OpenUri(new Uri("https://wa.me/[NUMBER]?text=[TEXT]".Replace("[NUMBER]", number).Replace("[TEXT]", "")));
                }
            }));
        }
    }
}
