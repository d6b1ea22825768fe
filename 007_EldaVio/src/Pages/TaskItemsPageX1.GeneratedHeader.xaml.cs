#pragma warning disable
namespace EldaVio.Pages
{
	using System.Runtime.CompilerServices;
    using Xamarin.Forms.Xaml;
	
	
	[global::Xamarin.Forms.Xaml.XamlFilePathAttribute("C:\\Develop\\xamarinclient\\EldaVio\\EldaVio\\Pages\\TaskItemsPageX1.xaml")]
	[global::Xamarin.Forms.Xaml.XamlCompilationAttribute(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
	public partial class TaskItemsPageX1 : global::Xamarin.Forms.ContentPage
	{
	}
}
