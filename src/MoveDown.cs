/*
 * Lays out one ring of obstacle and danger pieces at random. Each time the ball passes through its
 * trigger, it drops the ring lower and lays it out again. Start applies a first layout. Update
 * rerolls both layout numbers every frame, so a pass uses whichever numbers were rolled last. The
 * target height lives on a NextPosition component, and a pass lowers it by 0.25 before MoveDowns
 * reads it. After each pass, the renderers and sphere colliders of three items are switched back
 * on, and the powerup component rerolls which item shows.
 */
using UnityEngine;

public class MoveDown : MonoBehaviour
{
    /// <summary>
    /// Transform whose local Y is set to NextPositionScript.Nextpos on each pass; its local X and Z
    /// are kept as they are.
    /// </summary>
    public Transform UpdatePositionDown;
    /// <summary>
    /// Holds the height Nextpos on a separate component; a pass lowers it by 0.25 there and then
    /// reads it back.
    /// </summary>
    public NextPosition NextPositionScript;
    /// <summary>
    /// Every obstacle layout indexes entries 0 to 7, so this needs at least eight entries; each
    /// layout turns some of them off, leaving gaps.
    /// </summary>
    public GameObject[] ObstaclePieces;
    /// <summary>
    /// Every danger layout indexes entries 0 to 3, so this needs at least four entries.
    /// </summary>
    public GameObject[] DANGERPieces;
    /// <summary>
    /// A pass turns this off and straight back on, so it always ends active; the pair fires the
    /// disable and enable callbacks of its components.
    /// </summary>
    public GameObject HelixPlace;
    /// <summary>
    /// Obstacle layout number from 0 to 7, since Random.Range with ints excludes the upper bound 8.
    /// </summary>
    public int RandomActive;
    /// <summary>
    /// Danger layout number from 0 to 6, from Random.Range(0,7).
    /// </summary>
    public int RandomDanger;
    //POWERUP
    public SphereCollider[] spColider;
    /// <summary>
    /// Paired by index with spColider; entries 0 to 2 of both arrays are switched on together after
    /// each pass.
    /// </summary>
    public MeshRenderer[] meshRend;
    /// <summary>
    /// ShowPower is called on this after each pass to reroll which item is shown.
    /// </summary>
    public powerup Powerupscript;
    // Start is called before the first frame update
    void Start()
    {

        // Rolls both layout numbers once, so the ring has a layout from its first frame, before
        // any pass.
        RandomActive = Random.Range(0,8);
        RandomDanger = Random.Range(0,7);
        // Each obstacle case sets all eight pieces, so the previous layout is fully overwritten.
        // Inactive pieces per case: 0 → {0}, 1 → {1,6}, 2 → {2,7}, 3 → {2,4}, 4 → {0,4,7}, 5 →
        // {2,4,7}, 6 → {2,4,6}, 7 → {2,5,6}. Every case leaves at least one gap.
        if(RandomActive == 0)
        {
            ObstaclePieces[0].SetActive(false);
            ObstaclePieces[1].SetActive(true);
            ObstaclePieces[2].SetActive(true);
            ObstaclePieces[3].SetActive(true);
            ObstaclePieces[4].SetActive(true);
            ObstaclePieces[5].SetActive(true);
            ObstaclePieces[6].SetActive(true);
            ObstaclePieces[7].SetActive(true);

        }
        if(RandomActive == 1)
        {
            ObstaclePieces[0].SetActive(true);
            ObstaclePieces[1].SetActive(false);
            ObstaclePieces[2].SetActive(true);
            ObstaclePieces[3].SetActive(true);
            ObstaclePieces[4].SetActive(true);
            ObstaclePieces[5].SetActive(true);
            ObstaclePieces[6].SetActive(false);
            ObstaclePieces[7].SetActive(true);

        }

        if(RandomActive == 2)
        {
            ObstaclePieces[0].SetActive(true);
            ObstaclePieces[1].SetActive(true);
            ObstaclePieces[2].SetActive(false);
            ObstaclePieces[3].SetActive(true);
            ObstaclePieces[4].SetActive(true);
            ObstaclePieces[5].SetActive(true);
            ObstaclePieces[6].SetActive(true);
            ObstaclePieces[7].SetActive(false);

        }

        if(RandomActive == 3)
        {
            ObstaclePieces[0].SetActive(true);
            ObstaclePieces[1].SetActive(true);
            ObstaclePieces[2].SetActive(false);
            ObstaclePieces[3].SetActive(true);
            ObstaclePieces[4].SetActive(false);
            ObstaclePieces[5].SetActive(true);
           ObstaclePieces[6].SetActive(true);
            ObstaclePieces[7].SetActive(true);
        }

        if(RandomActive == 4)
        {
            ObstaclePieces[0].SetActive(false);
            ObstaclePieces[1].SetActive(true);
            ObstaclePieces[2].SetActive(true);
            ObstaclePieces[3].SetActive(true);
            ObstaclePieces[4].SetActive(false);
            ObstaclePieces[5].SetActive(true);
           ObstaclePieces[6].SetActive(true);
            ObstaclePieces[7].SetActive(false);
        }

        if(RandomActive == 5)
        {
            ObstaclePieces[0].SetActive(true);
            ObstaclePieces[1].SetActive(true);
            ObstaclePieces[2].SetActive(false);
            ObstaclePieces[3].SetActive(true);
            ObstaclePieces[4].SetActive(false);
            ObstaclePieces[5].SetActive(true);
           ObstaclePieces[6].SetActive(true);
            ObstaclePieces[7].SetActive(false);
        }

        if(RandomActive == 6)
        {
            ObstaclePieces[0].SetActive(true);
            ObstaclePieces[1].SetActive(true);
            ObstaclePieces[2].SetActive(false);
            ObstaclePieces[3].SetActive(true);
            ObstaclePieces[4].SetActive(false);
            ObstaclePieces[5].SetActive(true);
           ObstaclePieces[6].SetActive(false);
            ObstaclePieces[7].SetActive(true);
        }

         if(RandomActive == 7)
        {
            ObstaclePieces[0].SetActive(true);
            ObstaclePieces[1].SetActive(true);
            ObstaclePieces[2].SetActive(false);
            ObstaclePieces[3].SetActive(true);
            ObstaclePieces[4].SetActive(true);
           ObstaclePieces[5].SetActive(false);
           ObstaclePieces[6].SetActive(false);
            ObstaclePieces[7].SetActive(true);

        }

        //DANGER
        if(RandomDanger == 0)
        {
            // Case 0 turns all four danger pieces on. Cases 1 to 3 turn off only piece 0, 1 or 2.
            // Case 4 turns off pieces 1 and 2, case 5 pieces 0 and 3, and case 6 pieces 0, 2 and
            // 3. Each case sets all four pieces.
            DANGERPieces[0].SetActive(true);
            DANGERPieces[1].SetActive(true);
            DANGERPieces[2].SetActive(true);
            DANGERPieces[3].SetActive(true);

        }
         if(RandomDanger == 1)
        {
            DANGERPieces[0].SetActive(false);
            DANGERPieces[1].SetActive(true);
            DANGERPieces[2].SetActive(true);
            DANGERPieces[3].SetActive(true);

        }
         if(RandomDanger == 2)
        {
            DANGERPieces[0].SetActive(true);
            DANGERPieces[1].SetActive(false);
            DANGERPieces[2].SetActive(true);
            DANGERPieces[3].SetActive(true);

        }

         if(RandomDanger == 3)
        {
            DANGERPieces[0].SetActive(true);
            DANGERPieces[1].SetActive(true);
            DANGERPieces[2].SetActive(false);
            DANGERPieces[3].SetActive(true);

        }
         if(RandomDanger == 4)
        {
            DANGERPieces[0].SetActive(true);
            DANGERPieces[1].SetActive(false);
            DANGERPieces[2].SetActive(false);
            DANGERPieces[3].SetActive(true);

        }
         if(RandomDanger == 5)
        {
            DANGERPieces[0].SetActive(false);
            DANGERPieces[1].SetActive(true);
            DANGERPieces[2].SetActive(true);
            DANGERPieces[3].SetActive(false);

        }
         if(RandomDanger == 6)
        {
            DANGERPieces[0].SetActive(false);
            DANGERPieces[1].SetActive(true);
            DANGERPieces[2].SetActive(false);
            DANGERPieces[3].SetActive(false);

        }



    }

    // Update is called once per frame
    void Update()
    {
        // Rerolls both numbers every frame without applying them; only MoveDowns applies them, so
        // a pass uses whatever the latest frame rolled.
        RandomActive = Random.Range(0,8);
        RandomDanger = Random.Range(0,7);
    }

    void OnTriggerEnter(Collider other)
    {
        // Only a collider tagged "ball" starts a pass; other triggers are ignored.
        if(other.tag == "ball")
        {
            // Must run before MoveDowns, which reads Nextpos. Example: Nextpos 0 becomes -0.25 on
            // the first pass and -0.5 on the second, so each pass places the ring 0.25 lower in
            // its parent's space.
            NextPositionScript.Nextpos = NextPositionScript.Nextpos - 0.25f;
            HelixPlace.SetActive(false);
            MoveDowns();

            // updatepowerup turns off a renderer and sphere collider of this kind when the ball
            // touches it; this step turns all three pairs here on again after every pass.
            meshRend[0].enabled = true;
            spColider[0].enabled = true;

            meshRend[1].enabled = true;
            spColider[1].enabled = true;

            meshRend[2].enabled = true;
            spColider[2].enabled = true;


            // Rerolls powerup's Randomspawn from 0 to 8; only the values 1, 4 and 6 change which
            // item is visible.
            Powerupscript.ShowPower();



        }
    }

   public void MoveDowns()
    {
        // Only Y changes; X and Z are copied from the current local position. The method is
        // public, so a call that does not lower Nextpos first keeps the ring at the same height
        // but still gives it a new layout.
        UpdatePositionDown.localPosition = new Vector3(UpdatePositionDown.localPosition.x, NextPositionScript.Nextpos, UpdatePositionDown.localPosition.z);
        // Restores HelixPlace after OnTriggerEnter turned it off.
        HelixPlace.SetActive(true);
         // Same obstacle table as in Start, applied with the number Update rolled last.
         if(RandomActive == 0)
        {
            ObstaclePieces[0].SetActive(false);
            ObstaclePieces[1].SetActive(true);
            ObstaclePieces[2].SetActive(true);
            ObstaclePieces[3].SetActive(true);
            ObstaclePieces[4].SetActive(true);
            ObstaclePieces[5].SetActive(true);
            ObstaclePieces[6].SetActive(true);
            ObstaclePieces[7].SetActive(true);

        }
        if(RandomActive == 1)
        {
            ObstaclePieces[0].SetActive(true);
            ObstaclePieces[1].SetActive(false);
            ObstaclePieces[2].SetActive(true);
            ObstaclePieces[3].SetActive(true);
            ObstaclePieces[4].SetActive(true);
            ObstaclePieces[5].SetActive(true);
            ObstaclePieces[6].SetActive(false);
            ObstaclePieces[7].SetActive(true);

        }

        if(RandomActive == 2)
        {
            ObstaclePieces[0].SetActive(true);
            ObstaclePieces[1].SetActive(true);
            ObstaclePieces[2].SetActive(false);
            ObstaclePieces[3].SetActive(true);
            ObstaclePieces[4].SetActive(true);
            ObstaclePieces[5].SetActive(true);
            ObstaclePieces[6].SetActive(true);
            ObstaclePieces[7].SetActive(false);

        }

        if(RandomActive == 3)
        {
            ObstaclePieces[0].SetActive(true);
            ObstaclePieces[1].SetActive(true);
            ObstaclePieces[2].SetActive(false);
            ObstaclePieces[3].SetActive(true);
            ObstaclePieces[4].SetActive(false);
            ObstaclePieces[5].SetActive(true);
           ObstaclePieces[6].SetActive(true);
            ObstaclePieces[7].SetActive(true);
        }

        if(RandomActive == 4)
        {
            ObstaclePieces[0].SetActive(false);
            ObstaclePieces[1].SetActive(true);
            ObstaclePieces[2].SetActive(true);
            ObstaclePieces[3].SetActive(true);
            ObstaclePieces[4].SetActive(false);
            ObstaclePieces[5].SetActive(true);
           ObstaclePieces[6].SetActive(true);
            ObstaclePieces[7].SetActive(false);
        }

        if(RandomActive == 5)
        {
            ObstaclePieces[0].SetActive(true);
            ObstaclePieces[1].SetActive(true);
            ObstaclePieces[2].SetActive(false);
            ObstaclePieces[3].SetActive(true);
            ObstaclePieces[4].SetActive(false);
            ObstaclePieces[5].SetActive(true);
           ObstaclePieces[6].SetActive(true);
            ObstaclePieces[7].SetActive(false);
        }

        if(RandomActive == 6)
        {
            ObstaclePieces[0].SetActive(true);
            ObstaclePieces[1].SetActive(true);
            ObstaclePieces[2].SetActive(false);
            ObstaclePieces[3].SetActive(true);
            ObstaclePieces[4].SetActive(false);
            ObstaclePieces[5].SetActive(true);
           ObstaclePieces[6].SetActive(false);
            ObstaclePieces[7].SetActive(true);
        }

         if(RandomActive == 7)
        {
            ObstaclePieces[0].SetActive(true);
            ObstaclePieces[1].SetActive(true);
            ObstaclePieces[2].SetActive(false);
            ObstaclePieces[3].SetActive(true);
            ObstaclePieces[4].SetActive(true);
           ObstaclePieces[5].SetActive(false);
           ObstaclePieces[6].SetActive(false);
            ObstaclePieces[7].SetActive(true);

        }

        //DANGER
        if(RandomDanger == 0)
        {
            // Same danger table as in Start, applied with the number Update rolled last.
            DANGERPieces[0].SetActive(true);
            DANGERPieces[1].SetActive(true);
            DANGERPieces[2].SetActive(true);
            DANGERPieces[3].SetActive(true);

        }
         if(RandomDanger == 1)
        {
            DANGERPieces[0].SetActive(false);
            DANGERPieces[1].SetActive(true);
            DANGERPieces[2].SetActive(true);
            DANGERPieces[3].SetActive(true);

        }
         if(RandomDanger == 2)
        {
            DANGERPieces[0].SetActive(true);
            DANGERPieces[1].SetActive(false);
            DANGERPieces[2].SetActive(true);
            DANGERPieces[3].SetActive(true);

        }

         if(RandomDanger == 3)
        {
            DANGERPieces[0].SetActive(true);
            DANGERPieces[1].SetActive(true);
            DANGERPieces[2].SetActive(false);
            DANGERPieces[3].SetActive(true);

        }
         if(RandomDanger == 4)
        {
            DANGERPieces[0].SetActive(true);
            DANGERPieces[1].SetActive(false);
            DANGERPieces[2].SetActive(false);
            DANGERPieces[3].SetActive(true);

        }
         if(RandomDanger == 5)
        {
            DANGERPieces[0].SetActive(false);
            DANGERPieces[1].SetActive(true);
            DANGERPieces[2].SetActive(true);
            DANGERPieces[3].SetActive(false);

        }
         if(RandomDanger == 6)
        {
            // Case 6 leaves only danger piece 1 on.
            DANGERPieces[0].SetActive(false);
            DANGERPieces[1].SetActive(true);
            DANGERPieces[2].SetActive(false);
            DANGERPieces[3].SetActive(false);

        }

    }
}
