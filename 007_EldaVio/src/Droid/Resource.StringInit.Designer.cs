#pragma warning disable 1591

namespace EldaVio.Droid {
	
	
	/// <summary>
	/// Resource designer class
	/// </summary>
	public partial class Resource {
		
		/// <summary>
		/// The resource identifiers found in the Resources/values/strings.xml Android resources file.
		/// </summary>
		public partial class String {
			
			static String() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			private String() {
			}
		}
	}
}
#pragma warning restore 1591
