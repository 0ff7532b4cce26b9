// Stands in for what the Xamarin.Forms build generates from Quiz.xaml: its x:Name fields and InitializeComponent.
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace KFC_Xam {
	public partial class Quiz {
		private Image one;
		private Image two;
		private Image three;
		private Image four;
		private Image five;
		private Image six;

		private void InitializeComponent () {
			this.LoadFromXaml (typeof (Quiz));
		}
	}
}
