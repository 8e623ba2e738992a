namespace BrireTo.SDK.VelveDor
{
	public static class ViewModelFactory
	{
	}
}
