// Stands in for what the Xamarin.Forms build generates from Learn.xaml: its x:Name fields and InitializeComponent.
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace KFC_Xam {
	public partial class Learn {
		private Image fruitImage;
		private Label fruitName;
		private Label fruitDescription;

		private void InitializeComponent () {
			this.LoadFromXaml (typeof (Learn));
		}
	}
}
