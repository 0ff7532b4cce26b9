/*
 * Contract for playing an audio file; pages resolve it through DependencyService.
 */
namespace KFC_Xam
{
	public interface IAudio
	{
		void PlayAudioFile(string fileName);
	}
}
