using System.Resources;
using System.Threading;

namespace Shared
{
	/// <summary>
	/// The programs' texts, looked up by key in SR.resx (English, also used for cultures without
	/// their own file) and SR.tr-TR.resx (Turkish, a satellite assembly in bin/tr-TR/).
	/// </summary>
	public static class SR
	{
		private static readonly ResourceManager resources = new ResourceManager("Shared.SR", typeof(SR).Assembly);

		/// <summary>
		/// The text of key for the thread's current UI culture, or null when no resource has the key.
		/// </summary>
		public static string GetString(string key)
		{
			return resources.GetString(key, Thread.CurrentThread.CurrentUICulture);
		}
	}
}
