/*
 * Declares an empty public class, AudioStreamManager, with no members.
 */
namespace BrireTo.SDK.BraviRa.Models
{
	public class AudioStreamManager
	{
		
	}
}
