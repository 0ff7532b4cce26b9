// A small replacement of Xamarin.Forms (served by no registry here): only the members that KFC_Xam,
// its XAML, the stand-in phone and the tests call. It keeps the pages and views; it draws nothing.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
namespace Xamarin.Forms {
	public class Application {
		public Page MainPage { get; set; }

		protected virtual void OnStart () {
		}

		protected virtual void OnSleep () {
		}

		protected virtual void OnResume () {
		}
	}

	public interface INavigation {
		Task PushAsync (Page page);
		Task<Page> PopAsync ();
		Task<Page> PopModalAsync ();
	}

	public class Page {
		/// <summary>
		/// Navigation stays null until the page is pushed here. In Xamarin.Forms, every page has a
		/// non-null Navigation.
		/// </summary>
		public INavigation Navigation { get; internal set; }

		protected internal virtual void OnAppearing () {
		}
	}

	public class ContentPage : Page {
		public View Content { get; set; }
	}

	public class NavigationPage : Page, INavigation {
		readonly List<Page> stack = new List<Page> ();

		public NavigationPage (Page root) {
			PushAsync (root);
		}

		public Page CurrentPage => stack [stack.Count - 1];

		// The stand-in phone draws no navigation bar at all
		public static void SetHasNavigationBar (Page page, bool value) {
		}

		public Task PushAsync (Page page) {
			//Put the page on top and let it appear
			page.Navigation = this;
			stack.Add (page);
			page.OnAppearing ();
			return Task.CompletedTask;
		}

		public Task<Page> PopAsync () {
			//The first page stays; the one below the popped page appears again
			if (stack.Count == 1)
				return Task.FromResult<Page> (null);
			var page = CurrentPage;
			stack.Remove (page);
			CurrentPage.OnAppearing ();
			return Task.FromResult (page);
		}

		public Task<Page> PopModalAsync () {
			//No page is ever pushed as modal
			throw new InvalidOperationException ("PopModalAsync failed because the modal stack is empty.");
		}
	}

	public static class DependencyService {
		static readonly Dictionary<Type, object> implementations = new Dictionary<Type, object> ();

		public static void RegisterSingleton<T> (T implementation) where T : class {
			implementations [typeof (T)] = implementation;
		}

		public static T Get<T> () where T : class {
			return implementations.TryGetValue (typeof (T), out var implementation) ? (T) implementation : null;
		}
	}

	public struct Color {
		public static readonly Color White = new Color (1, 1, 1, 1);
		public static readonly Color Transparent = new Color (1, 1, 1, 0);
		public readonly double R, G, B, A;

		public Color (double r, double g, double b, double a) {
			R = r; G = g; B = b; A = a;
		}
	}

	public class View {
		public bool IsVisible { get; set; } = true;
		public double Opacity { get; set; } = 1;
		public Color BackgroundColor { get; set; }
		public IList<TapGestureRecognizer> GestureRecognizers { get; } = new List<TapGestureRecognizer> ();
	}

	public class TapGestureRecognizer {
		public event EventHandler Tapped;

		public void SendTapped (View sender) {
			Tapped?.Invoke (sender, EventArgs.Empty);
		}
	}

	public class Layout : View {
		public IList<View> Children { get; } = new List<View> ();
	}

	public class StackLayout : Layout {
	}

	public class Grid : Layout {
	}

	public class ContentView : View {
		public View Content { get; set; }
	}

	public class ScrollView : ContentView {
	}

	public class Label : View {
		public string Text { get; set; }
	}

	public class Button : View {
		public string Text { get; set; }
		/// <summary>
		/// Nothing in this stub ever raises Clicked, unlike Xamarin.Forms, where a press raises it.
		/// </summary>
		public event EventHandler Clicked;
	}

	public class Image : View {
		public ImageSource Source { get; set; }
	}

	public class ImageSource {
		public static implicit operator ImageSource (string file) => new FileImageSource { File = file };
	}

	public class FileImageSource : ImageSource {
		public string File { get; set; }
	}
}
