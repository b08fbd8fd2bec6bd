// Stand-in for the engine's ad service (not the service): it shows no real ad, it prints one.
namespace UnityEngine.Advertisements {
	public static class Advertisement {
		internal static string gameId;

		public static void Initialize(string appId, bool testMode) {
			gameId = appId;
		}

		public static bool isReady() {
			return gameId != null;
		}

		public static void Show() {
			Host.Print("ad shown");
		}
	}
}
