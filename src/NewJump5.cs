/*
 * Runs one round of a bouncing-ball game. Start freezes scaled time, and pLAy unfreezes it and
 * hands the ball to physics. Each collision with a ground-tagged collider launches the ball
 * upward, flashes NewMaterial for 0.1 s and plays the next of eight notes. Update maps the score
 * to a speed for the six follow objects and refreshes the labels. When the score beats the record
 * held by coin.Instance, it writes the score to CoinManager.value2 and sets SaveTrue, which
 * UploadScore2 checks in its Start. The remaining public methods load scenes or open the
 * leaderboard and achievement views.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class NewJump5 : MonoBehaviour
{
    /// <summary>
    /// Rigidbody of the ball. It stays kinematic until pLAy, and after that every ground contact
    /// sets its velocity.
    /// </summary>
    public Rigidbody player;
    /// <summary>
    /// Upward speed given on every ground bounce; the x and z velocity are zeroed at the same
    /// moment.
    /// </summary>
    public float Speed;
    public Transform ballTranform;
    public Transform ballGameover;
    /// <summary>
    /// Update reads this to choose the follower speed tier and to fill the score label; this class
    /// never raises it.
    /// </summary>
    public int score;
    public Text ScoreText;
    /// <summary>
    /// pLAy sets its speed to -250; Rotate3 multiplies mouse X drag by that value and by Deg2Rad to
    /// turn its object.
    /// </summary>
    public Rotate3 Rotate3Script;
    /// <summary>
    /// Reloaded from coin.Instance on every frame, so a higher value written here lasts only until
    /// the next Update.
    /// </summary>
    public int HighScoreWW;
    public Text HighSCOREtEXT;
    /// <summary>
    /// Set once the score beats the stored high score, and this class only ever sets it to true.
    /// UploadScore2 reads it in Start to decide whether to call AddCoin2.
    /// </summary>
    public bool SaveTrue;
    /// <summary>
    /// Receives the new record as a string in value2 whenever the score is above the stored high
    /// score.
    /// </summary>
    public CoinManager CoinManagerScript;
  
    public GameObject restatbutton;
    public GameObject Leaderbutton;
    public GameObject Achiemnt;
    public GameObject GLASSDAMAGE;
    public GameObject bannerzskull;
    /// <summary>
    /// Needs at least six entries, because Update writes the speed of indexes 0 to 5.
    /// </summary>
    public follow[] followscript;
    public GameObject blurr;
    public AudioSource glassAu;
    /// <summary>
    /// Needs at least eight clips, because PlayAudioCount cycles through 0 to 7.
    /// </summary>
    public AudioSource[] doremi;
    /// <summary>
    /// Index of the next note to play; it wraps from 7 back to 0.
    /// </summary>
    public int PlayAudioCount;
    /// <summary>
    /// Shown on MyMaterial for 0.1 s after each bounce, after which SwitchBack puts CurrentMaterial
    /// back.
    /// </summary>
    public Material NewMaterial;
    public Material CurrentMaterial;
    public Renderer MyMaterial;
    public GameObject[] GAMEOVERatt;
  

    void Start()
    {
        // With scaled time at 0, physics does not step and Time.deltaTime is 0, so the followers
        // stay still until pLAy sets timeScale to 1.
        Time.timeScale = 0;
    }

    // Update is called once per frame
    void Update()
    {
        // Speed tiers: at each multiple of 10 up to 300, all six followers get 10 + score / 10, so
        // score 10 gives 11, 70 gives 17 and 300 gives 40. The checks test equality, so the speed
        // holds between marks. Each block runs on every frame the score sits on its mark and
        // rewrites the same value.
        if(score == 10)
        {
            followscript[0].speed = 11;
            followscript[1].speed = 11;
            followscript[2].speed = 11;
            followscript[3].speed = 11;
            followscript[4].speed = 11;
            followscript[5].speed = 11;
        }
        if (score == 20)
        {
            followscript[0].speed = 12;
            followscript[1].speed = 12;
            followscript[2].speed = 12;
            followscript[3].speed = 12;
            followscript[4].speed = 12;
            followscript[5].speed = 12;
        }
        if (score == 30)
        {
            followscript[0].speed = 13;
            followscript[1].speed = 13;
            followscript[2].speed = 13;
            followscript[3].speed = 13;
            followscript[4].speed = 13;
            followscript[5].speed = 13;
        }
        if (score == 40)
        {
            followscript[0].speed = 14;
            followscript[1].speed = 14;
            followscript[2].speed = 14;
            followscript[3].speed = 14;
            followscript[4].speed = 14;
            followscript[5].speed = 14;
        }
        if (score == 50)
        {
            followscript[0].speed = 15;
            followscript[1].speed = 15;
            followscript[2].speed = 15;
            followscript[3].speed = 15;
            followscript[4].speed = 15;
            followscript[5].speed = 15;
        }
        if (score == 60)
        {
            followscript[0].speed = 16;
            followscript[1].speed = 16;
            followscript[2].speed = 16;
            followscript[3].speed = 16;
            followscript[4].speed = 16;
            followscript[5].speed = 16;
        }
        if (score == 70)
        {
            followscript[0].speed = 17;
            followscript[1].speed = 17;
            followscript[2].speed = 17;
            followscript[3].speed = 17;
            followscript[4].speed = 17;
            followscript[5].speed = 17;
        }
        if (score == 80)
        {
            followscript[0].speed = 18;
            followscript[1].speed = 18;
            followscript[2].speed = 18;
            followscript[3].speed = 18;
            followscript[4].speed = 18;
            followscript[5].speed = 18;
        }
        if (score == 90)
        {
            followscript[0].speed = 19;
            followscript[1].speed = 19;
            followscript[2].speed = 19;
            followscript[3].speed = 19;
            followscript[4].speed = 19;
            followscript[5].speed = 19;
        }
        if (score == 100)
        {
            followscript[0].speed = 20;
            followscript[1].speed = 20;
            followscript[2].speed = 20;
            followscript[3].speed = 20;
            followscript[4].speed = 20;
            followscript[5].speed = 20;
        }
        if (score == 110)
        {
            followscript[0].speed = 21;
            followscript[1].speed = 21;
            followscript[2].speed = 21;
            followscript[3].speed = 21;
            followscript[4].speed = 21;
            followscript[5].speed = 21;
        }
        if (score == 120)
        {
            followscript[0].speed = 22;
            followscript[1].speed = 22;
            followscript[2].speed = 22;
            followscript[3].speed = 22;
            followscript[4].speed = 22;
            followscript[5].speed = 22;
        }
        if (score == 130)
        {
            followscript[0].speed = 23;
            followscript[1].speed = 23;
            followscript[2].speed = 23;
            followscript[3].speed = 23;
            followscript[4].speed = 23;
            followscript[5].speed = 23;
        }
        if (score == 140)
        {
            followscript[0].speed = 24;
            followscript[1].speed = 24;
            followscript[2].speed = 24;
            followscript[3].speed = 24;
            followscript[4].speed = 24;
            followscript[5].speed = 24;
        }
        if (score == 150)
        {
            followscript[0].speed = 25;
            followscript[1].speed = 25;
            followscript[2].speed = 25;
            followscript[3].speed = 25;
            followscript[4].speed = 25;
            followscript[5].speed = 25;
        }
        if (score == 160)
        {
            followscript[0].speed = 26;
            followscript[1].speed = 26;
            followscript[2].speed = 26;
            followscript[3].speed = 26;
            followscript[4].speed = 26;
            followscript[5].speed = 26;
        }
        if (score == 170)
        {
            followscript[0].speed = 27;
            followscript[1].speed = 27;
            followscript[2].speed = 27;
            followscript[3].speed = 27;
            followscript[4].speed = 27;
            followscript[5].speed = 27;
        }
        if (score == 180)
        {
            followscript[0].speed = 28;
            followscript[1].speed = 28;
            followscript[2].speed = 28;
            followscript[3].speed = 28;
            followscript[4].speed = 28;
            followscript[5].speed = 28;
        }
        if (score == 190)
        {
            followscript[0].speed = 29;
            followscript[1].speed = 29;
            followscript[2].speed = 29;
            followscript[3].speed = 29;
            followscript[4].speed = 29;
            followscript[5].speed = 29;
        }
        if (score == 200)
        {
            followscript[0].speed = 30;
            followscript[1].speed = 30;
            followscript[2].speed = 30;
            followscript[3].speed = 30;
            followscript[4].speed = 30;
            followscript[5].speed = 30;
        }
        if (score == 210)
        {
            followscript[0].speed = 31;
            followscript[1].speed = 31;
            followscript[2].speed = 31;
            followscript[3].speed = 31;
            followscript[4].speed = 31;
            followscript[5].speed = 31;
        }
        if (score == 220)
        {
            followscript[0].speed = 32;
            followscript[1].speed = 32;
            followscript[2].speed = 32;
            followscript[3].speed = 32;
            followscript[4].speed = 32;
            followscript[5].speed = 32;
        }
        if (score == 230)
        {
            followscript[0].speed = 33;
            followscript[1].speed = 33;
            followscript[2].speed = 33;
            followscript[3].speed = 33;
            followscript[4].speed = 33;
            followscript[5].speed = 33;
        }
        if (score == 240)
        {
            followscript[0].speed = 34;
            followscript[1].speed = 34;
            followscript[2].speed = 34;
            followscript[3].speed = 34;
            followscript[4].speed = 34;
            followscript[5].speed = 34;
        }
        if (score == 250)
        {
            followscript[0].speed = 35;
            followscript[1].speed = 35;
            followscript[2].speed = 35;
            followscript[3].speed = 35;
            followscript[4].speed = 35;
            followscript[5].speed = 35;
        }
        if (score == 260)
        {
            followscript[0].speed = 36;
            followscript[1].speed = 36;
            followscript[2].speed = 36;
            followscript[3].speed = 36;
            followscript[4].speed = 36;
            followscript[5].speed = 36;
        }
        if (score == 270)
        {
            followscript[0].speed = 37;
            followscript[1].speed = 37;
            followscript[2].speed = 37;
            followscript[3].speed = 37;
            followscript[4].speed = 37;
            followscript[5].speed = 37;
        }
        if (score == 280)
        {
            followscript[0].speed = 38;
            followscript[1].speed = 38;
            followscript[2].speed = 38;
            followscript[3].speed = 38;
            followscript[4].speed = 38;
            followscript[5].speed = 38;
        }
        if (score == 290)
        {
            followscript[0].speed = 39;
            followscript[1].speed = 39;
            followscript[2].speed = 39;
            followscript[3].speed = 39;
            followscript[4].speed = 39;
            followscript[5].speed = 39;
        }
        if (score == 300)
        {
            followscript[0].speed = 40;
            followscript[1].speed = 40;
            followscript[2].speed = 40;
            followscript[3].speed = 40;
            followscript[4].speed = 40;
            followscript[5].speed = 40;
        }
        // This is the only gap longer than ten points: scores 300 to 349 keep 40, then 350 sets
        // 50, and no later tier exists.
        if (score == 350)
        {
            followscript[0].speed = 50;
            followscript[1].speed = 50;
            followscript[2].speed = 50;
            followscript[3].speed = 50;
            followscript[4].speed = 50;
            followscript[5].speed = 50;
        }

        // Labels refresh every frame. The high-score label shows the stored value from
        // coin.Instance, not the live score, even while the live score is higher.
        ScoreText.text = score.ToString();
        // Resetting HighScoreWW before the comparison means the score is always tested against the
        // saved record, not against a value raised earlier in this run.
        HighScoreWW = coin.Instance.TextHighscoreInt2;
        HighSCOREtEXT.text = coin.Instance.TextHighscoreInt2.ToString();
        // While the score stays above the record, this block runs every frame and rewrites value2
        // with the same text. Example: with a record of 25, a score of 26 gives value2 "26" and
        // SaveTrue true.
        if (score > HighScoreWW)
        {
            HighScoreWW = score;
            CoinManagerScript.value2 = score.ToString();
            SaveTrue = true;
            
        }
       
    }
     /// <summary>
     /// Only colliders tagged ground cause a bounce; all other contacts are ignored.
     /// </summary>
     void OnCollisionEnter(Collision col)
    {
        if (col.collider.tag == "ground")
        {
            // Replaces the whole velocity, so sideways drift is cancelled and every bounce rises
            // at the same Speed, however fast the ball fell.
            player.velocity = new Vector3(0, Speed, 0);
            MyMaterial.material = NewMaterial;
            // SwitchBack restores the material 0.1 s later. Bounces that overlap each start their
            // own restore.
            StartCoroutine(SwitchBack());
            // Plays, then advances. At count 7, clip 7 plays, the count becomes 8 and is reset to
            // 0, giving a repeating eight-note cycle.
            doremi[PlayAudioCount].Play();
            PlayAudioCount = PlayAudioCount + 1;
            if(PlayAudioCount > 7)
            {
                PlayAudioCount = 0;
            }
        }



    }

    public void pLAy()
    {
        // Unfreezes time and sets the physics step to 0.02 s, which is 50 fixed updates per
        // second.
        Time.timeScale = 1;
        Time.fixedDeltaTime = 0.02f;
        Rotate3Script.speed = -250;
        // While kinematic, the ball ignores gravity and the velocity set on bounce; clearing the
        // flag lets physics move it.
        player.isKinematic = false;
    }
    public void Restart()
    {
        // Loads by scene name, so "s" must match a scene listed in the build settings or loading
        // fails.
        SceneManager.LoadScene("s");
    }
    public void back()
    {
        // "menu" must likewise match a scene name in the build settings.
        SceneManager.LoadScene("menu");
    }
    public void ShowLB()
    {
        // Opening the leaderboard and achievement views is left entirely to coin.Instance.
        coin.Instance.ShowLeaderboards();
    }
    public void ShowAC()
    {
        coin.Instance.ShowAchievment();
    }
    public void BallSlomo()
    {
       
    }
    public void BallNormal()
    {
      
    }
    /// <summary>
    /// WaitForSeconds uses scaled time, so the restore waits while timeScale is 0. If this object
    /// is disabled first, the coroutine stops and NewMaterial stays in place.
    /// </summary>
    IEnumerator SwitchBack()
    {
        yield return new WaitForSeconds(0.1f);
        MyMaterial.material = CurrentMaterial;
    }




}
