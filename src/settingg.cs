/*
 * Hides ammo icons to match MAxAmmo. Each frame, the block whose value equals MAxAmmo deactivates
 * every icon from index MAxAmmo up to 11 and leaves indices 0 to MAxAmmo-1 as they are, so aMMO
 * needs at least twelve entries. Icons are only ever turned off here, never back on, so raising
 * MAxAmmo does not bring hidden icons back.
 */
using UnityEngine;

public class settingg : MonoBehaviour
{
    /// <summary>
    /// Icons are in display order: index 11 is hidden first and index 0 last.
    /// </summary>
    public GameObject[] aMMO;
    /// <summary>
    /// This is the number of icons left showing. A value of 12 or more, or below 0, matches no
    /// block and hides nothing.
    /// </summary>
    public int MAxAmmo;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
       // Example: MAxAmmo 11 hides only index 11 and leaves eleven icons, 0 to 10.
       if (MAxAmmo == 11){
            // This runs every frame while MAxAmmo stays the same, and calling SetActive(false) on
            // an icon that is already hidden changes nothing.
            aMMO[11].SetActive(false);
        }

        // Each block tests a different exact value, so only one block runs per frame.
        if (MAxAmmo == 10){
            aMMO[11].SetActive(false);
            aMMO[10].SetActive(false);
        }

        if (MAxAmmo == 9){
            aMMO[11].SetActive(false);
            aMMO[10].SetActive(false);
            aMMO[9].SetActive(false);
        }

        if (MAxAmmo == 8){
            aMMO[11].SetActive(false);
            aMMO[10].SetActive(false);
            aMMO[9].SetActive(false);
            aMMO[8].SetActive(false);
           
        }

        if (MAxAmmo == 7){
            aMMO[11].SetActive(false);
            aMMO[10].SetActive(false);
            aMMO[9].SetActive(false);
            aMMO[8].SetActive(false);
            aMMO[7].SetActive(false);
        
        }
        

        // At 6, indices 6 through 11 are hidden, so six icons go and six stay.
        if (MAxAmmo == 6){
            aMMO[11].SetActive(false);
            aMMO[10].SetActive(false);
            aMMO[9].SetActive(false);
            aMMO[8].SetActive(false);
            aMMO[7].SetActive(false);
            aMMO[6].SetActive(false);
           
        }
        if (MAxAmmo == 5){
            aMMO[11].SetActive(false);
            aMMO[10].SetActive(false);
            aMMO[9].SetActive(false);
            aMMO[8].SetActive(false);
            aMMO[7].SetActive(false);
            aMMO[6].SetActive(false);
            aMMO[5].SetActive(false);
           
        }

        if (MAxAmmo == 4){
            aMMO[11].SetActive(false);
            aMMO[10].SetActive(false);
            aMMO[9].SetActive(false);
            aMMO[8].SetActive(false);
            aMMO[7].SetActive(false);
            aMMO[6].SetActive(false);
            aMMO[5].SetActive(false);
            aMMO[4].SetActive(false);
            
        }

        if (MAxAmmo == 3){
            aMMO[11].SetActive(false);
            aMMO[10].SetActive(false);
            aMMO[9].SetActive(false);
            aMMO[8].SetActive(false);
            aMMO[7].SetActive(false);
            aMMO[6].SetActive(false);
            aMMO[5].SetActive(false);
            aMMO[4].SetActive(false);
            aMMO[3].SetActive(false);
        }
        

        if (MAxAmmo == 2){
            aMMO[11].SetActive(false);
            aMMO[10].SetActive(false);
            aMMO[9].SetActive(false);
            aMMO[8].SetActive(false);
            aMMO[7].SetActive(false);
            aMMO[6].SetActive(false);
            aMMO[5].SetActive(false);
            aMMO[4].SetActive(false);
            aMMO[3].SetActive(false);
            aMMO[2].SetActive(false);
        }

        if (MAxAmmo == 1){
            aMMO[11].SetActive(false);
            aMMO[10].SetActive(false);
            aMMO[9].SetActive(false);
            aMMO[8].SetActive(false);
            aMMO[7].SetActive(false);
            aMMO[6].SetActive(false);
            aMMO[5].SetActive(false);
            aMMO[4].SetActive(false);
            aMMO[3].SetActive(false);
            aMMO[2].SetActive(false);
            aMMO[1].SetActive(false);
        }

        // At 0, all twelve icons are hidden.
        if (MAxAmmo == 0){
            aMMO[11].SetActive(false);
            aMMO[10].SetActive(false);
            aMMO[9].SetActive(false);
            aMMO[8].SetActive(false);
            aMMO[7].SetActive(false);
            aMMO[6].SetActive(false);
            aMMO[5].SetActive(false);
            aMMO[4].SetActive(false);
            aMMO[3].SetActive(false);
            aMMO[2].SetActive(false);
            aMMO[1].SetActive(false);
            aMMO[0].SetActive(false);
        }
    }
}
