using System;
using Xamarin.Forms;
namespace KFC_Xam {	
	public partial class Menu : ContentPage {

		public Menu (){

			//Display loaded XAML file from Menu.xaml
			InitializeComponent ();

			//Hide default navigation bar
			NavigationPage.SetHasNavigationBar(this,false);
		}

		private async void OnTappedLearn(object sender, EventArgs e) {
			//Push Learn to Navigation Queue
			await Navigation.PushAsync (new Learn ());
		}

		private async void OnTappedQuiz(object sender, EventArgs e) {
			//Push Quiz to Navigation Queue
			await Navigation.PushAsync (new Quiz ());
		}

		private async void OnTappedChart(object sender, EventArgs e) {
			//Push Chart to Navigation Queue
			await Navigation.PushAsync (new Chart ());
		}

		/// <summary>
		/// INative has to be registered before this tap. If it is not, Get gives null and this call
		/// throws.
		/// </summary>
		private void OnTappedRate(object sender, EventArgs e) {
			//Open the store page to rate and review the app
			DependencyService.Get<INative> ().RateAndReview ();
		}
	}
}
