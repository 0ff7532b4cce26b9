/*
 * Runs a tap-the-fruit quiz: each round shows six different fruits, plays the name of one of them
 * and waits for the matching tap. PrepareQuiz sets up a round whenever the page appears and after
 * each correct answer. It stores the answer index and the praise clip in fields that
 * CheckCorrectAnswer reads. All six tap handlers route to CheckCorrectAnswer, which plays praise,
 * pauses and starts a new round, or plays a buzzer and leaves the round unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace KFC_Xam {	
	public partial class Quiz : ContentPage {

		string appreciationSound;
		List<Fruit> lstFruits;
		/// <summary>
		/// Index into lstFruits of the fruit whose name was played; PrepareQuiz sets it and
		/// CheckCorrectAnswer compares against it.
		/// </summary>
		int questionRandom;

		public Quiz(){
			InitializeComponent ();

			//Hide default navigation bar
			NavigationPage.SetHasNavigationBar(this,false);

			//Get list of Fruits from Helper.cs
			lstFruits = Helper.GetFruits ();
		}

		protected override void OnAppearing(){ 

			base.OnAppearing ();
			PrepareQuiz();
		}

		private void PrepareQuiz()
		{
			//Generate test #1: Display 6 random fruits and play a random fruit name.
			var generatedFruit = Helper.GenerateTest ();
			// Chooses which of the six slots holds the answer; for example, 2 makes the third
			// image correct.
			var checkAnswerRandom = Helper.GetRandomNumber (generatedFruit.Count);

			//Get appreciation sound when user tap the right answer.
			var appreciation = Helper.GetAppreciationSound ();
			var randomCount = Helper.GetRandomNumber (appreciation.Count);
			appreciationSound = appreciation [randomCount];

			//Display 6 random Fruit images
			questionRandom = generatedFruit [checkAnswerRandom];
			string file = "Sounds/"+ lstFruits[generatedFruit[checkAnswerRandom]].Name +".mp3";
			DependencyService.Get<IAudio>().PlayAudioFile(file);

			//set the image
			one.Source = lstFruits [generatedFruit [0]].Image;
			two.Source = lstFruits [generatedFruit [1]].Image;
			three.Source = lstFruits [generatedFruit [2]].Image;
			four.Source = lstFruits [generatedFruit [3]].Image;
			five.Source = lstFruits [generatedFruit [4]].Image;
			six.Source = lstFruits [generatedFruit [5]].Image;
		}

		private async void OnTappedMenu(object sender, EventArgs e) {
			//Pop out to Menu from Navigation Queue
			await  Navigation.PopAsync();
		}

		private async void OnTappedOne(object sender, EventArgs e)
		{
			CheckCorrectAnswer (sender);
		}

		private async Task<StackLayout> CreatePageContent_Page2()
		{
			var stack = new StackLayout ();

			var declineButton = new Button { Text = "Close" };
			stack.Children.Add(declineButton);
			declineButton.Clicked += (o2, e2) =>
			{
				Navigation.PopModalAsync();
			};

			return stack;
		}


		private async void CheckCorrectAnswer(object sender){
			
			// Contains rather than equality finds the fruit's bare file name inside whatever path
			// the image source holds.
			if (((sender as Image).Source as FileImageSource).File.Contains(lstFruits [questionRandom].Image)) {
				DependencyService.Get<IAudio>().PlayAudioFile(appreciationSound);
				// The 1200 ms pause lets the praise clip play before the next round starts a new
				// fruit name.
				await Task.Run(async () => {
					await Task.Delay(1200);
				});
				PrepareQuiz ();
			} else {
				DependencyService.Get<IAudio>().PlayAudioFile("Sounds/WrongBuzzer.mp3");
			}
		}
		private async void OnTappedTwo(object sender, EventArgs e) {
			CheckCorrectAnswer (sender);
		}

		private async void OnTappedThree(object sender, EventArgs e) {
			CheckCorrectAnswer (sender);
		}

		private async void OnTappedFour(object sender, EventArgs e) {
			CheckCorrectAnswer (sender);
		}

		private async void OnTappedFive(object sender, EventArgs e) {
			CheckCorrectAnswer (sender);
		}

		private async void OnTappedSix(object sender, EventArgs e) {
			CheckCorrectAnswer (sender);
		}
	}
}
