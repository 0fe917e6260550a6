using System.Threading;

namespace EditionConstantsCS
{
	public static class MutexRunningChecker
	{
		/// <summary>
		/// Returns true only if a mutex with this name can be opened. Any failure, including denied
		/// access, reads as not running.
		/// </summary>
		public static bool IsRunning(string strMutex)
		{
			bool running = false;
			try
			{
				Mutex m = Mutex.OpenExisting(strMutex);
				running = true;
				m.Close();
			}
			catch
			{
			}
			return running;
		}
	}
}
