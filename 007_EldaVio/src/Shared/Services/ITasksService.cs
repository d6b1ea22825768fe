using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Enums;
using Plugin.DownloadManager.Abstractions;
using Task = EldaVio.Shared.DataModels.DatabaseTables.Task;
using TaskStatus = EldaVio.Shared.Enums.TaskStatus;

namespace EldaVio.Shared.Services
{
    public interface ITasksService
    {
        Task GetTask(Guid guid);

        Task GetTask(string taskNum);

        List<Task> GetTasks(string strToSearch = null, bool isExactSearch = false);

        List<TaskTypeCategory> GetTaskTypeCategories();

        List<TaskType> GetTaskTypes();

        List<TaskFile> GetTaskFiles(long taskId);

        TaskType GetTaskType(Guid guid);

        List<Task> GetNotHiddenTasks();

        List<Task> GetHiddenTasks();

        System.Threading.Tasks.Task ReorderTasksAsync(List<Task> tasks);

        void StartFileDownload(IDownloadFile file);

        System.Threading.Tasks.Task GetExternalFileAsync(Guid taskGuid, ExternalFile externalFile);

        System.Threading.Tasks.Task GetTaskFileAsync(Guid taskGuid, TaskFile taskFile);

        Task<string> GetLastTaskEntryFromServer(Guid outboxGuid, string taskGuid, EntryType entryType, String formGuid);

        void SetTaskHiddenToTrue(Task task);

        void UpdateTask(Task task);

        void SetTaskStatus(Task task, EntryType entryType);

        Task<List<Task>> GetTasksAsync(Guid employeeGuid);

        Task<string> GetTasksCountAsync(Guid employeeGuid);

        Task<List<Task>> GetUnassignedTasksAsync(string searchStr);

        Task<List<Task>> GetClosedTasksAsync(int fromDay, int toDay, string searchStr);

        Task<List<Task>> GetNotDoneTasksAsync(int fromDay, int toDay, string searchStr);

        void GetChild(Task task, string child);

        void GetChild(List<Task> taskList, string child);

        List<Task> SearchInTasks(List<Task> tasks, string strToSearch);

        bool IsOtherTaskInProgress(Guid guid);

        List<Task> GetClosedAndNotDoneTasks(TaskStatus? status, FilterTasksByDate filterTasksByDate, bool isShowReadyForReview);
    }
}
