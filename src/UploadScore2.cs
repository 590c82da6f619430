using UnityEngine;

/// <summary>
/// Runs when its object becomes active at game over: saves a new best score, then shows an
/// interstitial.
/// </summary>
public class UploadScore2 : MonoBehaviour
{
    public NewJump5 newjumpScript;
    public CoinManager CoinManagerScript;
    public AdmobTests AdmobTestScript;
    // Start is called before the first frame update
    void Start()
    {
        // Saves only when this run beat the stored high score.
        if(newjumpScript.SaveTrue == true)
        {
            CoinManagerScript.AddCoin2();
        }
        AdmobTestScript.ShowInterstitial();
        
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
