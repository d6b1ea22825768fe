// Stands in for Plugin.DownloadManager: downloads over HTTP to the path the app names; the queue reports Add when a download starts and Remove when it ends.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Plugin.DownloadManager.Abstractions;

namespace Plugin.DownloadManager.Abstractions
{
    public enum DownloadFileStatus { INITIALIZED, PENDING, RUNNING, PAUSED, COMPLETED, CANCELED, FAILED }

    public interface IDownloadFile
    {
        string Url { get; }
        DownloadFileStatus Status { get; }
    }

    public interface IDownloadManager : INotifyCollectionChanged
    {
        Func<IDownloadFile, string> PathNameForDownloadedFile { get; set; }
        IDownloadFile CreateDownloadFile(string url);
        void Start(IDownloadFile file, bool mobileNetworkAllowed = true);
    }
}

namespace Plugin.DownloadManager
{
    public static class CrossDownloadManager
    {
        public static IDownloadManager Current { get; } = new DownloadManagerImplementation();
    }

    sealed class DownloadFile : IDownloadFile
    {
        public DownloadFile(string url) => Url = url;

        public string Url { get; }
        public DownloadFileStatus Status { get; set; } = DownloadFileStatus.INITIALIZED;
    }

    sealed class DownloadManagerImplementation : IDownloadManager
    {
        static readonly HttpClient Client = new HttpClient();
        readonly List<IDownloadFile> _queue = new List<IDownloadFile>();

        public event NotifyCollectionChangedEventHandler CollectionChanged;

        public Func<IDownloadFile, string> PathNameForDownloadedFile { get; set; }

        public IDownloadFile CreateDownloadFile(string url) => new DownloadFile(url);

        public void Start(IDownloadFile file, bool mobileNetworkAllowed = true)
        {
            var download = (DownloadFile)file;
            var destination = PathNameForDownloadedFile?.Invoke(file);
            var context = SynchronizationContext.Current;
            lock (_queue)
                _queue.Add(file);
            download.Status = DownloadFileStatus.PENDING;
            Raise(context, NotifyCollectionChangedAction.Add, file);
            Task.Run(async () =>
            {
                download.Status = DownloadFileStatus.RUNNING;
                try
                {
                    using (var response = await Client.GetAsync(file.Url, HttpCompletionOption.ResponseHeadersRead))
                    {
                        response.EnsureSuccessStatusCode();
                        Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(destination)));
                        using (var target = File.Create(destination))
                            await response.Content.CopyToAsync(target);
                    }
                    download.Status = DownloadFileStatus.COMPLETED;
                }
                catch (Exception)
                {
                    download.Status = DownloadFileStatus.FAILED;
                }
                lock (_queue)
                    _queue.Remove(file);
                Raise(context, NotifyCollectionChangedAction.Remove, file);
            });
        }

        void Raise(SynchronizationContext context, NotifyCollectionChangedAction action, IDownloadFile file)
        {
            var args = new NotifyCollectionChangedEventArgs(action, file);
            if (context == null)
                CollectionChanged?.Invoke(this, args);
            else
                context.Post(_ => CollectionChanged?.Invoke(this, args), null);
        }
    }
}
