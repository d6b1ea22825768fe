using System;
using Xamarin.Forms;

namespace EldaVio.Shared.DataModels
{
    /// <summary>
    /// A menu entry: a title with an icon, or a coloured tile, and what a tap does.
    /// NeedToDisplaySubMenu marks entries that open a further menu instead of closing the menu.
    /// </summary>
    public class MyMenuItem
    {
        public string Title { get; set; }
        public string IconName { get; set; }
        public Color BackgroundColor { get; set; } = Color.Transparent;
        public Action Action { get; set; }
        public bool NeedToDisplaySubMenu { get; set; }

        public MyMenuItem(string title, string iconName, Action action, bool needToDisplaySubMenu = false)
        {
            Title = title;
            IconName = iconName;
            Action = action;
            NeedToDisplaySubMenu = needToDisplaySubMenu;
        }

        public MyMenuItem(Color backgroundColor, string title, Action action)
        {
            BackgroundColor = backgroundColor;
            Title = title;
            Action = action;
        }

        /// <summary>
        /// Lists and pickers without a template show the title.
        /// </summary>
        public override string ToString()
        {
            return Title;
        }
    }
}
