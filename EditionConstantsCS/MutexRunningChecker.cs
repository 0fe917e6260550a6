using System;
using System.Threading;

namespace EditionConstantsCS
{
	public static class MutexRunningChecker
	{
		/// <summary>
		/// Returns true if a mutex with this name exists, also when access to it is denied. Any
		/// other failure reads as not running.
		/// </summary>
		public static bool IsRunning(string strMutex)
		{
			bool running = false;
			try
			{
				Mutex mutex = Mutex.OpenExisting(strMutex);
				running = true;
				mutex.Close();
			}
			catch (UnauthorizedAccessException)
			{
				running = true;
			}
			catch
			{
			}
			return running;
		}
	}
}
