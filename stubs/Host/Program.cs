// A plain stand-in for the phone that runs KFC_Xam: it starts App in a terminal, shows the top page as
// text (one line a visible view, tappable ones numbered), taps a view by its number and prints sounds
// and the store page instead of playing or opening them. No pictures, audio, store or ads.
using System;
using System.Collections.Generic;
using KFC_Xam;
using Xamarin.Forms;
namespace Host {
	class Audio : IAudio {
		public void PlayAudioFile (string fileName) {
			Console.WriteLine ("play " + fileName);
		}
	}

	class Native : INative {
		public void RateAndReview () {
			Console.WriteLine ("the store page to rate and review KFC_Xam is opened");
		}
	}

	static class Program {
		static void Main () {
			DependencyService.RegisterSingleton<IAudio> (new Audio ());
			DependencyService.RegisterSingleton<INative> (new Native ());
			var navigation = (NavigationPage) new App ().MainPage;
			var tappable = new List<View> ();
			Console.WriteLine ("a number taps that view, back goes back, an empty line shows the page again, quit ends");
			for (var line = ""; line != null && line != "quit"; line = Console.ReadLine ()) {
				//back is the phone's back key; a number taps that view
				if (line == "back")
					navigation.PopAsync ();
				else if (int.TryParse (line, out var number) && number > 0 && number <= tappable.Count)
					tappable [number - 1].GestureRecognizers [0].SendTapped (tappable [number - 1]);
				tappable.Clear ();
				Show (((ContentPage) navigation.CurrentPage).Content, tappable);
			}
		}

		static void Show (View view, List<View> tappable) {
			//Hidden views and what they hold are left out
			if (!view.IsVisible)
				return;
			var number = "";
			if (view.GestureRecognizers.Count > 0) {
				tappable.Add (view);
				number = tappable.Count + ") ";
			}
			if (view is Label label)
				Console.WriteLine (number + label.Text);
			else if (view is Image image)
				Console.WriteLine (number + "[" + ((FileImageSource) image.Source).File + "]");
			else if (view is ContentView content)
				if (content.Content == null)
					Console.WriteLine (number + "[" + view.GetType ().Name + "]");
				else
					Show (content.Content, tappable);
			else if (view is Layout layout)
				foreach (var child in layout.Children)
					Show (child, tappable);
		}
	}
}
