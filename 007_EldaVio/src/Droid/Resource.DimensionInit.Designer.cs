#pragma warning disable 1591

namespace EldaVio.Droid
{
	public partial class Resource
	{
		public partial class Dimension
		{
			
			static Dimension()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Dimension()
			{
			}
		}
	}
}
#pragma warning restore 1591
