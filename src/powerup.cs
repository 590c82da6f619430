/*
 * Holds a random spawn number and, every frame, shows exactly one of three items when the number
 * is 1, 4 or 6.
 */
using UnityEngine;

public class powerup : MonoBehaviour
{
    public GameObject[] powerupp;
    public int Randomspawn; 
    // Start is called before the first frame update
    void Start()
    {
        ShowPower();
    }

    // Update is called once per frame
    void Update()
    {
        // Other values from 0 to 8 change nothing, so the current visibility stays; each item has
        // a 1 in 9 chance per roll.
        if(Randomspawn == 1)
        {
            powerupp[0].SetActive(true);
            powerupp[1].SetActive(false);
            powerupp[2].SetActive(false);

        }
        if(Randomspawn == 4)
        {
            powerupp[1].SetActive(true);
            powerupp[0].SetActive(false);
            powerupp[2].SetActive(false);

        }

        if(Randomspawn == 6)
        {
            powerupp[2].SetActive(true);
            powerupp[1].SetActive(false);
            powerupp[0].SetActive(false);
        }
    }
    public void ShowPower()
    {
        Randomspawn = Random.Range(0,9);
    }
}
