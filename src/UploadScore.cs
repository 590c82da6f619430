using UnityEngine;

/// <summary>
/// Runs once when its object activates, typically at game over, to save a new high score and show
/// an ad.
/// </summary>
public class UploadScore : MonoBehaviour
{
    public NewJump newjumpScript;
    public CoinManager CoinManagerScript;
    public AdmobTests AdmobTestScript;
    // Start is called before the first frame update
    void Start()
    {
        // Saves only when the run beat the stored high score.
        if(newjumpScript.SaveTrue == true)
        {
            CoinManagerScript.AddCoin1();
        }
        AdmobTestScript.ShowInterstitial();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
