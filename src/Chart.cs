using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace KFC_Xam {	
	public partial class Chart : ContentPage {

		List<Fruit> lstFruits;

		public Chart (){

			//Display loaded XAML file from Chart.xaml
			InitializeComponent ();

			//Hide default navigation bar
			NavigationPage.SetHasNavigationBar(this,false);

			//Get list of Fruits from Helper.cs
			lstFruits = Helper.GetFruits ();
		}

		private async void OnTappedMenu(object sender, EventArgs e) {
			//Pop out to Menu from Navigation Queue
			await  Navigation.PopAsync();
		}

		private async void OnTappedImage(object sender, EventArgs e) {
			//Search details for the fruit
			var fileImageSource = (sender as Image).Source as FileImageSource;
			// Takes the third '/'-separated segment of the tapped image's file, so "a/b/Apple.png"
			// gives "Apple.png". That segment must equal a Fruit.Image exactly for the lookup
			// below to find a fruit.
			var filename = fileImageSource.File.Split ('/') [2];
			var selectedFruit = lstFruits.Where (x => x.Image.Equals (filename)).FirstOrDefault();
			description.Text = selectedFruit.About;
			title.Text = selectedFruit.Name;
			// White at 0.2 opacity dims the grid behind the description popup. OnTappedClose
			// restores both values.
			dialogGrid.BackgroundColor = Color.White;
			dialogGrid.Opacity = 0.2;
			dialogText.IsVisible = true;

		}

		private async void OnTappedClose(object sender, EventArgs e) {
			//Close the popup window
			dialogGrid.BackgroundColor = Color.Transparent;
			dialogGrid.Opacity = 0.0;
			dialogText.IsVisible = false;
		}
	}
}
