/*
 * Drives one thrown knife, which climbs straight up until it sticks in the rotator or hits another
 * knife or a hazard. The shared Score.PinCount sets its sprite and speed. Each collision updates
 * Score's static counter, sounds and particles, or calls GameManager.EndGame. Score's Start must
 * already have run, because it fills those static references.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Pin : MonoBehaviour
{

    private bool isPinned = false;
    public Rigidbody2D rb;
    public float speed = 20f;
    public TrailRenderer MyTrail;

    public SpriteRenderer knifeSprite;
    public Sprite[] changesprite;
    public bool[] Change;

    // Update is called once per frame
    void Update()
    {
      

        // The flags are only ever set, never cleared, so they build up. At PinCount 25, Change[0]
        // and Change[1] are true and Change[2] is not, so the second tier below picks sprite 1 and
        // speed 30.
        if (Score.PinCount > 9)
        {
            Change[0] = true;
        }

         if (Score.PinCount > 19)
        {
            Change[1] = true;
        }

         if (Score.PinCount > 29)
        {
            Change[2] = true;
        }

         if (Score.PinCount > 39)
        {
            Change[3] = true;
        }

        // At most one of these four blocks matches in a frame. Only an unpinned knife is restyled,
        // so a knife already stuck keeps its sprite.
        if (Change[0] == true && Change[1] == false  && Change[2] == false  && Change[3] == false && isPinned == false)
        {
            knifeSprite.sprite = changesprite[0];
            speed = 25;
        }

         if (Change[0] == true && Change[1] == true  && Change[2] == false  && Change[3] == false && isPinned == false)
        {
            knifeSprite.sprite = changesprite[1];
            speed = 30;
        }

         if (Change[0] == true && Change[1] == true  && Change[2] == true  && Change[3] == false && isPinned == false)
        {
            knifeSprite.sprite = changesprite[2];
           speed = 35;
        }

        if (Change[0] == true && Change[1] == true  && Change[2] == true  && Change[3] == true && isPinned == false)
        {
            knifeSprite.sprite = changesprite[3];
           speed = 40;
        }
        
        



        // The knife moves by kinematic MovePosition. Once a hit switches the body to Dynamic,
        // physics takes over and this step stops.
        if (!isPinned && rb.bodyType != RigidbodyType2D.Dynamic)
             
        {
            rb.MovePosition(rb.position + Vector2.up * speed * Time.deltaTime);
        }

    
    }

    void OnTriggerEnter2D(Collider2D col)
    { 

        if (col.tag == "Rotator")
        {
            // Parenting to the rotator makes the knife turn with it, and isPinned then stops both
            // the upward motion and the restyling.
            transform.SetParent(col.transform);
            Score.PinCount = Score.PinCount + 1;
            isPinned = true;
            Score.Dust.Play();
            Score.WoodHit.Play();
            MyTrail.enabled = false;
           
           
        }

        if(col.tag == "Pin")
        {
            FindObjectOfType<GameManager>().EndGame();
             // A Dynamic body falls under gravity instead of sticking, and it no longer passes the
             // body-type check in Update.
             rb.bodyType = RigidbodyType2D.Dynamic;
             Score.MetalHit.Play();
           
        }

        if(col.tag == "danger")
        {
            FindObjectOfType<GameManager>().EndGame();
            rb.bodyType = RigidbodyType2D.Dynamic;
            Score.MetalHit.Play();
            Score.Dustmetal.Play();

        }

        
        

        if (col.tag == "removeKnife")
         {
            gameObject.SetActive(false);
          }


        	 if (col.tag == "slomo")
         {
             Score.SlomoHit.Play();

             // This slows every scaled timer and movement in the game until pickupManager's
             // NormalSpeed sets the scale back to 1.
             Time.timeScale = 0.3f;
          }

     


        
    }
      
}
