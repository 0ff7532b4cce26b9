/*
 * Drives the app through the Xamarin.Forms replacement. Each test builds a fresh App, finds the
 * visible images of the top page, taps one by its file name through its first gesture recognizer,
 * and checks the navigation stack, label texts, image files, played sounds and store calls. The
 * constructor registers the test class itself as IAudio and INative, so every sound the app plays
 * is recorded in played and every rating request is counted in rated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using KFC_Xam;
using Xamarin.Forms;
using Xunit;
namespace KFC_Xam.Tests {
	// One class: the tests register into DependencyService and so run one at a time
	public class AppTests : IAudio, INative {
		/// <summary>
		/// Every read and write is locked because the quiz test polls this list while the next
		/// round's sound arrives after a delay.
		/// </summary>
		readonly List<string> played = new List<string> ();
		int rated;
		readonly NavigationPage navigation;
		readonly List<Fruit> fruits = Helper.GetFruits ();

		public AppTests () {
			DependencyService.RegisterSingleton<IAudio> (this);
			DependencyService.RegisterSingleton<INative> (this);
			// The services are registered before App is built, so any page that looks them up
			// finds this instance.
			navigation = (NavigationPage) new App ().MainPage;
		}

		public void PlayAudioFile (string fileName) {
			lock (played)
				played.Add (fileName);
		}

		public void RateAndReview () {
			rated++;
		}

		string LastPlayed () {
			lock (played)
				return played.LastOrDefault ();
		}

		//The visible images of the top page, depth first
		List<Image> Images (View view = null) {
			// With no view given, the walk starts at the top page's Content. A hidden view drops
			// its whole subtree, as in the host's Show.
			view = view ?? ((ContentPage) navigation.CurrentPage).Content;
			if (!view.IsVisible)
				return new List<Image> ();
			if (view is Image image)
				return new List<Image> { image };
			if (view is ContentView content)
				return content.Content == null ? new List<Image> () : Images (content.Content);
			return view is Layout layout ? layout.Children.SelectMany (Images).ToList () : new List<Image> ();
		}

		static string File (Image image) => ((FileImageSource) image.Source).File;

		void Tap (string file) {
			// Single throws if no visible image, or more than one, uses that file. A typo or a
			// duplicated picture fails here, not at the later assert.
			var image = Images ().Single (x => File (x) == file);
			image.GestureRecognizers [0].SendTapped (image);
		}

		T Field<T> (string name) {
			var page = navigation.CurrentPage;
			// Reads the private field that the XAML loader filled from x:Name. An unknown name
			// makes GetField return null and throw.
			return (T) page.GetType ().GetField (name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue (page);
		}

		[Fact]
		public void MenuOpensEachPageAndTheMenuImageComesBack () {
			Assert.IsType<Menu> (navigation.CurrentPage);
			Assert.IsType<AdMobView> (((StackLayout) ((Menu) navigation.CurrentPage).Content).Children.Last ());
			// After each page, tapping Menu.png must bring the Menu page back to the top of the
			// stack.
			foreach (var (file, page) in new [] { ("Learn.png", typeof (Learn)), ("Quiz.png", typeof (Quiz)), ("Chart.png", typeof (Chart)) }) {
				Tap (file);
				Assert.IsType (page, navigation.CurrentPage);
				Tap ("Menu.png");
				Assert.IsType<Menu> (navigation.CurrentPage);
			}
		}

		[Fact]
		public void RateReachesTheStore () {
			Tap ("Rate.png");
			Assert.Equal (1, rated);
		}

		[Fact]
		public void LearnStepsWithNameDescriptionImageAndSound () {
			Tap ("Learn.png");
			Assert.Equal ("Apple", Field<Label> ("fruitName").Text);
			Assert.Equal (fruits [0].About, Field<Label> ("fruitDescription").Text);
			Tap ("Right.png");
			Assert.Equal ("Apricot", Field<Label> ("fruitName").Text);
			Assert.Equal (fruits [1].About, Field<Label> ("fruitDescription").Text);
			Assert.Equal ("Apricot.png", File (Field<Image> ("fruitImage")));
			Assert.Equal ("Sounds/FruitName/Apricot.mp3", LastPlayed ());
		}

		[Fact]
		public void LearnWrapsAroundBothWays () {
			Tap ("Learn.png");
			// Left from the first fruit wraps to the last one, Sapodilla, and Right from there
			// wraps back to Apple.
			Tap ("Left.png");
			Assert.Equal ("Sapodilla", Field<Label> ("fruitName").Text);
			Tap ("Right.png");
			Assert.Equal ("Apple", Field<Label> ("fruitName").Text);
		}

		//The six quiz images, and the fruit that the last sound asks for
		List<string> Shown () => Images ().Skip (1).Select (File).ToList ();

		/// <summary>
		/// Null when the last sound is not a fruit's name sound, such as the appreciation sound.
		/// The wait loop below polls for that.
		/// </summary>
		Fruit Asked () => fruits.FirstOrDefault (x => "Sounds/" + x.Name + ".mp3" == LastPlayed ());

		[Theory]
		[InlineData (null)]
		[InlineData ("Kiwi Fruit")]
		public async Task QuizBuzzesAWrongTapAndPraisesTheRightOneThenAsksAgain (string name) {
			Tap ("Quiz.png");
			//Open the quiz again until it asks for the fruit named
			for (var round = 0; round < 2000 && name != null && Asked ().Name != name; round++) {
				Tap ("Menu.png");
				Tap ("Quiz.png");
			}
			var shown = Shown ();
			var asked = Asked ();
			Assert.Equal (6, shown.Distinct ().Count ());
			Assert.Contains (asked.Image, shown);
			Tap (shown.First (x => x != asked.Image));
			Assert.Equal ("Sounds/WrongBuzzer.mp3", LastPlayed ());
			// A wrong tap leaves the six images in place.
			Assert.Equal (shown, Shown ());
			Tap (asked.Image);
			Assert.Contains (LastPlayed (), Helper.GetAppreciationSound ());
			//The new round comes about 1.2 s later
			for (var wait = 0; wait < 50 && Asked () == null; wait++)
				await Task.Delay (100);
			// The loop waits at most 50 × 100 ms, which is 5 s.
			Assert.NotNull (Asked ());
		}

		[Theory]
		[InlineData ("Mango")]
		[InlineData ("Peach")]
		[InlineData ("Plum")]
		public void ChartShowsTheTappedFruitAndCloseHidesIt (string name) {
			Tap ("Chart.png");
			// The chart's images after the first are the Images/Chart/ pictures of every fruit, in
			// the order GetFruits returns them.
			Assert.Equal (fruits.Select (x => "Images/Chart/" + x.Image), Images ().Skip (1).Select (File));
			Tap ("Images/Chart/" + name + ".png");
			Assert.Equal (name, Field<Label> ("title").Text);
			Assert.Equal (fruits.Single (x => x.Name == name).About, Field<Label> ("description").Text);
			//The description tells of the fruit itself
			Assert.StartsWith (name + " is", Field<Label> ("description").Text);
			Assert.True (Field<StackLayout> ("dialogText").IsVisible);
			Assert.Equal (Color.White, Field<Grid> ("dialogGrid").BackgroundColor);
			Tap ("Close.png");
			Assert.False (Field<StackLayout> ("dialogText").IsVisible);
			Assert.Equal (0.0, Field<Grid> ("dialogGrid").Opacity);
		}

		[Fact]
		public void GenerateTestGivesSixDifferentFruitsInRange () {
			for (var round = 0; round < 100; round++) {
				var test = Helper.GenerateTest ();
				Assert.Equal (6, test.Distinct ().Count ());
				// Each value must be a valid index into the fruit list, from 0 to Count − 1.
				Assert.All (test, x => Assert.InRange (x, 0, fruits.Count - 1));
			}
		}
	}
}
