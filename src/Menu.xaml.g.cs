// Stands in for what the Xamarin.Forms build generates from Menu.xaml: its x:Name fields and InitializeComponent.
using Xamarin.Forms.Xaml;
namespace KFC_Xam {
	public partial class Menu {
		private void InitializeComponent () {
			this.LoadFromXaml (typeof (Menu));
		}
	}
}
