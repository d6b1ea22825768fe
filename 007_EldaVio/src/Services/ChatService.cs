/*
 * Fetches chat configuration from the server and launches the chat add-on app with it.
 * GetChatSettings asks the server once, decodes the Data payload into XML and hands that one
 * document to three parsers. Each parser fills its own static settings holder from one child of
 * the ChatSettings root. OpenChat and OpenVideoChat later read those holders, so they rely on the
 * settings call having finished first. OpenChat also adds task details to the chat data through
 * AddTaskContextItems and GetTaskItemValue.
 */
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;
using Autofac;
using EldaVio.Globals;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using EldaVio.Shared.Services.Network;
using System.Collections.Generic;
using System;
using Xamarin.Forms;
using Task = System.Threading.Tasks.Task;

namespace EldaVio.Services
{
    class ChatService : IChatService
    {

        /// <summary>
        /// Resolved once from the Autofac container in the constructor and used for every server
        /// request this service makes.
        /// </summary>
        private readonly INetworkConnectionWrapperService networkConnectionWrapperService;

        public ChatService()
        {
            networkConnectionWrapperService = IOCContainer.Container.Resolve<INetworkConnectionWrapperService>();
        }

        public async Task GetChatSettings()
        {
            // RequestChatSettings is sent with no payload; a null reply and the
            // Constants.CommunicationFailure marker both count as a failed request, and no
            // settings change.
            string response = await networkConnectionWrapperService.SendMessageToServerAsync(EntryType.RequestChatSettings, null);
            if (response == null || response.Equals(Constants.CommunicationFailure))
            {
                Logger.GetLogger().Information("Failed get chat settings");
            }
            else
            {
                // A reply whose MsgType tag is "CC" means the server offers no chat, so the
                // settings stay as they were; any other type carries an encoded XML document in
                // its Data tag.
                if (MyUtils.GetXMLTagValue(response, "MsgType") != "CC")
                {
                    string decodedResult = MyUtils.DecodeData(MyUtils.GetXMLTagValue(response, "Data"));
                    // XDocument.Parse throws on malformed text, and that exception leaves this
                    // method, so none of the three parsers below run.
                    XDocument doc = XDocument.Parse(decodedResult);
                    // The same parsed document feeds all three parsers; each reads only its own
                    // child of ChatSettings, so their order does not matter.
                    GetChatSettings(doc);
                    GetVideoChatSettings(doc);
                    GetPhoneCallSettings(doc);
                }
                else
                {
                    Logger.GetLogger().Information("ChatService.GetChatSettings - the server doese not support chat");
                }
            }
        }

        public async void OpenChat(Shared.DataModels.DatabaseTables.Task task = null, string userTextChatIdentifier = null, string siteUserName = null, string openerText = null)
        {
            // The dictionary comes from NuanceChatSettings and is adjusted on each call: optional
            // keys are removed when their argument is null, while the task context key is kept
            // with a null value when no task is given.
            var chatData = NuanceChatSettings.NuanceChatData;
            if (task != null)
            {
                // Fills taskConversationContextItems from the configured items, resolving tokens
                // against this task.
                AddTaskContextItems(ref chatData, task);
                // customerName is always overwritten with the task's employee, but providerName is
                // added only when the key is absent, so an existing value wins.
                chatData["customerName"] = task.EmployeeName;
                chatData.TryAdd("providerName", Config.Provider.Name);
            }
            else
            {
                chatData["taskConversationContextItems"] = null;
            }

            if (userTextChatIdentifier == null)
            {
                chatData.Remove("userTextChatIdentifier");
            }
            else
            {
                chatData["userTextChatIdentifier"] = userTextChatIdentifier;
            }

            if (siteUserName == null)
            {
                chatData.Remove("siteUserName");
            }
            else
            {
                chatData["siteUserName"] = siteUserName;
            }

            // With no opener text given, the default string from Strings is used.
            chatData["openerText"] = openerText ?? Strings.chatOpenerText;
            await DependencyService.Get<IAppHandler>().LaunchApp("com.eldavio.addon", "NuanceChat", chatData, null, 100);
        }

        public async void OpenVideoChat(string roomId, string name)
        {
            // A new dictionary, so each Add below runs against an empty map and cannot hit a
            // duplicate key.
            Dictionary<string, string> videoData = new Dictionary<string, string>();
            // This key is filled by GetVideoChatSettings and stays null until settings with an
            // EnableX type have been read.
            videoData.Add("authorizationKey", EnablXVideoChatSettings.AuthorizationKey);
            videoData.Add("roomId",  roomId);
            // The name sent is the configured employee name.
            videoData.Add("name", Config.EmployeeName); 
            
             await DependencyService.Get<IAppHandler>().LaunchApp("com.eldavio.addon", "OTVideoChat", videoData, null, 102);
        }

        /// <summary>
        /// Text chat is turned on only when TextChat has Type "Nuance". A missing TextChat element
        /// turns chat off, but a TextChat with any other type leaves ChatSettings untouched,
        /// keeping whatever an earlier call set.
        /// </summary>
        private void GetChatSettings(XDocument document)
        {
            var textChatElement = document?.Element("ChatSettings")?.Element("TextChat");
            if (textChatElement != null)
            {
                string type = textChatElement.Element("Type")?.Value;
                if (type != null && type.Equals("Nuance"))
                {
                    ChatSettings.Enabled = true;
                    ChatSettings.Type = type;
                    // Each value is null when its element is missing.
                    NuanceChatSettings.TagServer = textChatElement.Element("TagServer")?.Value;
                    NuanceChatSettings.DataCenter = textChatElement.Element("DataCenter")?.Value;
                    NuanceChatSettings.ClientSecret = textChatElement.Element("ClientSecret")?.Value;
                    NuanceChatSettings.ClientId = textChatElement.Element("ClientId")?.Value;
                    NuanceChatSettings.OverrideAPIDomain = textChatElement.Element("OverrideAPIDomain")?.Value;
                    NuanceChatSettings.OverrideAuthDomain = textChatElement.Element("OverrideAuthDomain")?.Value;
                    NuanceChatSettings.OverrideTagDomain = textChatElement.Element("OverrideTagDomain")?.Value;
                    NuanceChatSettings.OverrideFileUploadDomain = textChatElement.Element("OverrideFileUploadDomain")?.Value;

                    // Descendants matches Item elements at any depth under EngagementParameters.
                    // The list is rebuilt from scratch only when that element exists; otherwise
                    // the list from an earlier call stays.
                    var engagementParameters = textChatElement.Element("EngagementParameters")?.Descendants("Item");
                    if (engagementParameters != null)
                    {
                        NuanceChatSettings.EngagementParameters = new List<Tuple<string, string, string>>();
                        foreach (var item in engagementParameters)
                        {
                            // Each item becomes (Key, Value, ValueType), and any missing child
                            // element yields null in its slot.
                            NuanceChatSettings.EngagementParameters.Add(new Tuple<string, string, string>(item?.Element("Key")?.Value, item?.Element("Value")?.Value, item.Element("ValueType")?.Value));
                        }
                    }

                    // Same shape as the engagement parameters; AddTaskContextItems later treats a
                    // ValueType of "Token" as a placeholder to resolve for each task.
                    var taskConvoItems = (textChatElement.Element("TaskConversationContextItems"))?.Descendants("Item");
                    if (taskConvoItems != null)
                    {
                        NuanceChatSettings.TaskContextItems = new List<Tuple<string, string, string>>();
                        foreach (var item in taskConvoItems)
                        {
                            NuanceChatSettings.TaskContextItems.Add(new Tuple<string, string, string>(item?.Element("Key")?.Value, item?.Element("Value")?.Value, item.Element("ValueType")?.Value));
                        }
                    }
                }   
            }
            else
            {
                ChatSettings.Enabled = false;
            }
        }

        /// <summary>
        /// Only an EnableX type updates the video settings; any other type, or a missing VideoChat
        /// element, changes nothing.
        /// </summary>
        private void GetVideoChatSettings(XDocument document)
        {
            var videoChatElement = document?.Element("ChatSettings")?.Element("VideoChat");
            if (videoChatElement != null)
            {
                string type = videoChatElement.Element("Type")?.Value;
                if (type != null && type.Equals("EnableX"))
                {
                    EnablXVideoChatSettings.Type = type;
                    EnablXVideoChatSettings.AuthorizationKey = videoChatElement.Element("AuthorizationKey")?.Value;
                }
            }
        }

        private void GetPhoneCallSettings(XDocument document)
        {
            if (document == null)
            {
                return;
            }

            var phoneCallElement = document?.Element("ChatSettings")?.Element("PhoneCall");
            if (phoneCallElement != null)
            {
                string type = phoneCallElement.Element("Type")?.Value;
                // Only a Generic type sets DialPrefix; any other type keeps the prefix from an
                // earlier call.
                if (type != null && type.Equals("Generic"))
                {
                    
                    PhoneCallSettings.DialPrefix = phoneCallElement.Element("DialPrefix")?.Value;
                }
            }
        }

        /// <summary>
        /// Flattens the configured task context items into one string of "key,value" pairs joined
        /// by ';' and stores it under taskConversationContextItems, replacing any earlier value.
        /// Example: items (TaskNum, [TaskNum], Token) and (Src, App, Text) with task number 42 give
        /// "TaskNum,42;Src,App". When no items are configured, the dictionary is left unchanged.
        /// </summary>
        private void AddTaskContextItems(ref Dictionary<string, string> chatData, Shared.DataModels.DatabaseTables.Task task) 
        {
            var builder = new StringBuilder();
            if (NuanceChatSettings.TaskContextItems != null)
            {
                foreach (Tuple<string, string, string> item in NuanceChatSettings.TaskContextItems)
                {
                    builder.Append(item.Item1).Append(',');
                    // A null Item3 is treated as a plain value rather than a token.
                    if ("Token".Equals(item.Item3))
                    {
                        builder.Append(GetTaskItemValue(item.Item2, task));
                    }
                    else
                    {
                        builder.Append(item.Item2);
                    }
                    builder.Append(';');
                }
                // Drops the trailing ';'. With an empty item list the builder stays empty, and an
                // empty string is stored.
                if (builder.Length > 0)
                {
                    builder.Remove(builder.Length - 1, 1);
                }
                string item3 = builder.ToString();
                // TryAdd followed by the indexer makes this an insert-or-replace.
                if (!chatData.TryAdd("taskConversationContextItems", item3))
                {
                    chatData["taskConversationContextItems"] = item3;
                }
            }
        }

        /// <summary>
        /// Maps a placeholder token to text from the task; an unknown token or a missing work order
        /// gives an empty string.
        /// </summary>
        private string GetTaskItemValue(string token, Shared.DataModels.DatabaseTables.Task task) {
            switch (token)
            {
                case "[TaskNum]":
                    return task.Number;
                case "[WorkOrderNum]":
                   return task.WorkOrder != null ? task.WorkOrder.Number.ToString() : "";
                case "[WorkOrderTypeName]":
                    // When the work order type itself is not loaded, the type GUID is sent in
                    // place of its name.
                    return task.WorkOrder != null ? (task.WorkOrder.WorkOrderType != null ? task.WorkOrder.WorkOrderType.Name : task.WorkOrder.WorkOrderTypeGuid.ToString()) : "";
                default:
                    return "";
            }
        }

        private string iOsChatUrlAndParameters ()
        {
            StringBuilder url = new StringBuilder();
            url.Append("nuancechat://?");
            foreach (var key in NuanceChatSettings.NuanceChatData) {
                url.Append(key.Key).Append("=").Append(key.Value).Append("&");
            }
            // Removes the trailing '&'; with no entries it removes the '?' instead.
            url = url.Remove(url.Length - 1, 1);
            return Uri.EscapeUriString(url.ToString());
        }
    }
}
