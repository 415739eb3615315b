using System.IO;
using System.Windows.Forms;

namespace SingleInstance
{
	/// <summary>
	/// Runs the main form unless another instance of the program holds the lock file, in
	/// which case it returns without opening a second window. FileStream.Lock is a lock
	/// between processes on Windows and under Mono alike.
	/// </summary>
	public static class SingleApplication
	{
		public static void Run(Form mainForm)
		{
			string lockPath = Path.Combine(Path.GetTempPath(), Application.ProductName + ".lock");
			using (FileStream lockFile = new FileStream(lockPath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite))
			{
				try
				{
					lockFile.Lock(0, 1);
				}
				catch (IOException)
				{
					return;
				}
				Application.Run(mainForm);
			}
		}
	}
}
