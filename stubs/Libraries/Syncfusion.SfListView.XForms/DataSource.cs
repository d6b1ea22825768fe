// Stands in for Syncfusion.DataSource: groups and sorts a list's items into group headers and records.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using Syncfusion.DataSource.Extensions;

namespace Syncfusion.DataSource
{
    public enum ListSortDirection { Ascending, Descending }

    public class GroupDescriptor
    {
        public string PropertyName { get; set; }
        public Func<object, object> KeySelector { get; set; }
        public IComparer<GroupResult> Comparer { get; set; }
    }

    public class SortDescriptor
    {
        public string PropertyName { get; set; }
        public ListSortDirection Direction { get; set; }
    }

    public class DataSource
    {
        IEnumerable _source;

        public DataSource()
        {
            GroupDescriptors.CollectionChanged += (s, e) => Refresh();
            SortDescriptors.CollectionChanged += (s, e) => Refresh();
        }

        public ObservableCollection<GroupDescriptor> GroupDescriptors { get; } = new ObservableCollection<GroupDescriptor>();
        public ObservableCollection<SortDescriptor> SortDescriptors { get; } = new ObservableCollection<SortDescriptor>();

        /// <summary>The top-level groups; empty when no group descriptor is set.</summary>
        public List<GroupResult> Groups { get; private set; } = new List<GroupResult>();

        /// <summary>Group headers and records in display order, collapsed groups included.</summary>
        public List<object> DisplayItems { get; private set; } = new List<object>();

        internal event Action Changed;

        internal IEnumerable Source
        {
            get => _source;
            set
            {
                if (_source is INotifyCollectionChanged oldSource)
                    oldSource.CollectionChanged -= OnSourceChanged;
                _source = value;
                if (_source is INotifyCollectionChanged newSource)
                    newSource.CollectionChanged += OnSourceChanged;
                Refresh();
            }
        }

        void OnSourceChanged(object sender, NotifyCollectionChangedEventArgs e) => Refresh();

        internal void Refresh()
        {
            IEnumerable<object> records = _source?.Cast<object>().ToList() ?? new List<object>();
            foreach (var sort in SortDescriptors.Reverse())
            {
                Func<object, object> key = r => GetValue(r, sort.PropertyName);
                records = sort.Direction == ListSortDirection.Ascending
                    ? records.OrderBy(key, KeyComparer.Instance).ToList()
                    : records.OrderByDescending(key, KeyComparer.Instance).ToList();
            }
            var records_ = records.ToList();
            Groups = GroupDescriptors.Count == 0 ? new List<GroupResult>() : BuildGroups(records_, 0, null);
            var display = new List<object>();
            if (Groups.Count == 0)
                display.AddRange(records_);
            else
                foreach (var group in Groups)
                    group.Flatten(display, false);
            DisplayItems = display;
            Changed?.Invoke();
        }

        List<GroupResult> BuildGroups(List<object> records, int level, GroupResult parent)
        {
            var descriptor = GroupDescriptors[level];
            var groups = records
                .GroupBy(r => descriptor.KeySelector != null ? descriptor.KeySelector(r) : GetValue(r, descriptor.PropertyName))
                .Select(g => new GroupResult(g.Key, g.ToList(), level + 1, parent))
                .ToList();
            if (descriptor.Comparer != null)
                groups = groups.OrderBy(g => g, descriptor.Comparer).ToList();
            else
                groups = groups.OrderBy(g => g.Key, KeyComparer.Instance).ToList();
            if (level + 1 < GroupDescriptors.Count)
                foreach (var group in groups)
                    group.SubGroups = BuildGroups(group.Records, level + 1, group);
            return groups;
        }

        /// <summary>Reads a property path such as "FormCategory.Name" from an item.</summary>
        internal static object GetValue(object item, string path)
        {
            if (string.IsNullOrEmpty(path))
                return item;
            foreach (var name in path.Split('.'))
            {
                if (item == null)
                    return null;
                item = item.GetType().GetProperty(name)?.GetValue(item);
            }
            return item;
        }

        sealed class KeyComparer : IComparer<object>
        {
            public static readonly KeyComparer Instance = new KeyComparer();

            public int Compare(object x, object y)
            {
                if (x is IComparable cx && y != null && x.GetType() == y.GetType())
                    return cx.CompareTo(y);
                return string.Compare(x?.ToString(), y?.ToString(), StringComparison.CurrentCulture);
            }
        }
    }
}

namespace Syncfusion.DataSource.Extensions
{
    public class GroupResult
    {
        internal GroupResult(object key, List<object> records, int level, GroupResult parent)
        {
            Key = key;
            Records = records;
            Level = level;
            Parent = parent;
        }

        public object Key { get; }
        public int Level { get; }
        public GroupResult Parent { get; }
        /// <summary>Every record of the group, those of its subgroups included.</summary>
        public IEnumerable Items => Records;
        public int Count => Records.Count;
        /// <summary>The next level's groups; null on the last level.</summary>
        public List<GroupResult> SubGroups { get; internal set; }
        public bool IsExpand { get; internal set; } = true;

        internal List<object> Records { get; }

        internal void Flatten(List<object> rows, bool visibleOnly)
        {
            rows.Add(this);
            if (visibleOnly && !IsExpand)
                return;
            if (SubGroups != null)
                foreach (var group in SubGroups)
                    group.Flatten(rows, visibleOnly);
            else
                rows.AddRange(Records);
        }

        public override string ToString() => Key?.ToString();
    }

    public static class FunctionalExtensions
    {
        public static int GetCount(this IEnumerable items) => items?.Cast<object>().Count() ?? 0;

        public static object GetItem(this IEnumerable items, int index) => items?.Cast<object>().ElementAtOrDefault(index);

        public static void ForEach<T>(this IEnumerable<T> items, Action<T> action)
        {
            foreach (var item in items.ToList())
                action(item);
        }
    }
}
