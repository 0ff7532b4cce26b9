// The XAML loader of the Xamarin.Forms replacement: builds a page's views from its embedded .xaml.
using System;
using System.Collections;
using System.Globalization;
using System.Reflection;
using System.Xml.Linq;
namespace Xamarin.Forms.Xaml {
	public static class Extensions {
		static readonly XName name = XName.Get ("Name", "http://schemas.microsoft.com/winfx/2009/xaml");

		public static TXaml LoadFromXaml<TXaml> (this TXaml view, Type callingType) {
			//Read <Namespace>.<Page>.xaml from the page's assembly
			using (var stream = callingType.Assembly.GetManifestResourceStream (callingType.FullName + ".xaml"))
				Fill (view, view, XElement.Load (stream));
			return view;
		}

		static void Fill (object page, object target, XElement element) {
			//Attributes: x:Name into the page's field, events to the page's handlers, the rest as properties
			var type = target.GetType ();
			foreach (var attribute in element.Attributes ()) {
				var member = attribute.Name.LocalName;
				if (attribute.Name == name)
					page.GetType ().GetField (attribute.Value, BindingFlags.Instance | BindingFlags.NonPublic).SetValue (page, target);
				else if (type.GetEvent (member) is EventInfo e)
					e.AddEventHandler (target, Delegate.CreateDelegate (e.EventHandlerType, page, attribute.Value));
				else if (type.GetProperty (member) is PropertyInfo property)
					property.SetValue (target, Convert (attribute.Value, property.PropertyType));
			}
			//Child elements: property elements such as Image.GestureRecognizers, else Children or Content
			foreach (var child in element.Elements ()) {
				var parts = child.Name.LocalName.Split ('.');
				if (parts.Length == 2)
					foreach (var item in child.Elements ())
						((IList) type.GetProperty (parts [1]).GetValue (target)).Add (Create (page, item));
				else if (type.GetProperty ("Children") is PropertyInfo children)
					((IList) children.GetValue (target)).Add (Create (page, child));
				else
					type.GetProperty ("Content").SetValue (target, Create (page, child));
			}
		}

		static object Create (object page, XElement element) {
			//Default namespace: Xamarin.Forms types; clr-namespace:X: the page's own
			var ns = element.Name.NamespaceName;
			var type = ns.StartsWith ("clr-namespace:")
				? page.GetType ().Assembly.GetType (ns.Substring (14).Split (';') [0] + "." + element.Name.LocalName)
				: typeof (View).Assembly.GetType ("Xamarin.Forms." + element.Name.LocalName);
			var target = Activator.CreateInstance (type);
			Fill (page, target, element);
			return target;
		}

		static object Convert (string value, Type type) {
			if (type == typeof (ImageSource))
				return (ImageSource) value;
			if (type == typeof (Color))
				return typeof (Color).GetField (value).GetValue (null);
			return System.Convert.ChangeType (value, type, CultureInfo.InvariantCulture);
		}
	}
}
