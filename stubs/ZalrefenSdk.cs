// Stand-in for the ad SDK that the game calls (ZalrefenSdk): ads are not rebuilt here, so no banner
// shows and no interstitial ever loads. DoneWithAds stays NotLoaded unless a test sets it itself.
public enum InterstitalState
{
    Loaded,
    Closed,
    Modest,
    NotLoaded
}

public class ZalrefenSdk
{
    public static readonly ZalrefenSdk Instance = new ZalrefenSdk();
    public InterstitalState DoneWithAds = InterstitalState.NotLoaded;

    public void HideBanner()
    {
    }

    public void ShowSequence(int sequence)
    {
    }
}
