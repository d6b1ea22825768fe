// Stand-in for the device's screen: reads what the shown page holds and finds its elements by name or text.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

namespace DeviceHost
{
    /// <summary>
    /// One thing on the screen that can be printed or used: a label, entry, button, toolbar item,
    /// list, picker, switch or tappable view.
    /// </summary>
    public class Widget
    {
        public string Kind;
        public Element Element;
        public string Name;
        public string Text;
        public string Placeholder;
        public string Value;
        public List<Row> Rows;
        public ToolbarItem ToolbarItem;

        public override string ToString()
        {
            var line = new StringBuilder(Kind.PadRight(8));
            if (!string.IsNullOrEmpty(Name))
                line.Append('#').Append(Name).Append(' ');
            if (!string.IsNullOrEmpty(Text))
                line.Append(Text).Append(' ');
            if (!string.IsNullOrEmpty(Placeholder))
                line.Append('(').Append(Placeholder).Append(") ");
            if (Value != null)
                line.Append("= ").Append(Value).Append(' ');
            if (Rows != null && Element is Picker && Rows.Count > 12)
            {
                // A long picker shows its size; its items are chosen by text.
                line.Append('[').Append(Rows.Count).Append(" items]");
            }
            else if (Rows != null)
            {
                line.Append('[').Append(Rows.Count).Append(Rows.Count == 1 ? " row]" : " rows]");
                foreach (var row in Rows)
                {
                    line.Append(Environment.NewLine).Append("          ").Append(row.Label.PadRight(3)).Append(' ').Append(row.Text);
                    // The row's long-press menu.
                    if (row.Cell != null && row.Cell.ContextActions.Count > 0)
                        line.Append("  ").Append(string.Join(" ", row.Cell.ContextActions.Select(a => "[" + a.Text + "]")));
                }
            }
            return line.ToString().TrimEnd();
        }
    }

    /// <summary>
    /// A row of a list: its number (group.row when grouped), its text and what a tap on it needs.
    /// </summary>
    public class Row
    {
        public string Label;
        public string Text;
        public int Group = -1;
        public int Index;
        public Cell Cell;
        public object Item;
    }

    public static class Screen
    {
        private static readonly Assembly FormsCore = typeof(Element).Assembly;

        public static Page VisiblePage => HeadlessPlatform.Current?.VisiblePage;

        /// <summary>
        /// Everything on the shown page, in reading order: its toolbar items first.
        /// </summary>
        public static List<Widget> Widgets()
        {
            var widgets = new List<Widget>();
            var page = VisiblePage;
            if (page == null)
                return widgets;
            var names = new Dictionary<Element, string>();
            NamesOf(page, names);
            for (Element element = page; element is Page container; element = element.Parent)
            {
                foreach (var item in container.ToolbarItems)
                {
                    var text = string.IsNullOrEmpty(item.Text) ? FileOf(item.IconImageSource) : item.Text;
                    widgets.Add(new Widget { Kind = "toolbar", Element = item, ToolbarItem = item, Name = NameOf(item, names), Text = text, Value = item.IsEnabled ? null : "(disabled)" });
                }
            }
            Walk(page, names, widgets, false);
            return widgets;
        }

        public static string Describe()
        {
            var text = new StringBuilder();
            var page = VisiblePage;
            if (page == null)
                return "(no page)";
            var application = HeadlessPlatform.Current.Application;
            var modals = application.NavigationProxy.ModalStack;
            text.Append("== ").Append(page.GetType().Name);
            if (!string.IsNullOrEmpty(page.Title))
                text.Append(" \"").Append(page.Title).Append('"');
            if (modals.Count > 0)
            {
                var under = modals.Count > 1 ? modals[modals.Count - 2] : application.MainPage;
                while (under is IPageContainer<Page> container && container.CurrentPage != null)
                    under = container.CurrentPage;
                text.Append("  (modal over ").Append(under?.GetType().Name).Append(')');
            }
            if (page.IsBusy)
                text.Append("  (busy)");
            text.AppendLine();
            foreach (var widget in Widgets())
                text.Append("  ").AppendLine(widget.ToString());
            foreach (var dialog in HeadlessPlatform.Current.Dialogs)
                text.Append("  ").AppendLine(DescribeDialog(dialog));
            return text.ToString().TrimEnd();
        }

        public static string DescribeDialog(HeadlessPlatform.Dialog dialog)
        {
            switch (dialog.Arguments)
            {
                case AlertArguments alert:
                    return $"alert   \"{alert.Title}\" {alert.Message} " + Buttons(alert.Accept, alert.Cancel);
                case ActionSheetArguments sheet:
                    return $"sheet   \"{sheet.Title}\" " + Buttons(sheet.Buttons.Concat(new[] { sheet.Destruction, sheet.Cancel }).ToArray());
                case PromptArguments prompt:
                    return $"prompt  \"{prompt.Title}\" {prompt.Message} ({prompt.Placeholder}) = {prompt.InitialValue} " + Buttons(prompt.Accept, prompt.Cancel);
                default:
                    return "dialog";
            }
        }

        private static string Buttons(params string[] buttons)
        {
            return string.Join(" ", buttons.Where(b => !string.IsNullOrEmpty(b)).Select(b => "[" + b + "]"));
        }

        /// <summary>
        /// The first widget whose name, text or placeholder is the query (case ignored), else the
        /// first whose text holds it.
        /// </summary>
        public static Widget Find(string query, Func<Widget, bool> accept)
        {
            return Find(Widgets(), query, accept) ?? FindInRow(query, accept);
        }

        private static Widget Find(List<Widget> all, string query, Func<Widget, bool> accept)
        {
            var widgets = all.Where(accept).ToList();
            bool Is(string value) => string.Equals(value, query, StringComparison.OrdinalIgnoreCase);
            return widgets.FirstOrDefault(w => Is(w.Name))
                ?? widgets.FirstOrDefault(w => Is(w.Text))
                ?? widgets.FirstOrDefault(w => Is(w.Placeholder))
                ?? widgets.FirstOrDefault(w => w.Text != null && w.Text.IndexOf(query, StringComparison.OrdinalIgnoreCase) >= 0)
                ?? widgets.FirstOrDefault(w => Is(w.Kind));
        }

        /// <summary>
        /// An element inside a list row, named "row/element": the row by its number or text, the
        /// element as Find names it (e.g. "Notes/entry", "1/chevron_down_grey.png").
        /// </summary>
        private static Widget FindInRow(string query, Func<Widget, bool> accept)
        {
            var slash = query.IndexOf('/');
            if (slash <= 0)
                return null;
            foreach (var list in Widgets().Where(w => w.Rows != null && w.Element is ListView))
            {
                var row = Commands.FindRow(list, query.Substring(0, slash));
                if (row?.Cell is ViewCell cell && cell.View != null)
                {
                    var inner = new List<Widget>();
                    Walk(cell.View, new Dictionary<Element, string>(), inner, false);
                    var widget = Find(inner, query.Substring(slash + 1), accept);
                    if (widget != null)
                        return widget;
                }
            }
            return null;
        }

        private static void Walk(Element element, Dictionary<Element, string> names, List<Widget> widgets, bool tappable)
        {
            if (element is VisualElement visual && !visual.IsVisible)
                return;
            if (element.GetType().Assembly != FormsCore)
                NamesOf(element, names);
            tappable = tappable || IsTappable(element);
            var name = NameOf(element, names);

            switch (element)
            {
                case Label label:
                    var labelText = label.FormattedText != null ? label.FormattedText.ToString() : label.Text;
                    if (!string.IsNullOrEmpty(labelText))
                        widgets.Add(new Widget { Kind = tappable ? "link" : "label", Element = label, Name = name, Text = labelText });
                    return;
                case Entry entry:
                    widgets.Add(new Widget { Kind = "entry", Element = entry, Name = name, Placeholder = entry.Placeholder, Value = Shown(entry.Text, entry.IsPassword) });
                    return;
                case Editor editor:
                    widgets.Add(new Widget { Kind = "entry", Element = editor, Name = name, Placeholder = editor.Placeholder, Value = editor.Text ?? "" });
                    return;
                case SearchBar search:
                    widgets.Add(new Widget { Kind = "entry", Element = search, Name = name, Placeholder = search.Placeholder, Value = search.Text ?? "" });
                    return;
                case Button button:
                    widgets.Add(new Widget { Kind = "button", Element = button, Name = name, Text = string.IsNullOrEmpty(button.Text) ? FileOf(button.ImageSource) : button.Text, Value = button.IsEnabled ? null : "(disabled)" });
                    return;
                case ImageButton imageButton:
                    widgets.Add(new Widget { Kind = "button", Element = imageButton, Name = name, Text = FileOf(imageButton.Source) });
                    return;
                case Image image:
                    if (tappable)
                        widgets.Add(new Widget { Kind = "link", Element = image, Name = name, Text = FileOf(image.Source) });
                    return;
                case Picker picker:
                    widgets.Add(new Widget { Kind = "picker", Element = picker, Name = name, Placeholder = picker.Title, Value = picker.SelectedIndex >= 0 ? picker.Items[picker.SelectedIndex] : "", Rows = picker.Items.Select((text, i) => new Row { Label = i.ToString(), Text = text, Index = i }).ToList() });
                    return;
                case DatePicker date:
                    widgets.Add(new Widget { Kind = "date", Element = date, Name = name, Value = date.Date.ToString(date.Format ?? "d") });
                    return;
                case TimePicker time:
                    widgets.Add(new Widget { Kind = "time", Element = time, Name = name, Value = time.Time.ToString() });
                    return;
                case Switch toggle:
                    widgets.Add(new Widget { Kind = "switch", Element = toggle, Name = name, Value = toggle.IsToggled ? "on" : "off" });
                    return;
                case CheckBox check:
                    widgets.Add(new Widget { Kind = "check", Element = check, Name = name, Value = check.IsChecked ? "on" : "off" });
                    return;
                case RadioButton radio:
                    widgets.Add(new Widget { Kind = "radio", Element = radio, Name = name, Text = (radio.IsChecked ? "(x) " : "( ) ") + radio.Content });
                    return;
                case ActivityIndicator indicator:
                    if (indicator.IsRunning)
                        widgets.Add(new Widget { Kind = "busy", Element = indicator, Name = name });
                    return;
                case ListView list:
                    widgets.Add(new Widget { Kind = "list", Element = list, Name = name, Rows = RowsOf(list) });
                    return;
            }

            var rows = TemplatedRows(element);
            if (rows != null)
            {
                widgets.Add(new Widget { Kind = "list", Element = element, Name = name, Rows = rows });
                return;
            }

            if (tappable && !IsTappableAbove(element))
            {
                // A tappable view (a tile, a row) shows as one link with the texts it holds, or
                // its pictures when it holds no text.
                var inner = new List<Widget>();
                foreach (var child in Children(element))
                    Walk(child, names, inner, true);
                var links = inner.Where(w => w.Kind == "link").ToList();
                var texts = links.Where(w => !(w.Element is Image)).Select(w => w.Text).ToList();
                if (texts.Count == 0)
                    texts = links.Select(w => w.Text).Where(t => !string.IsNullOrEmpty(t)).ToList();
                widgets.Add(new Widget { Kind = "link", Element = element, Name = name, Text = texts.Count > 0 ? string.Join(" | ", texts) : name ?? element.GetType().Name });
                widgets.AddRange(inner.Except(links));
                return;
            }

            foreach (var child in Children(element))
                Walk(child, names, widgets, tappable);
        }

        private static bool IsTappableAbove(Element element)
        {
            for (var parent = element.Parent; parent != null && !(parent is Page); parent = parent.Parent)
                if (IsTappable(parent))
                    return true;
            return false;
        }

        public static bool IsTappable(Element element)
        {
            return element is View view && view.GestureRecognizers.OfType<TapGestureRecognizer>().Any();
        }

        private static IEnumerable<Element> Children(Element element)
        {
            if (element is ContentPage page)
                return page.Content == null ? Enumerable.Empty<Element>() : new Element[] { page.Content };
            return ((IElementController)element).LogicalChildren.ToList();
        }

        private static string Shown(string text, bool password)
        {
            if (text == null)
                return "";
            return password ? new string('*', text.Length) : text;
        }

        private static List<Row> RowsOf(ListView list)
        {
            var rows = new List<Row>();
            var items = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
            if (list.IsGroupingEnabled)
            {
                for (var g = 0; g < items.Count; g++)
                {
                    var group = items.GetGroup(g);
                    rows.Add(new Row { Label = g + ":", Text = "-- " + CellText(group.HeaderContent), Group = g, Index = -1 });
                    for (var i = 0; i < group.Count; i++)
                        rows.Add(MakeRow(() => group[i], g + "." + i, g, i));
                }
                return rows;
            }
            for (var i = 0; i < items.Count; i++)
                rows.Add(MakeRow(() => items[i], i.ToString(), -1, i));
            return rows;
        }

        /// <summary>
        /// A row from its cell, made as the list makes it on screen; a cell the app fails to make
        /// shows the error.
        /// </summary>
        private static Row MakeRow(Func<Cell> cell, string label, int group, int index)
        {
            var row = new Row { Label = label, Group = group, Index = index };
            try
            {
                row.Cell = cell();
                row.Item = row.Cell.BindingContext;
                row.Text = CellText(row.Cell);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                row.Text = "(row not shown: " + ex.GetType().Name + ": " + ex.Message + ")";
            }
            return row;
        }

        /// <summary>
        /// Rows of any other view with ItemsSource and ItemTemplate (CollectionView and the
        /// library lists): each item shown through its template.
        /// </summary>
        private static List<Row> TemplatedRows(Element element)
        {
            var type = element.GetType();
            var source = type.GetProperty("ItemsSource", BindingFlags.Public | BindingFlags.Instance);
            if (source == null || !typeof(IEnumerable).IsAssignableFrom(source.PropertyType) || element is Layout)
                return null;
            var template = type.GetProperty("ItemTemplate", BindingFlags.Public | BindingFlags.Instance)?.GetValue(element) as DataTemplate;
            var rows = new List<Row>();
            var items = source.GetValue(element) as IEnumerable;
            if (items == null)
                return rows;
            var index = 0;
            foreach (var item in items)
            {
                rows.Add(new Row { Label = index.ToString(), Text = ItemText(item, template, element), Index = index, Item = item });
                index++;
            }
            return rows;
        }

        private static string ItemText(object item, DataTemplate template, Element container)
        {
            if (template is DataTemplateSelector selector)
                template = selector.SelectTemplate(item, container);
            if (template == null)
                return item?.ToString() ?? "";
            try
            {
                var content = template.CreateContent();
                if (content is Cell cell)
                {
                    cell.BindingContext = item;
                    return CellText(cell);
                }
                if (content is View view)
                {
                    view.BindingContext = item;
                    return TextsOf(view);
                }
            }
            catch (Exception ex)
            {
                return "(row not shown: " + ex.Message + ")";
            }
            return item?.ToString() ?? "";
        }

        private static string CellText(Cell cell)
        {
            switch (cell)
            {
                case null:
                    return "";
                case TextCell text:
                    return string.IsNullOrEmpty(text.Detail) ? text.Text : text.Text + " | " + text.Detail;
                case SwitchCell toggle:
                    return toggle.Text + " = " + (toggle.On ? "on" : "off");
                case EntryCell entry:
                    return entry.Label + " = " + entry.Text;
                case ViewCell view:
                    return TextsOf(view.View);
                default:
                    return cell.ToString();
            }
        }

        private static string TextsOf(View view)
        {
            return string.Join(" | ", PartsOf(view).Select(PartText));
        }

        /// <summary>
        /// What a list row's view shows, part by part (a button without text or picture as []).
        /// </summary>
        public static List<Widget> PartsOf(View view)
        {
            var widgets = new List<Widget>();
            if (view != null)
                Walk(view, new Dictionary<Element, string>(), widgets, false);
            return widgets.Where(w => !string.IsNullOrEmpty(PartText(w))).ToList();
        }

        private static string PartText(Widget widget)
        {
            return widget.Text ?? widget.Value ?? (widget.Kind == "button" ? "[]" : null);
        }

        /// <summary>
        /// A part of a list row named "row/n": the n-th part (from 1) its printout shows.
        /// </summary>
        public static Widget RowPart(string address)
        {
            var at = address.LastIndexOf('/');
            if (at < 0 || !int.TryParse(address.Substring(at + 1), out var n) || n < 1)
                return null;
            var row = Widgets().Where(w => w.Element is ListView).SelectMany(w => w.Rows)
                .FirstOrDefault(r => r.Label == address.Substring(0, at) && r.Cell is ViewCell);
            var parts = row == null ? new List<Widget>() : PartsOf(((ViewCell)row.Cell).View);
            return n <= parts.Count ? parts[n - 1] : null;
        }

        private static string FileOf(ImageSource source)
        {
            switch (source)
            {
                case FileImageSource file:
                    return file.File;
                case UriImageSource uri:
                    return uri.Uri?.ToString();
                case FontImageSource font:
                    return font.Glyph;
                default:
                    return null;
            }
        }

        /// <summary>
        /// x:Name, as the page's generated fields (and those of its own views) hold them, or the
        /// StyleId / AutomationId given to an element.
        /// </summary>
        private static void NamesOf(Element owner, Dictionary<Element, string> names)
        {
            for (var type = owner.GetType(); type != null && type.Assembly != FormsCore; type = type.BaseType)
            {
                foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!typeof(Element).IsAssignableFrom(field.FieldType) || field.Name.Contains('<'))
                        continue;
                    if (field.GetValue(owner) is Element element && element != owner && !names.ContainsKey(element))
                        names[element] = field.Name;
                }
            }
        }

        private static string NameOf(Element element, Dictionary<Element, string> names)
        {
            if (names.TryGetValue(element, out var name))
                return name;
            return element.StyleId ?? element.AutomationId;
        }
    }
}
