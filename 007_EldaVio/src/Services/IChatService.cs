/*
 * Chat contract: it loads chat settings asynchronously, opens a text chat whose task, identifiers
 * and opener text are all optional, and opens a video chat by room ID and name.
 */
using System.Threading.Tasks;
using Task = EldaVio.Shared.DataModels.DatabaseTables.Task;

namespace EldaVio.Services
{
    internal interface IChatService
    {
        /// <summary>
        /// Task is aliased to the database task row above, so the awaitable type must be written
        /// out in full here.
        /// </summary>
        System.Threading.Tasks.Task GetChatSettings();

        void OpenChat(Task task = null, string userTextChatIdentifier = null, string siteUserName = null, string openerText = null);

        void OpenVideoChat(string roomId, string name);
    }
}
