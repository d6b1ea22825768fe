using System;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using EldaVio.Tests.Jobs.Misc;
using Xunit;

namespace EldaVio.Tests.Jobs.Start
{
    /// <summary>
    /// Push messages reach the app's messaging service while it runs; the chat opens the add-on
    /// app, which this device does not have.
    /// </summary>
    public class PushAndChatTests
    {
        /// <summary>
        /// The office gives the employee a new task and the server pushes a refresh: the app shows
        /// the notification, downloads the task and says so. A location request gets the last fix.
        /// </summary>
        [Fact]
        public void APushedRefreshBringsANewTaskAndALocationRequestIsAnswered()
        {
            var folder = DeviceProcess.NewFolder();
            using (var server = DeviceProcess.StartServer())
            using (var device = new DeviceProcess(Path.Combine(folder, "device"), "--open", DeviceProcess.WriteOtconfig(server, folder)))
            {
                device.Type("tap TASKS", "tap filter.png", "tap Clear", "show");
                device.WaitFor("\n> show");
                lock (server.BackEnd.Lock)
                {
                    var task = JsonNode.Parse(server.BackEnd.Data["Tasks"][0].ToJsonString()).AsObject();
                    task["Guid"] = Guid.NewGuid().ToString();
                    task["Id"] = 9;
                    task["TaskNum"] = "1009";
                    task["Description"] = "Read the new meter";
                    server.BackEnd.Col("Tasks").Add(task);
                    server.BackEnd.Changed("Tasks", task);
                }

                device.Type("push MessageType=34 BodyResourceKey=PushMessage_RefreshTransactionList_OneNewTask", "location 32.8 34.99", "push MessageType=3");
                var screens = device.Quit();

                Assert.Contains("toast: Tasks list has been updated", screens[5]);
                Assert.Contains("Read the new meter", screens[5]);
                Assert.Contains("I Notification: 3 EldaVio: ", File.ReadAllText(Path.Combine(folder, "device", "logcat.txt")));
                lock (server.BackEnd.Lock)
                    Assert.Contains(server.BackEnd.Entries, e => e.Type == "Location");
            }
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// The company has a text chat: its chat button launches the add-on app, which is not
        /// installed here.
        /// </summary>
        [Fact]
        public void TheChatButtonFindsTheChatAppMissing()
        {
            using (var session = new DeviceSession())
            {
                var screens = session.Run("tap chat.png");

                Assert.Contains("toast   NuanceChat is not installed!", screens[1]);
            }
        }

        /// <summary>
        /// A task context item the chat settings give without a value type is sent as it is: the
        /// chat opened from a task's form goes on to launch the add-on app.
        /// </summary>
        [Fact]
        public void TheChatOfATaskTakesAContextItemWithoutAValueType()
        {
            using (var session = new DeviceSession(data => data["Company"]["ChatSettings"] = data["Company"]["ChatSettings"].ToString()
                .Replace("</TaskConversationContextItems>", "<Item><Key>Team</Key><Value>North</Value></Item></TaskConversationContextItems>")))
            {
                var screens = session.Run("tap TASKS", "tap filter.png", "tap Clear", "select listView Install", "select MenuListView \"Form fill\"", "tap chat.png");

                Assert.Contains("toast   NuanceChat is not installed!", screens[6]);
            }
        }
    }
}
