// Stand-in for the video ad placements service (UnityEngine.Monetization): no network; a placement
// is ready once the service is initialised (the SDK refuses an empty game id) and while the device
// is online.
namespace UnityEngine.Monetization
{
    public class PlacementContent
    {
        public readonly string placementId;

        public PlacementContent(string placementId) { this.placementId = placementId; }
    }

    public class ShowAdPlacementContent : PlacementContent
    {
        public ShowAdPlacementContent(string placementId) : base(placementId) { }

        public void Show() { Debug.Log("Ad shown: " + placementId); }
    }

    public static class Monetization
    {
        static bool initialized;

        public static void Initialize(string gameId, bool testMode)
        {
            if (string.IsNullOrEmpty(gameId)) { Debug.Log("Monetization initialisation failed: empty game id"); return; }
            initialized = true;
            Debug.Log("Monetization initialised " + gameId);
        }

        public static bool IsReady(string placementId) =>
            initialized && Application.internetReachability != NetworkReachability.NotReachable;

        public static PlacementContent GetPlacementContent(string placementId) =>
            IsReady(placementId) ? new ShowAdPlacementContent(placementId) : null;

        internal static void Reset() { initialized = false; }
    }
}
