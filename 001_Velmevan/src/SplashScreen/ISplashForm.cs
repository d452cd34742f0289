namespace SplashScreen
{
	/// <summary>
	/// Splashscreen interface. All functions have to be implemented in the form class.
	/// </summary>
	public interface ISplashForm
	{
		/// <summary>
		/// Replaces the status text shown on the splash form.
		/// </summary>
		void SetStatusInfo(string NewStatusInfo);
	}
}
