using System;
using System.Windows.Input;
using EldaVio.Shared.Enums;
using Xamarin.Forms;

namespace EldaVio.Shared.DataModels
{
    /// <summary>
    /// One row of an info page: a label (Item1), a value (Item2) and up to three actions. A tap
    /// runs Action1 and a hold Action2; a phone row binds call, SMS and WhatsApp to Command1-3.
    /// </summary>
    public class InfoItem
    {
        public InfoItemType Type { get; set; }
        public string Item1 { get; set; }
        public string Item2 { get; set; }
        public Action Action1 { get; set; }
        public Action Action2 { get; set; }
        public Action Action3 { get; set; }

        public ICommand Command1 { get; }
        public ICommand Command2 { get; }
        public ICommand Command3 { get; }

        public InfoItem(InfoItemType type, string item1, string item2 = null, Action action1 = null, Action action2 = null, Action action3 = null)
        {
            Type = type;
            Item1 = item1;
            Item2 = item2;
            Action1 = action1;
            Action2 = action2;
            Action3 = action3;

            Command1 = new Command(() => Action1?.Invoke());
            Command2 = new Command(() => Action2?.Invoke());
            Command3 = new Command(() => Action3?.Invoke());
        }
    }
}
