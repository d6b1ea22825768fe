/*
 * Code-behind for a compiled XAML resource dictionary whose one handler plays a click effect on a
 * tapped image.
 */
using System;
using FFImageLoading.Forms;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using EldaVio.AppObjects;
using EldaVio.Shared.Globals;
using EldaVio.Shared.Effects;
using EldaVio.Effects;
using ZXing.Net.Mobile.Forms;


namespace EldaVio.GlobalsX {
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ControlTemplates: ResourceDictionary {

		public ControlTemplates() {
			// Loads the dictionary's XAML-defined resources.
			InitializeComponent();
		}

        /// <summary>
        /// Casts the sender to Image, which gives null for any other sender type.
        /// </summary>
        async void BtnTapEffect(object s, System.EventArgs e) {
            await EldaVio.Shared.Globals.MyUtils.ViewsClickEffect(s as Image);
        }
	}
}
