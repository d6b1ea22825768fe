using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EldaVio.Pages.Cells
{
	public partial class FormReviewDataGridDataTemplate : ResourceDictionary
	{
	}
}
