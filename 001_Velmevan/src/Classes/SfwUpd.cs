using System;

namespace Velmevan.Classes
{
	/// <summary>
	/// Holds info about the latest available version.
	/// </summary>
	public struct DownloadedVersionInfo
	{
		public bool error;
		public System.Version latestVersion;
		public string installerUrl, homeUrl;
	}

	/// <summary>
	/// Information for <see cref="DelegateDownloadInstallerFinished"/>
	/// </summary>
	public struct DownloadInstallerInfo
	{
		public bool error;
		public string path;
	}

	/// <summary>
	/// Called when the update check ends, with the fetched version details.
	/// </summary>
	public delegate bool DelegateCheckForUpdateFinished(DownloadedVersionInfo versionInfo);

	/// <summary>
	/// Called when the installer download ends.
	/// </summary>
	public delegate void DelegateDownloadInstallerFinished(DownloadInstallerInfo info);
}
