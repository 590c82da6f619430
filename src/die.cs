/*
 * Handles the ball's hits with danger, score and shield triggers. An unshielded danger hit freezes
 * time with Time.timeScale 0 and shows the game-over objects held on NewJump5. A shield pickup
 * turns the shield on until more than five score triggers have been passed, which Update checks. A
 * particle skin is picked once at start and reapplied every frame.
 */
using UnityEngine;

public class die : MonoBehaviour
{
    public NewJump5 Newjump5script;

    //SHIELD
    public bool shield;
    public GameObject ShieldBig;
    public int ShieldCount;
    public AudioSource[] ShieldSound;
    public Animation SHIELDaNIM;
    //SHIELDSKIN
    public GameObject shield1;
    public GameObject shield2;

    //SHIELDPARTICLESKIN
    public GameObject[] PARTICLEE;
    public int rANDOM3;

    
    // Start is called before the first frame update
    void Start()
    {
        shield = false;
        rANDOM3 = Random.Range(0,3);
    }

    // Update is called once per frame
    void Update()
    {
        if(shield)
        {
            ShieldBig.SetActive(true);
        }
        // Counts only score triggers passed while shielded. Example: from 0, the sixth makes the
        // count 6, so the next Update ends the shield, hides ShieldBig and resets the count.
        if(ShieldCount > 5)
        {
            shield = false;
            ShieldBig.SetActive(false);
            ShieldCount = 0;
            ShieldSound[1].Play();
        }

        if(rANDOM3 == 0)
        {
            PARTICLEE[0].SetActive(true);
            PARTICLEE[1].SetActive(false);
            PARTICLEE[2].SetActive(false);
        }
         if(rANDOM3 == 1)
        {
            PARTICLEE[0].SetActive(false);
            PARTICLEE[1].SetActive(true);
            PARTICLEE[2].SetActive(false);
        }
         if(rANDOM3 == 2)
        {
            PARTICLEE[0].SetActive(false);
            PARTICLEE[1].SetActive(false);
            PARTICLEE[2].SetActive(true);
        }
    }

    void OnTriggerEnter(Collider other)
    {
        // A shielded ball passes through danger with no effect here.
        if(other.tag == "danger" && shield == false)
        {

            Newjump5script.glassAu.Play();
            Newjump5script.ballTranform.position = Newjump5script.ballGameover.position;
            Newjump5script.GLASSDAMAGE.SetActive(true);
            Newjump5script.blurr.SetActive(true);
             Time.timeScale  =0;
            Newjump5script.Rotate3Script.speed = 0f;
            Newjump5script.restatbutton.SetActive(true);
            Newjump5script.Leaderbutton.SetActive(true);
            Newjump5script.Achiemnt.SetActive(true);
            Newjump5script.bannerzskull.SetActive(true);
            //WORDS
            Newjump5script.GAMEOVERatt[0].SetActive(true);
            Newjump5script.GAMEOVERatt[1].SetActive(true);
            Newjump5script.GAMEOVERatt[2].SetActive(true);
            Newjump5script.GAMEOVERatt[3].SetActive(true);
            Newjump5script.GAMEOVERatt[4].SetActive(true);
            Newjump5script.GAMEOVERatt[5].SetActive(true);
            Newjump5script.GAMEOVERatt[6].SetActive(true);
        }


        if(other.tag == "score" && shield == true)
        {
            ShieldCount += 1; 
        }
        // Picking up a shield while one is active does not reset ShieldCount. Each pickup tag
        // shows the opposite skin object.
        if(other.tag == "shield")
        {
            shield = true;
            ShieldSound[0].Play();
            SHIELDaNIM.Play("SHIELD");

            shield1.SetActive(false);
            shield2.SetActive(true);
        }
        if(other.tag == "shield2")
        {
            shield = true;
            ShieldSound[0].Play();
            SHIELDaNIM.Play("SHIELD");

            shield1.SetActive(true);
            shield2.SetActive(false);
        }


        // Adds to the score whether or not the shield is on; the shielded count above is kept
        // separately.
        if(other.tag == "score")
        {
            Newjump5script.score += 1;
        }

    }

    
}
