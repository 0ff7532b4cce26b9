/*
 * Supplies the fruit catalogue and the random picks used by the learning, chart and quiz pages.
 * GetFruits builds a fresh list of Fruit records on every call, always in the same order, so an
 * index taken from one call points at the same fruit in any other call. GenerateTest relies on
 * this: it counts a list of its own and returns indices that callers apply to their own lists.
 * GetRandomNumber draws from one shared Random, which GenerateTest and the quiz both use.
 * GetAppreciationSound lists the praise clips the quiz picks from after a correct answer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
namespace KFC_Xam{
	/// <summary>
	/// Plain record of one fruit. Name is shown as a title and is also built into sound file paths.
	/// Image is a bare file name used as an image source and matched against tapped images. About
	/// is the description text.
	/// </summary>
	public class Fruit
	{
		/// <summary>
		/// Display name; sound paths are built from it verbatim, so renaming a fruit also means
		/// renaming its audio files.
		/// </summary>
		public string Name {
			get;
			set;
		}

		/// <summary>
		/// File name with extension and no folder; Chart compares it with the third segment of a
		/// tapped image's path, and Quiz checks that the tapped file path contains it.
		/// </summary>
		public string Image {
			get;
			set;
		}

		/// <summary>
		/// Long description text shown for the fruit on the learning and chart pages.
		/// </summary>
		public string About {
			get;
			set;
		}
	}

	/// <summary>
	/// Holds no state apart from the shared random generator, so any page can call its methods
	/// without setup.
	/// </summary>
	public static class Helper{
		/// <summary>
		/// Kept as one shared instance so that successive draws continue a single sequence instead
		/// of each call starting a new generator.
		/// </summary>
		static readonly Random random = new Random ();

		/// <summary>
		/// Builds a new list on each call, so a caller can change its copy without affecting
		/// others. The order of entries is the index order used by quiz indices and by the learning
		/// page's browsing. There are 28 entries, so valid indices run from 0 to 27.
		/// </summary>
		public static List<Fruit> GetFruits(){
			var lstFruits = new List<Fruit> ();

			// Index 0; the learning page's index starts here and wraps back here after the last
			// entry.
			lstFruits.Add (new Fruit () {
				Name = "Apple",
				Image = "Apple.png",
				About = "Apple is a Pome fruit. A Pome is a fleshy fruit with thin skin, not formed from the ovary but from another part. The seeds are contained in chamber in the center of fruit. Thousands of varieties of apples are grown world wide. The skin color of apples can range from red to yellow to green. Apple is crispy and juicy fruit.Its size can vary from 2 to 4 inches."
			});

			lstFruits.Add (new Fruit () {
				Name = "Apricot",
				Image = "Apricot.png",
				About = "Apricot is a drupe fruit. Apricot is member of rose family and closely related to peach, plum and cherry. Apricot is a orange - yellow, round fleshy fruit. It skin is smooth and velvetty. Apricot has orange sweet flesh."
			});

			lstFruits.Add (new Fruit () {
				Name = "Avacado",
				Image = "Avacado.png",
				About = "Avocado fruit is botanicaly one seeded berry. Avocado is a ovoid or pear shaped fruit with thin or thick skin. Its skin is glossy green or dark black green, and smooth or bumpy. The flesh of avocado is deep green near the skin and pale yellow nearer the single large seed."
			});

			lstFruits.Add (new Fruit () {
				Name = "Banana",
				Image = "Banana.png",
				About = "Banana is an elongated fruit. Banana is a berry fruit. Flesh of the banana is yellowish-white, creamy, and sweet. When it is ripe its skin peels off easily. Its skin color varies from green,yellow or red depends on the variety."
			});

			lstFruits.Add (new Fruit () {
				Name = "Blackberry",
				Image = "Blackberry.png",
				About = "Blackberry is an aggregate fruit. An aggregate fruit develops from the single flower with multiple pistils. Each fruit within the aggregate is botannically drupe. The size of the fruit vary from one to two inch. It is a juicy fruit with shiny thin skin."
			});

			lstFruits.Add (new Fruit () {
				Name = "Blueberry",
				Image = "Blueberry.png",
				About = "Blueberries are small round to oval fruit with bluish smooth skin and have a powdery, silver-white bloom on the skin. Blueberries are prized for its sweet taste and flavor.  The size of the blueberry varies from the 1/2 inch to 3/4 inch in diameter."
			});

			lstFruits.Add (new Fruit () {
				Name = "Cherry",
				Image = "Cherry.png",
				About = "Cherries are small slightly heart shaped fruit. It has a smooth waxy thin skin. Color of the skin and flesh can vary from dark red to yellow depending on the variety. The flesh is very juicy. Each fruit has a hard seed at center."
			});

			lstFruits.Add (new Fruit () {
				Name = "Coconut",
				Image = "Coconut.png",
				About = "Coconut is large hard-shelled oval nut with a fibrous husk surrounding it. The center section of coconut is cavity filled (when fresh) with fluid or milk. Its skin color varies from green,orange or brown depends on the variety."
			});

			lstFruits.Add (new Fruit () {
				Name = "Cherimoya",
				Image = "Cherimoya.png",
				About = "Cherimoya is a compound fruit. Its secondary name is custard apple. It size can vary from 5 to 7 inches with conical or some what heart shape. It has a green skin and skin type varies depends on the variety. It has a small bumps, slightly indented or smooth skin with patterns. Flesh is creamy,white, soft, juicy,sweet and very fragrant with a custard like consistency."
			});

			lstFruits.Add (new Fruit () {
				Name = "Dates",
				Image = "Dates.png",
				About = "Date is a small oblong fruit of date palm. The fruit can be dark brown, yellowish or reddish in colour.When ripe it has thin or thick skin with dark brownish sweet flesh. It has hard woody seed."
			});

			lstFruits.Add (new Fruit () {
				Name = "Gauva",
				Image = "Gauva.png",
				About = "Guava is round to oval fruit.The size of the fruit vary from 2 to 4 inches.It has pink or white flesh with numerous tiny edible seeds.Edible skin color varies from light green to yellow."
			});

			lstFruits.Add (new Fruit () {
				Name = "Grapes",
				Image = "Grapes.png",
				About = "Grapes are small round to oval berry fruit, growing in clusters. Grapes have very thin smooth skin, with translucent juicy flesh. The color of the skin can vary from black, purple to yellowish green."
			});

			// Name contains a space while Image does not, so any sound path built from Name
			// includes the space.
			lstFruits.Add (new Fruit () {
				Name = "Kiwi Fruit",
				Image = "KiwiFruit.png",
				About = "Kiwi Fruit is cylindrical and egg-shaped fruit, about two inches in size.  It has fuzzy brown skin, bright green flesh, tiny black edible seeds and a creamy white center."
			});

			lstFruits.Add (new Fruit () {
				Name = "Lychee",
				Image = "Lychee.png",
				About = "Lychee is oval to rounded heart shaped and the bumpy skin is red in color. Once you peel the skin off, the crisp juicy flesh of a lychee fruit is white or pinkish, translucent and glossy like the consistency of a grape, but the taste is sweeter. Lychees have a sub acid sweet taste and have a wonderful freshness to them that is hard to describe. The lychee fruit is about 1½ to 2 inches in size."
			});

			lstFruits.Add (new Fruit () {
				Name = "Mango",
				Image = "Mango.png",
				About = "Mango is plump, egg or kidney-shaped, compressed sideways with a slightly pointed end.It is the most popular fruit in the World and known as king of fruits. It is smooth-skinned fruit with a beautiful, sensuous feel and sweet aroma. The shape and size of Mango can vary considerably, as well as our flavour and colour."
			});

			lstFruits.Add (new Fruit () {
				Name = "Muskmelon",
				Image = "Muskmelon.png",
				About = "Muskmelon is white or yellow skin with pale green to green flesh. It is about 15-20cm in diameter, and round to oval in shape. The flesh of muskmelon is thin, firm, moist, sweet and succulent with seeds in the centre."
			});

			lstFruits.Add (new Fruit () {
				Name = "Orange",
				Image = "Orange.png",
				About = "Orange comes in the size and shape of a tennis ball, with a skin, or rind, of varying thickness. The seeds are contained in the center of fruit. Orange is the best known citrus fruit and available all around the world. It is moist and juicy and are best for juicing. Its size can vary from 2-4 inches."
			});

			lstFruits.Add (new Fruit () {
				Name = "Papaya",
				Image = "Papaya.png",
				About = "Papaya is spherical or pear-shaped fruits. Its flesh is a rich orange color, with either yellow or pink hues. The center section of papaya is cavity is filled wiht numerous round, wrinkled black seeds, the size of peas. Its size vary from 3 inches to 20 inches."
			});

			lstFruits.Add (new Fruit () {
				Name = "Peach",
				Image = "Peach.png",
				About = "Peach is round with a shallow groove running down one side. Its thin skin is soft and fuzzy, yellow to orange with a red blush. The flesh is sweet and juicy, yellow or white, around a single large, hard, wrinkled stone in the center. Its size can vary from 2 to 3 inches."
			});

			lstFruits.Add (new Fruit () {
				Name = "Pear",
				Image = "Pear.png",
				About = "Pear is pear-shaped with a distinct waist tapering to the stem. It comes in various sizes, shapes and colours. The skin of pear is slightly rough, yellowish when ripe, and encloses a crisp, juicy, white flesh. The seeds are contained in the chamber in center of fruit. The flesh color is white to creamy-white."
			});

			lstFruits.Add (new Fruit () {
				Name = "Pineapple",
				Image = "Pineapple.png",
				About = "Pineapple is oval-shaped, 20-30cm long and 10-15cm wide. It is tuft of short, sharp, grey-green leaves rising from top. Skin of pineapple is rough and sharp, pointed tip which curls upwards.  It is juicy, slightly fibrous segments, formed from each of small fruits, attached to a firm central core."
			});

			lstFruits.Add (new Fruit () {
				Name = "Plum",
				Image = "Plum.png",
				About = "Plum is round to oval with a smooth skin that is purple, red, yellow or green, often with a whitish bloom. The flesh is juicy and sweet to tart, around a single hard, flattened stone in the center. Its size can vary from 1 to 3 inches."
			});

			lstFruits.Add (new Fruit () {
				Name = "Pomegranate",
				Image = "Pomegranate.png",
				About = "The pomegranate is oval shaped fruit and red in color on the outside. Inside the pomegranate fruit, there are many small seeds. On opening the pomegranate fruit skin there are little fruit sacs inside that. It is nutritionally rich fruit with unique flavor, taste, and heath promoting characteristics. Its size can vary from 2 to 4 inches."
			});

			lstFruits.Add (new Fruit () {
				Name = "Raspberry",
				Image = "Raspberry.png",
				About = "Raspberry is 1.5-2cm long, cylinder-shaped, with deep red colouring and a sweet flavour. It is king of berries. It is collection of tiny fruits, each with its own seed covered in red skin and flesh. It is ruby in red."
			});

			lstFruits.Add (new Fruit () {
				Name = "Carambola",
				Image = "Carambola.png",
				About = "Carambola is also known as starfruit. It size varies from 2 to 6 inches and its shape is like star.  It contains 10 to 12 flat light brown seeds. The skin is thin, smooth, and waxy and turns a light to dark yellow when ripe. "
			});

			lstFruits.Add (new Fruit () {
				Name = "Strawberry",
				Image = "Strawberry.png",
				About = "Strawberry is long, soft, red, plump and heart-shaped.It is sweet, succulent, easy to eat. It contains 200 seeds on average and only fruit and the only fruit with the seeds outside. It size can vary from 2-5 centimeters."
			});

			lstFruits.Add (new Fruit () {
				Name = "Watermelon",
				Image = "Watermelon.png",
				About = "Watermelon belong to the melon family and can be round, soccer ball-size or an elongated, egg shape with smooth, hard, thick, green or yellow skin or rind. Its  flesh can vary from red to yellow and our dark brown seeds are arranged around our centre."
			});


			// Last entry, index 27; entries added after it extend the index range that
			// GenerateTest and the learning page cycle through.
			lstFruits.Add (new Fruit () {
				Name = "Sapodilla",
				Image = "Sapodilla.png",
				About = "Sapodilla is round to oval fruit. It is brown in color with sandy “kiwifruit like” outer surface. Its flesh ranges from a pale yellow to an earthy brown color. It contains 3-10 black, smooth, shiny bean shaped, inedible seeds located at its center. It tastes sweet and malty flavor. Its size vary from 4-8 cm in diameter."
			});

			return lstFruits;
		}

		/// <summary>
		/// Picks six distinct indices into the fruit list by rejection: draw, discard if already
		/// chosen, keep otherwise. Example with 28 fruits: the draws 5, 12, 5, 0, 27, 3, 19 give
		/// [5, 12, 0, 27, 3, 19], and the second 5 is discarded without advancing the counter.
		/// </summary>
		public static List<int> GenerateTest(){
			List<int> generatedTest = new List<int> ();
			// Only the count is used; a fresh list is built just to learn how many indices are
			// valid.
			var lstFruits = GetFruits ();
			// The counter starts at 1 and the loop runs while it is below 7, which means exactly
			// six accepted picks.
			int i = 1;
			int randomGenerator;
			// Ends only once six distinct values have been drawn, which requires at least six
			// fruits in the list.
			while(i<7){
				randomGenerator = GetRandomNumber (lstFruits.Count);
				// A duplicate is rejected without incrementing i, so the number of draws can
				// exceed six. The result keeps draw order, which Quiz uses as the order of its
				// image slots.
				if (!generatedTest.Contains (randomGenerator)) {
					generatedTest.Add(randomGenerator);
					i++;
				}
			}
			return generatedTest;
		}

		/// <summary>
		/// Returns a value from 0 up to lstCount - 1, because the upper bound is exclusive, so
		/// passing a list's Count yields a valid index for a non-empty list. For lstCount 6 the
		/// result is one of 0 to 5. A count of 0 returns 0.
		/// </summary>
		public static int GetRandomNumber(int lstCount){
			return random.Next (0,lstCount);
		}

		/// <summary>
		/// Returns six relative clip paths in a new list; Quiz picks one at random each round and
		/// plays it after a correct tap.
		/// </summary>
		public static List<string> GetAppreciationSound ()
		{
			List<string> sounds = new List<string>();

			sounds.Add("Sounds/Awesome.mp3");
			sounds.Add("Sounds/WellDone.mp3");
			// The apostrophe is part of the path, so the audio file's name must contain it
			// exactly.
			sounds.Add("Sounds/That'sCorrect.mp3");
			sounds.Add("Sounds/GreatJob.mp3");
			sounds.Add("Sounds/Perfect.mp3");
			sounds.Add("Sounds/VeryGood.mp3");

			return sounds;
		}
	}
}
