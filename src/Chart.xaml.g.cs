// Stands in for what the Xamarin.Forms build generates from Chart.xaml: its x:Name fields and InitializeComponent.
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace KFC_Xam {
	public partial class Chart {
		private Grid dialogGrid;
		private StackLayout dialogText;
		private Label title;
		private Label description;

		private void InitializeComponent () {
			this.LoadFromXaml (typeof (Chart));
		}
	}
}
