// Stand-in for the ad plugin's Demo_Admob script: an ad service, not rebuilt. GameStatus sets
// whether the banner would show ("hidden" or "visible"); this shows no ad.
public class Demo_Admob : UnityEngine.MonoBehaviour
{
    public static string currentvis;
}
