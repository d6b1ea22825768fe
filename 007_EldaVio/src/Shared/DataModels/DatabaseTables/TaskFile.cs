using EldaVio.Shared.Enums;
using SQLite;
using System;

namespace EldaVio.Shared.DataModels.DatabaseTables
{
    /// <summary>
    /// A file attached to a task on the server; Type says how it is fetched.
    /// </summary>
    public class TaskFile
    {
        public TaskFile()
        {
        }

        public TaskFile(long id, Guid guid, string name, string code, string url, long taskId, int type, int flags)
        {
            Id = id;
            Guid = guid;
            Name = name;
            Code = code;
            URL = url;
            TaskId = taskId;
            Type = (TaskFileType)type;
            Flags = (TaskFileFlags)flags;
        }

        [PrimaryKey]
        public long Id { get; set; }

        public Guid Guid { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// The file's id on the server, sent back when a proxied download is prepared.
        /// </summary>
        public string Code { get; set; }

        public string URL { get; set; }

        /// <summary>
        /// The server id (Task.Id) of the task.
        /// </summary>
        [Indexed]
        public long TaskId { get; set; }

        public TaskFileType Type { get; set; }

        public TaskFileFlags Flags { get; set; }
    }
}
