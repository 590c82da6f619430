/*
 * Moves an object toward a target at a settable speed and shows one random obstacle layout on it.
 * Start and each goback trigger roll two numbers. One roll in five shows all four small obstacles
 * and hides the big ones; the rest show a big-obstacle pattern picked by the second roll. Update
 * re-applies the chosen layout every frame and then steps the object toward Target. OnTriggerEnter
 * snaps its height back to gobackto, so it can travel again with a new layout. NewJump5 writes
 * speed from outside as the score rises, so all six followers share one pace.
 */
using UnityEngine;

public class follow : MonoBehaviour
{
    /// <summary>
    /// The transform that MoveTargetPosition moves and the goback trigger resets; it need not be
    /// the object this script sits on.
    /// </summary>
    public Transform player;
    /// <summary>
    /// Destination for MoveTowards. The object stops exactly on it rather than passing it.
    /// </summary>
    public Transform Target;
    /// <summary>
    /// World units per second. NewJump5 sets it from 11 up to 50 at set score marks; before the
    /// first mark it keeps its inspector value.
    /// </summary>
    public float speed;
    /// <summary>
    /// Local y the object is snapped to on a goback trigger; x and z are kept.
    /// </summary>
    public float gobackto;
    /// <summary>
    /// Layout mode: 0 shows the four small obstacles, and 1 to 4 show a big pattern, so the small
    /// layout comes up on about one roll in five.
    /// </summary>
    public int RandomSmallBig;
    /// <summary>
    /// Picks the big pattern; it is only read when RandomSmallBig is not 0.
    /// </summary>
    public int RandomBig;
    /// <summary>
    /// Needs at least eight entries, because every big pattern and the small mode set indexes 0 to
    /// 7; fewer entries throw IndexOutOfRangeException in Update.
    /// </summary>
    public GameObject[] obstacleBig;
    /// <summary>
    /// Needs at least four entries, because both modes set indexes 0 to 3.
    /// </summary>
    public GameObject[] obstaclesmall;
   



    // Start is called before the first frame update
    void Start()
    {
        // The integer overload of Random.Range excludes its maximum, so this gives 0 to 4, and
        // only 0 of those five values selects the small layout.
        RandomSmallBig = Random.Range(0, 5);
        // Chooses the first big pattern from the 35 values 0 to 34; a goback trigger rolls it
        // again.
        RandomBig = Random.Range(0, 35);
        
    }

    // Update is called once per frame
    void Update()
    {
        // This branch and the one for small mode test opposite conditions, so exactly one runs
        // each frame. The layout only changes when a goback trigger rolls new numbers, so the
        // repeated SetActive calls just hold the same state.
        if(RandomSmallBig != 0)
        {
            // Patterns 0 to 4 light two big obstacles three indexes apart, sliding one step each
            // time: 0 gives {0,3} and 4 gives {4,7}.
            if (RandomBig == 0)
            {
                obstacleBig[0].SetActive(true);
                obstacleBig[1].SetActive(false);
                obstacleBig[2].SetActive(false);
                obstacleBig[3].SetActive(true);
                obstacleBig[4].SetActive(false);
                obstacleBig[5].SetActive(false);
                obstacleBig[6].SetActive(false);
                obstacleBig[7].SetActive(false);

            }
            if (RandomBig == 1)
            {
                obstacleBig[0].SetActive(false);
                obstacleBig[1].SetActive(true);
                obstacleBig[2].SetActive(false);
                obstacleBig[3].SetActive(false);
                obstacleBig[4].SetActive(true);
                obstacleBig[5].SetActive(false);
                obstacleBig[6].SetActive(false);
                obstacleBig[7].SetActive(false);
            }
            if (RandomBig == 2)
            {
                obstacleBig[0].SetActive(false);
                obstacleBig[1].SetActive(false);
                obstacleBig[2].SetActive(true);
                obstacleBig[3].SetActive(false);
                obstacleBig[4].SetActive(false);
                obstacleBig[5].SetActive(true);
                obstacleBig[6].SetActive(false);
                obstacleBig[7].SetActive(false);
            }
            if (RandomBig == 3)
            {
                obstacleBig[0].SetActive(false);
                obstacleBig[1].SetActive(false);
                obstacleBig[2].SetActive(false);
                obstacleBig[3].SetActive(true);
                obstacleBig[4].SetActive(false);
                obstacleBig[5].SetActive(false);
                obstacleBig[6].SetActive(true);
                obstacleBig[7].SetActive(false);
            }
            if (RandomBig == 4)
            {
                obstacleBig[0].SetActive(false);
                obstacleBig[1].SetActive(false);
                obstacleBig[2].SetActive(false);
                obstacleBig[3].SetActive(false);
                obstacleBig[4].SetActive(true);
                obstacleBig[5].SetActive(false);
                obstacleBig[6].SetActive(false);
                obstacleBig[7].SetActive(true);
            }
            // Patterns 5 to 10 use pairs two apart, {i, i+2} for i from 0 to 5; for example, 8
            // gives {3,5}.
            if (RandomBig == 5)
            {
                obstacleBig[0].SetActive(true);
                obstacleBig[1].SetActive(false);
                obstacleBig[2].SetActive(true);
                obstacleBig[3].SetActive(false);
                obstacleBig[4].SetActive(false);
                obstacleBig[5].SetActive(false);
                obstacleBig[6].SetActive(false);
                obstacleBig[7].SetActive(false);
            }
            if (RandomBig == 6)
            {
                obstacleBig[0].SetActive(false);
                obstacleBig[1].SetActive(true);
                obstacleBig[2].SetActive(false);
                obstacleBig[3].SetActive(true);
                obstacleBig[4].SetActive(false);
                obstacleBig[5].SetActive(false);
                obstacleBig[6].SetActive(false);
                obstacleBig[7].SetActive(false);
            }
            if (RandomBig == 7)
            {
                obstacleBig[0].SetActive(false);
                obstacleBig[1].SetActive(false);
                obstacleBig[2].SetActive(true);
                obstacleBig[3].SetActive(false);
                obstacleBig[4].SetActive(true);
                obstacleBig[5].SetActive(false);
                obstacleBig[6].SetActive(false);
                obstacleBig[7].SetActive(false);
            }
            if (RandomBig == 8)
            {
                obstacleBig[0].SetActive(false);
                obstacleBig[1].SetActive(false);
                obstacleBig[2].SetActive(false);
                obstacleBig[3].SetActive(true);
                obstacleBig[4].SetActive(false);
                obstacleBig[5].SetActive(true);
                obstacleBig[6].SetActive(false);
                obstacleBig[7].SetActive(false);
            }
            if (RandomBig == 9)
            {
                obstacleBig[0].SetActive(false);
                obstacleBig[1].SetActive(false);
                obstacleBig[2].SetActive(false);
                obstacleBig[3].SetActive(false);
                obstacleBig[4].SetActive(true);
                obstacleBig[5].SetActive(false);
                obstacleBig[6].SetActive(true);
                obstacleBig[7].SetActive(false);
            }
            if (RandomBig == 10)
            {
                obstacleBig[0].SetActive(false);
                obstacleBig[1].SetActive(false);
                obstacleBig[2].SetActive(false);
                obstacleBig[3].SetActive(false);
                obstacleBig[4].SetActive(false);
                obstacleBig[5].SetActive(true);
                obstacleBig[6].SetActive(false);
                obstacleBig[7].SetActive(true);
            }
            // Patterns 11 to 14 use pairs four apart, from {0,4} at 11 to {3,7} at 14.
            if (RandomBig == 11)
            {
                obstacleBig[0].SetActive(true);
                obstacleBig[1].SetActive(false);
                obstacleBig[2].SetActive(false);
                obstacleBig[3].SetActive(false);
                obstacleBig[4].SetActive(true);
                obstacleBig[5].SetActive(false);
                obstacleBig[6].SetActive(false);
                obstacleBig[7].SetActive(false);
            }
            if (RandomBig == 12)
            {
                obstacleBig[0].SetActive(false);
                obstacleBig[1].SetActive(true);
                obstacleBig[2].SetActive(false);
                obstacleBig[3].SetActive(false);
                obstacleBig[4].SetActive(false);
                obstacleBig[5].SetActive(true);
                obstacleBig[6].SetActive(false);
                obstacleBig[7].SetActive(false);
            }
            if (RandomBig == 13)
            {
                obstacleBig[0].SetActive(false);
                obstacleBig[1].SetActive(false);
                obstacleBig[2].SetActive(true);
                obstacleBig[3].SetActive(false);
                obstacleBig[4].SetActive(false);
                obstacleBig[5].SetActive(false);
                obstacleBig[6].SetActive(true);
                obstacleBig[7].SetActive(false);
            }
            if (RandomBig == 14)
            {
                obstacleBig[0].SetActive(false);
                obstacleBig[1].SetActive(false);
                obstacleBig[2].SetActive(false);
                obstacleBig[3].SetActive(true);
                obstacleBig[4].SetActive(false);
                obstacleBig[5].SetActive(false);
                obstacleBig[6].SetActive(false);
                obstacleBig[7].SetActive(true);
            }
            // Patterns 15 to 17 use pairs five apart, from {0,5} to {2,7}.
            if (RandomBig == 15)
            {
                obstacleBig[0].SetActive(true);
                obstacleBig[1].SetActive(false);
                obstacleBig[2].SetActive(false);
                obstacleBig[3].SetActive(false);
                obstacleBig[4].SetActive(false);
                obstacleBig[5].SetActive(true);
                obstacleBig[6].SetActive(false);
                obstacleBig[7].SetActive(false);
            }
            if (RandomBig == 16)
            {
                obstacleBig[0].SetActive(false);
                obstacleBig[1].SetActive(true);
                obstacleBig[2].SetActive(false);
                obstacleBig[3].SetActive(false);
                obstacleBig[4].SetActive(false);
                obstacleBig[5].SetActive(false);
                obstacleBig[6].SetActive(true);
                obstacleBig[7].SetActive(false);
            }
            if (RandomBig == 17)
            {
                obstacleBig[0].SetActive(false);
                obstacleBig[1].SetActive(false);
                obstacleBig[2].SetActive(true);
                obstacleBig[3].SetActive(false);
                obstacleBig[4].SetActive(false);
                obstacleBig[5].SetActive(false);
                obstacleBig[6].SetActive(false);
                obstacleBig[7].SetActive(true);
            }
            // Patterns 18 and 19 use pairs six apart, {0,6} and {1,7}, and pattern 20 is the
            // widest pair, {0,7}. Together, patterns 0 to 20 light every pair of non-neighbouring
            // indexes exactly once, 21 of the 35 rolls. A neighbouring pair such as {0,1} never
            // appears alone.
            if (RandomBig == 18)
            {
                obstacleBig[0].SetActive(true);
                obstacleBig[1].SetActive(false);
                obstacleBig[2].SetActive(false);
                obstacleBig[3].SetActive(false);
                obstacleBig[4].SetActive(false);
                obstacleBig[5].SetActive(false);
                obstacleBig[6].SetActive(true);
                obstacleBig[7].SetActive(false);
            }
            if (RandomBig == 19)
            {
                obstacleBig[0].SetActive(false);
                obstacleBig[1].SetActive(true);
                obstacleBig[2].SetActive(false);
                obstacleBig[3].SetActive(false);
                obstacleBig[4].SetActive(false);
                obstacleBig[5].SetActive(false);
                obstacleBig[6].SetActive(false);
                obstacleBig[7].SetActive(true);
            }
            if (RandomBig == 20)
            {
                obstacleBig[0].SetActive(true);
                obstacleBig[1].SetActive(false);
                obstacleBig[2].SetActive(false);
                obstacleBig[3].SetActive(false);
                obstacleBig[4].SetActive(false);
                obstacleBig[5].SetActive(false);
                obstacleBig[6].SetActive(false);
                obstacleBig[7].SetActive(true);
            }
            // Patterns 21 to 25 light three obstacles, an adjacent pair plus one more two steps
            // on, {i, i+1, i+3}; for example, 23 gives {2,3,5}.
            if (RandomBig == 21)
            {
                obstacleBig[0].SetActive(true);
                obstacleBig[1].SetActive(true);
                obstacleBig[2].SetActive(false);
                obstacleBig[3].SetActive(true);
                obstacleBig[4].SetActive(false);
                obstacleBig[5].SetActive(false);
                obstacleBig[6].SetActive(false);
                obstacleBig[7].SetActive(false);
            }
            if (RandomBig == 22)
            {
                obstacleBig[0].SetActive(false);
                obstacleBig[1].SetActive(true);
                obstacleBig[2].SetActive(true);
                obstacleBig[3].SetActive(false);
                obstacleBig[4].SetActive(true);
                obstacleBig[5].SetActive(false);
                obstacleBig[6].SetActive(false);
                obstacleBig[7].SetActive(false);
            }
            if (RandomBig == 23)
            {
                obstacleBig[0].SetActive(false);
                obstacleBig[1].SetActive(false);
                obstacleBig[2].SetActive(true);
                obstacleBig[3].SetActive(true);
                obstacleBig[4].SetActive(false);
                obstacleBig[5].SetActive(true);
                obstacleBig[6].SetActive(false);
                obstacleBig[7].SetActive(false);
            }
            if (RandomBig == 24)
            {
                obstacleBig[0].SetActive(false);
                obstacleBig[1].SetActive(false);
                obstacleBig[2].SetActive(false);
                obstacleBig[3].SetActive(true);
                obstacleBig[4].SetActive(true);
                obstacleBig[5].SetActive(false);
                obstacleBig[6].SetActive(true);
                obstacleBig[7].SetActive(false);
            }
            if (RandomBig == 25)
            {
                obstacleBig[0].SetActive(false);
                obstacleBig[1].SetActive(false);
                obstacleBig[2].SetActive(false);
                obstacleBig[3].SetActive(false);
                obstacleBig[4].SetActive(true);
                obstacleBig[5].SetActive(true);
                obstacleBig[6].SetActive(false);
                obstacleBig[7].SetActive(true);
            }
            // Patterns 26 to 29 light four obstacles, {i, i+1, i+2, i+4}; for example, 28 gives
            // {2,3,4,6}.
            if (RandomBig == 26)
            {
                obstacleBig[0].SetActive(true);
                obstacleBig[1].SetActive(true);
                obstacleBig[2].SetActive(true);
                obstacleBig[3].SetActive(false);
                obstacleBig[4].SetActive(true);
                obstacleBig[5].SetActive(false);
                obstacleBig[6].SetActive(false);
                obstacleBig[7].SetActive(false);
            }
            if (RandomBig == 27)
            {
                obstacleBig[0].SetActive(false);
                obstacleBig[1].SetActive(true);
                obstacleBig[2].SetActive(true);
                obstacleBig[3].SetActive(true);
                obstacleBig[4].SetActive(false);
                obstacleBig[5].SetActive(true);
                obstacleBig[6].SetActive(false);
                obstacleBig[7].SetActive(false);
            }
            if (RandomBig == 28)
            {
                obstacleBig[0].SetActive(false);
                obstacleBig[1].SetActive(false);
                obstacleBig[2].SetActive(true);
                obstacleBig[3].SetActive(true);
                obstacleBig[4].SetActive(true);
                obstacleBig[5].SetActive(false);
                obstacleBig[6].SetActive(true);
                obstacleBig[7].SetActive(false);
            }
            if (RandomBig == 29)
            {
                obstacleBig[0].SetActive(false);
                obstacleBig[1].SetActive(false);
                obstacleBig[2].SetActive(false);
                obstacleBig[3].SetActive(true);
                obstacleBig[4].SetActive(true);
                obstacleBig[5].SetActive(true);
                obstacleBig[6].SetActive(false);
                obstacleBig[7].SetActive(true);
            }
            // Patterns 30 to 32 light five obstacles, i to i+3 plus i+5; for example, 31 gives
            // {1,2,3,4,6}.
            if (RandomBig == 30)
            {
                obstacleBig[0].SetActive(true);
                obstacleBig[1].SetActive(true);
                obstacleBig[2].SetActive(true);
                obstacleBig[3].SetActive(true);
                obstacleBig[4].SetActive(false);
                obstacleBig[5].SetActive(true);
                obstacleBig[6].SetActive(false);
                obstacleBig[7].SetActive(false);
            }
            if (RandomBig == 31)
            {
                obstacleBig[0].SetActive(false);
                obstacleBig[1].SetActive(true);
                obstacleBig[2].SetActive(true);
                obstacleBig[3].SetActive(true);
                obstacleBig[4].SetActive(true);
                obstacleBig[5].SetActive(false);
                obstacleBig[6].SetActive(true);
                obstacleBig[7].SetActive(false);
            }
            if (RandomBig == 32)
            {
                obstacleBig[0].SetActive(false);
                obstacleBig[1].SetActive(false);
                obstacleBig[2].SetActive(true);
                obstacleBig[3].SetActive(true);
                obstacleBig[4].SetActive(true);
                obstacleBig[5].SetActive(true);
                obstacleBig[6].SetActive(false);
                obstacleBig[7].SetActive(true);
            }
            // Patterns 33 and 34 light six obstacles, i to i+4 plus i+6; 34 gives {1,2,3,4,5,7}.
            // Across patterns 0 to 34, no pattern lights more than six, so at least two of the
            // eight big obstacles stay inactive.
            if (RandomBig == 33)
            {
                obstacleBig[0].SetActive(true);
                obstacleBig[1].SetActive(true);
                obstacleBig[2].SetActive(true);
                obstacleBig[3].SetActive(true);
                obstacleBig[4].SetActive(true);
                obstacleBig[5].SetActive(false);
                obstacleBig[6].SetActive(true);
                obstacleBig[7].SetActive(false);
            }
            if (RandomBig == 34)
            {
                obstacleBig[0].SetActive(false);
                obstacleBig[1].SetActive(true);
                obstacleBig[2].SetActive(true);
                obstacleBig[3].SetActive(true);
                obstacleBig[4].SetActive(true);
                obstacleBig[5].SetActive(true);
                obstacleBig[6].SetActive(false);
                obstacleBig[7].SetActive(true);
            }
            if (RandomBig == 35)
            {
                obstacleBig[0].SetActive(false);
                obstacleBig[1].SetActive(true);
                obstacleBig[2].SetActive(true);
                obstacleBig[3].SetActive(true);
                obstacleBig[4].SetActive(true);
                obstacleBig[5].SetActive(true);
                obstacleBig[6].SetActive(false);
                obstacleBig[7].SetActive(true);
            }
            if (RandomBig == 36)
            {
                obstacleBig[0].SetActive(false);
                obstacleBig[1].SetActive(true);
                obstacleBig[2].SetActive(true);
                obstacleBig[3].SetActive(true);
                obstacleBig[4].SetActive(true);
                obstacleBig[5].SetActive(true);
                obstacleBig[6].SetActive(false);
                obstacleBig[7].SetActive(true);
            }
            if (RandomBig == 37)
            {
                obstacleBig[0].SetActive(false);
                obstacleBig[1].SetActive(true);
                obstacleBig[2].SetActive(true);
                obstacleBig[3].SetActive(true);
                obstacleBig[4].SetActive(true);
                obstacleBig[5].SetActive(true);
                obstacleBig[6].SetActive(false);
                obstacleBig[7].SetActive(true);
            }
            if (RandomBig == 38)
            {
                obstacleBig[0].SetActive(false);
                obstacleBig[1].SetActive(true);
                obstacleBig[2].SetActive(true);
                obstacleBig[3].SetActive(true);
                obstacleBig[4].SetActive(true);
                obstacleBig[5].SetActive(true);
                obstacleBig[6].SetActive(false);
                obstacleBig[7].SetActive(true);
            }
            if (RandomBig == 39)
            {
                obstacleBig[0].SetActive(false);
                obstacleBig[1].SetActive(true);
                obstacleBig[2].SetActive(true);
                obstacleBig[3].SetActive(true);
                obstacleBig[4].SetActive(true);
                obstacleBig[5].SetActive(true);
                obstacleBig[6].SetActive(false);
                obstacleBig[7].SetActive(true);
            }
            // A previous small-mode roll may have left the small obstacles active, so they are
            // switched off here; without this, both sets would show together.
            obstaclesmall[0].SetActive(false);
            obstaclesmall[1].SetActive(false);
            obstaclesmall[2].SetActive(false);
            obstaclesmall[3].SetActive(false);
        }
        // In small mode every big obstacle is switched off, so nothing from the last big pattern
        // stays visible.
        if (RandomSmallBig == 0 )
        {
            obstaclesmall[0].SetActive(true);
            obstaclesmall[1].SetActive(true);
            obstaclesmall[2].SetActive(true);
            obstaclesmall[3].SetActive(true);
            obstacleBig[0].SetActive(false);
            obstacleBig[1].SetActive(false);
            obstacleBig[2].SetActive(false);
            obstacleBig[3].SetActive(false);
            obstacleBig[4].SetActive(false);
            obstacleBig[5].SetActive(false);
            obstacleBig[6].SetActive(false);
            obstacleBig[7].SetActive(false);
           
        }





        // Runs every frame in both modes. While Time.timeScale is 0, deltaTime is 0 and the object
        // does not advance.
        MoveTargetPosition();
    }
    /// <summary>
    /// Moves in world space by at most speed × deltaTime per call and never overshoots Target; once
    /// there, it stays until the goback reset moves it away.
    /// </summary>
    public void MoveTargetPosition()
    {
        // Example: speed 11 at 60 frames per second gives a step of about 0.183 units per frame,
        // and speed 50 gives about 0.833.
        float step = speed * Time.deltaTime;
        player.position = Vector3.MoveTowards(player.position, Target.position, step);
      
    }
    /// <summary>
    /// Unity calls this when another collider enters a trigger collider on this object, which needs
    /// a Rigidbody on one side. Only the goback tag has any effect; other contacts leave the layout
    /// and position unchanged.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "goback")
        {
            // The new rolls take effect on the next Update, which switches the obstacle sets to
            // match.
            RandomSmallBig = Random.Range(0, 5);
            // Yields 0 to 34, as the first roll does, because the upper bound is excluded.
            RandomBig = Random.Range(0, 35);
            // Only the local y jumps to gobackto. x and z are kept, so the horizontal placement
            // stays the same, and MoveTowards then carries the object toward Target again.
            player.localPosition = new Vector3(player.localPosition.x,gobackto,player.localPosition.z);
        }

    }

}
