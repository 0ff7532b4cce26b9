/*
 * Contract for a native rate-and-review action with no arguments or result.
 */
namespace KFC_Xam
{
	public interface INative
	{
		void RateAndReview();
	}
}
