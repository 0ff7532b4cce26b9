using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace KFC_Xam {	
	public partial class Learn : ContentPage {

		List<Fruit> fruits;
		/// <summary>
		/// Starts at 0, the first fruit, and always stays within 0 to fruits.Count - 1.
		/// </summary>
		int i;

		public Learn (){

			//Display loaded XAML file from Learn.xaml
			InitializeComponent ();

			//Hide default navigation bar
			NavigationPage.SetHasNavigationBar(this,false);

			//Get list of Fruits from Helper.cs
			fruits = Helper.GetFruits ();
		}

		private async void OnTappedMenu(object sender, EventArgs e) {
			//Pop out to Menu from Navigation Queue
			await  Navigation.PopAsync();
		}

		private async void OnTappedLeft(object sender, EventArgs e) {
			//Fruit one at a time,  using traverse back mode(decrease index)
			if( i == 0){
				// Moving left from the first fruit wraps to the last, index 27 with 28 fruits.
				i = fruits.Count - 1;
			} else {
				i--;
			}
			fruitName.Text = fruits [i].Name;
			fruitDescription.Text = fruits [i].About;
			fruitImage.Source = fruits [i].Image;
			// Plays "Sounds/FruitName/<Name>.mp3", which is a different folder from the one Quiz
			// uses for the same names.
			DependencyService.Get<IAudio> ().PlayAudioFile ("Sounds/FruitName/" + fruits [i].Name +".mp3");
		}
			
		private async void OnTappedRight(object sender, EventArgs e) {
			//Fruit one at a time,  using traverse forward mode(increase index)
			if (fruits.Count - 1 == i) {
				// Moving right from the last fruit wraps back to index 0.
				i = 0;
			} else {
				i++;
			}
			fruitName.Text = fruits [i].Name;
			fruitDescription.Text = fruits [i].About;
			fruitImage.Source = fruits [i].Image;
			DependencyService.Get<IAudio> ().PlayAudioFile ("Sounds/FruitName/" + fruits [i].Name +".mp3");
		}
	}
}
