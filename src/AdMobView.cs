/*
 * Empty content view; it adds no children, properties or behaviour.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace KFC_Xam
{
	public class AdMobView : ContentView
	{
		public AdMobView()
		{
		}
	}
}
