#pragma warning disable 1591

namespace EldaVio.Droid {
	
	
	/// <summary>
	/// Resource ids of the layouts, style, drawables and xml under Resources/ that the code names.
	/// </summary>
	public partial class Resource {
		
		public partial class Drawable {
			
			/// <summary>Drawable resource</summary>
			public const int icon = 2131230849;
			
			/// <summary>Drawable resource</summary>
			public const int icon_ot = 2131230850;
		}
		
		public partial class Layout {
			
			/// <summary>Layout resource</summary>
			public const int Tabs = 2131492895;
			
			/// <summary>Layout resource</summary>
			public const int Toolbar = 2131492896;
		}
		
		public partial class Style {
			
			/// <summary>Style resource</summary>
			public const int MainTheme_Splash = 2131821005;
		}
		
		public partial class Xml {
			
			/// <summary>Xml resource</summary>
			public const int usb_device_filter = 2132017152;
		}
	}
}
#pragma warning restore 1591
