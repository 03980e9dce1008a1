// Stand-in for Unity's ad service: it always has an ad ready, plays none, and reports it finished.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult
	{
		Failed,
		Skipped,
		Finished
	}

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		public static bool IsReady() => true;

		public static void Show(ShowOptions options)
		{
			Console.WriteLine("[ad] the stand-in plays no ad and reports it finished");
			options.resultCallback?.Invoke(ShowResult.Finished);
		}
	}
}
