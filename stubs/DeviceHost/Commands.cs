// Stand-in for the user's hands on the device: typed commands turned into taps, keys and text.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

namespace DeviceHost
{
    public static class Commands
    {
        public const string Help =
            "show | type <entry> <text> | tap <button or text> | select [list] <row> | hold <row> <menu item> | pull | back | answer <button> [text] | wait <s> | quit\n" +
            "(a part of a list row is named <row>/<n>, the n-th part its printout shows)\n" +
            "scan <barcode> | photo <file> | sign | network on|off | location <latitude> <longitude> | push <key>=<value> ... | open <file.otconfig> | beacon <address> <rssi> [<temperature C> <battery mV>]";

        /// <summary>
        /// Splits a command line into words; "double quotes" keep spaces.
        /// </summary>
        public static List<string> Words(string line)
        {
            var words = new List<string>();
            var word = new StringBuilder();
            var quoted = false;
            var any = false;
            foreach (var c in line)
            {
                if (c == '"')
                {
                    quoted = !quoted;
                    any = true;
                }
                else if (char.IsWhiteSpace(c) && !quoted)
                {
                    if (any)
                        words.Add(word.ToString());
                    word.Clear();
                    any = false;
                }
                else
                {
                    word.Append(c);
                    any = true;
                }
            }
            if (any)
                words.Add(word.ToString());
            return words;
        }

        /// <summary>
        /// Runs one screen command on the main thread; returns what to print before the page, or
        /// null when there is nothing to say.
        /// </summary>
        public static string Run(string verb, List<string> args)
        {
            switch (verb)
            {
                case "show":
                    return null;
                case "type":
                    return Type(args);
                case "tap":
                    return Tap(string.Join(" ", args));
                case "select":
                    return Select(args);
                case "hold":
                    return Hold(args);
                case "back":
                    return Back();
                case "answer":
                    return Answer(args);
                case "pull":
                    return Pull(Screen.VisiblePage);
                default:
                    return "unknown command: " + verb + "\n" + Help;
            }
        }

        private static string Type(List<string> args)
        {
            if (args.Count == 0)
                return "usage: type <entry> <text>";
            var text = string.Join(" ", args.Skip(1));
            var widget = args.Count > 1 ? Screen.Find(args[0], w => w.Kind == "entry" || w.Kind == "date" || w.Kind == "time") : null;
            if (widget == null && args.Count == 1)
            {
                // With one entry on the page its name may be left out.
                var entries = Screen.Widgets().Where(w => w.Kind == "entry").ToList();
                widget = entries.Count == 1 ? entries[0] : null;
                text = args[0];
            }
            if (widget == null)
                return "no entry " + args[0];

            var element = (VisualElement)widget.Element;
            ((IVisualElementController)element).SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, true);
            switch (element)
            {
                case Entry entry:
                    entry.Text = text;
                    entry.SendCompleted();
                    break;
                case Editor editor:
                    editor.Text = text;
                    editor.SendCompleted();
                    break;
                case SearchBar search:
                    search.Text = text;
                    ((ISearchBarController)search).OnSearchButtonPressed();
                    break;
                case DatePicker date:
                    if (!DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out var day))
                        return "not a date (yyyy-MM-dd): " + text;
                    date.Date = day;
                    break;
                case TimePicker time:
                    if (!TimeSpan.TryParse(text, CultureInfo.InvariantCulture, out var clock))
                        return "not a time (HH:mm): " + text;
                    time.Time = clock;
                    break;
            }
            ((IVisualElementController)element).SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, false);
            return null;
        }

        private static string Tap(string query)
        {
            if (query.Length == 0)
                return "usage: tap <button or text>";
            var dialog = HeadlessPlatform.Current.Dialogs.LastOrDefault();
            if (dialog != null)
                return Answer(new List<string> { query });

            var widget = Screen.Find(query, w => w.Kind != "list" && w.Kind != "picker");
            if (widget == null)
            {
                // A tappable view or button inside a list row (a badge, an icon), named by its whole text.
                widget = Screen.Widgets().Where(w => w.Element is ListView).SelectMany(w => w.Rows).Select(r => r.Cell).OfType<ViewCell>()
                    .SelectMany(c => Screen.PartsOf(c.View)).FirstOrDefault(w => (w.Kind == "link" || w.Kind == "button") && string.Equals(w.Text, query, StringComparison.OrdinalIgnoreCase));
            }
            if (widget == null)
            {
                foreach (var list in Screen.Widgets().Where(w => w.Rows != null && !(w.Element is Picker)))
                {
                    var row = FindRow(list, query);
                    if (row != null)
                        return SelectRow(list, row);
                }
                return "nothing to tap: " + query;
            }
            return Press(widget, query);
        }

        private static string Press(Widget widget, string query)
        {
            switch (widget.Element)
            {
                case ToolbarItem item:
                    if (!item.IsEnabled)
                        return "disabled: " + query;
                    ((IMenuItemController)item).Activate();
                    return null;
                case Button button:
                    if (!button.IsEnabled)
                        return "disabled: " + query;
                    button.SendClicked();
                    return null;
                case ImageButton imageButton:
                    imageButton.SendClicked();
                    return null;
                case Page tab when tab.Parent is TabbedPage tabs:
                    tabs.CurrentPage = tab;
                    return null;
                case Switch toggle:
                    toggle.IsToggled = !toggle.IsToggled;
                    return null;
                case CheckBox check:
                    check.IsChecked = !check.IsChecked;
                    return null;
                case RadioButton radio:
                    radio.IsChecked = true;
                    return null;
            }

            for (var element = widget.Element; element != null && !(element is Page); element = element.Parent)
            {
                if (element is View view && Screen.IsTappable(view))
                {
                    foreach (var recognizer in view.GestureRecognizers.OfType<TapGestureRecognizer>().ToList())
                        recognizer.SendTapped(view);
                    return null;
                }
            }
            return "not tappable: " + query;
        }

        private static string Select(List<string> args)
        {
            if (args.Count == 0)
                return "usage: select [list] <row>";
            var lists = Screen.Widgets().Where(w => w.Rows != null).ToList();
            Widget list;
            string rowQuery;
            if (args.Count == 1)
            {
                // Without a list name: the first list holding such a row.
                rowQuery = args[0];
                list = lists.FirstOrDefault(l => FindRow(l, rowQuery) != null);
                if (list == null)
                    return lists.Count == 0 ? "no list on the page" : "no row " + rowQuery;
            }
            else
            {
                list = Screen.Find(args[0], w => w.Rows != null);
                rowQuery = string.Join(" ", args.Skip(1));
                if (list == null)
                    return "no list " + args[0];
            }

            var row = FindRow(list, rowQuery);
            if (row == null)
                return "no row " + rowQuery;
            return SelectRow(list, row);
        }

        /// <summary>
        /// A row by its number, its text, or a part of its text.
        /// </summary>
        public static Row FindRow(Widget list, string query)
        {
            return list.Rows.FirstOrDefault(r => r.Label == query)
                ?? list.Rows.FirstOrDefault(r => r.Index >= 0 && string.Equals(r.Text, query, StringComparison.OrdinalIgnoreCase))
                ?? list.Rows.FirstOrDefault(r => r.Index >= 0 && r.Text != null && r.Text.IndexOf(query, StringComparison.OrdinalIgnoreCase) >= 0);
        }

        /// <summary>
        /// A long press on a list row, then the item chosen from the menu it opens.
        /// </summary>
        private static string Hold(List<string> args)
        {
            if (args.Count < 2)
                return "usage: hold <row> <menu item>";
            var itemText = string.Join(" ", args.Skip(1));
            var row = Screen.Widgets().Where(w => w.Element is ListView).Select(l => FindRow(l, args[0])).FirstOrDefault(r => r?.Cell != null);
            if (row == null)
                return "no row " + args[0];
            var item = row.Cell.ContextActions.FirstOrDefault(a => string.Equals(a.Text, itemText, StringComparison.OrdinalIgnoreCase));
            if (item == null)
                return "the row's menu has " + Buttons(row.Cell.ContextActions.Select(a => a.Text).ToArray());
            ((IMenuItemController)item).Activate();
            return null;
        }

        private static string SelectRow(Widget list, Row row)
        {
            switch (list.Element)
            {
                case Picker picker:
                    picker.SelectedIndex = row.Index;
                    return null;
                case ListView listView:
                    if (row.Index < 0)
                        return "that is a group header";
                    if (row.Group >= 0)
                        listView.NotifyRowTapped(row.Group, row.Index, row.Cell);
                    else
                        listView.NotifyRowTapped(row.Index, row.Cell);
                    return null;
                default:
                    var selected = list.Element.GetType().GetProperty("SelectedItem");
                    if (selected == null || !selected.CanWrite)
                        return "this list takes no selection";
                    selected.SetValue(list.Element, row.Item);
                    return null;
            }
        }

        /// <summary>
        /// Pulls the page's list down: its pull-to-refresh view starts refreshing, or a list that
        /// can be pulled is told so, as the Android list tells it (IsRefreshing, RefreshCommand).
        /// </summary>
        private static string Pull(Element element)
        {
            if (element == null || element is VisualElement visual && !visual.IsVisible)
                return "nothing to pull";
            if (element is RefreshView refresh)
            {
                refresh.IsRefreshing = true;
                return null;
            }
            if (element is ListView list && list.IsPullToRefreshEnabled && ((IListViewController)list).RefreshAllowed)
            {
                ((IListViewController)list).SendRefreshing();
                return null;
            }
            var children = element is ContentPage page ? new Element[] { page.Content } : ((IElementController)element).LogicalChildren.ToArray();
            foreach (var child in children)
                if (Pull(child) == null)
                    return null;
            return "nothing to pull";
        }

        private static string Back()
        {
            var dialog = HeadlessPlatform.Current.Dialogs.LastOrDefault();
            if (dialog != null)
            {
                switch (dialog.Arguments)
                {
                    case AlertArguments alert:
                        alert.SetResult(false);
                        break;
                    case ActionSheetArguments sheet:
                        sheet.SetResult(sheet.Cancel);
                        break;
                    case PromptArguments prompt:
                        prompt.SetResult(null);
                        break;
                }
                return null;
            }
            return HeadlessPlatform.Current.SendBackButtonPressed() ? null : "back not handled: the app goes to the background";
        }

        private static string Answer(List<string> args)
        {
            var dialog = HeadlessPlatform.Current.Dialogs.LastOrDefault();
            if (dialog == null)
                return "no dialog open";
            var said = string.Join(" ", args);
            bool Is(string button) => !string.IsNullOrEmpty(button) && string.Equals(button, said, StringComparison.OrdinalIgnoreCase);
            switch (dialog.Arguments)
            {
                case AlertArguments alert:
                    if (Is(alert.Accept))
                        alert.SetResult(true);
                    else if (Is(alert.Cancel))
                        alert.SetResult(false);
                    else
                        return "the alert has " + Buttons(alert.Accept, alert.Cancel);
                    return null;
                case ActionSheetArguments sheet:
                    var choice = sheet.Buttons.Concat(new[] { sheet.Destruction, sheet.Cancel }).FirstOrDefault(Is);
                    if (choice == null)
                        return "the sheet has " + Buttons(sheet.Buttons.Concat(new[] { sheet.Destruction, sheet.Cancel }).ToArray());
                    sheet.SetResult(choice);
                    return null;
                case PromptArguments prompt:
                    if (Is(prompt.Cancel))
                    {
                        prompt.SetResult(null);
                        return null;
                    }
                    if (args.Count > 0 && string.Equals(args[0], prompt.Accept, StringComparison.OrdinalIgnoreCase))
                    {
                        prompt.SetResult(args.Count > 1 ? string.Join(" ", args.Skip(1)) : prompt.InitialValue ?? "");
                        return null;
                    }
                    return "the prompt has " + Buttons(prompt.Accept, prompt.Cancel) + " (answer " + prompt.Accept + " <text>)";
            }
            return "cannot answer this dialog";
        }

        private static string Buttons(params string[] buttons)
        {
            return string.Join(" ", buttons.Where(b => !string.IsNullOrEmpty(b)).Select(b => "[" + b + "]"));
        }

        public static bool TryNumber(string text, out double value)
        {
            return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
        }
    }
}
