using Xamarin.Forms;
namespace KFC_Xam {
	/// <summary>
	/// Menu is wrapped in a NavigationPage so pages pushed from it can return with
	/// Navigation.PopAsync.
	/// </summary>
	public class App : Application {
		public App ()	{
			// The root page of your application
			MainPage = new NavigationPage(new Menu());
		}

		protected override void OnStart (){
		}

		protected override void OnSleep()	{
		}

		protected override void OnResume()
		{
		}
	}
}
