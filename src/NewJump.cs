/*
 * Drives the bouncing ball. Landing on ground relaunches it upward and plays the next note sound
 * in turn. Passing a ground trigger adds to the score, and hitting danger stops play and shows the
 * game-over menu. Pickup triggers choose a time scale that Update applies every frame, and Update
 * also compares the score against the high score from coin.Instance each frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class NewJump : MonoBehaviour
{
    public Rigidbody player;
    public float Speed;
    public int score;
    public Text ScoreText;
    public CapsuleCollider SlideColider;
    public AudioSource[] doremi;
    public Rotate2 Rotate2Script;
    public GameObject Menu;
    public GameObject GameOver;
    public int PlayAudioCount;
    public int HighScoreWW;
    public Text HighSCOREtEXT;
    public bool SaveTrue;
    public CoinManager CoinManagerScript;
    //SLOOOOOOOOOOW
    public float slomo;
    public bool slomoOnOff;
    public AudioSource slomoaudio;
    //SpeedddDDDDDDD
    public AudioSource speedaudio;
    public Animation BallAnimm;

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Reapplied every frame, so slomoOnOff alone decides which time scale is in force.
        if(slomoOnOff)
        {
            BallSlomo();
        }
        if(!slomoOnOff)
        {
            BallNormal();
        }
        ScoreText.text = score.ToString();
        HighScoreWW = coin.Instance.TextHighscoreInt;
        HighSCOREtEXT.text = coin.Instance.TextHighscoreInt.ToString();

        // HighScoreWW was just refreshed from coin.Instance, so this compares against the stored
        // best; once set, SaveTrue stays true.
        if(score > HighScoreWW)
        {
            HighScoreWW = score;
            CoinManagerScript.value1 = score.ToString();
            SaveTrue = true;
        }
    }

    void OnCollisionEnter(Collision col)
    {
        if(col.collider.tag == "ground")
        {
            // Replaces the whole velocity, so any sideways motion is dropped on each bounce.
            player.velocity = new Vector3(0f,Speed,0f);
            BallAnimm.Play("animBall");
            doremi[PlayAudioCount].Play();
            PlayAudioCount ++;
            // Cycles indices 0 to 7, so doremi needs at least eight sources; a ground trigger
            // resets the index to 0.
            if(PlayAudioCount > 7)
            {
                PlayAudioCount = 0;
            }
        }

        if(col.collider.tag == "Danger")
        {
            Rotate2Script.speed = 0f;
            Menu.SetActive(true);
            GameOver.SetActive(true);
            player.isKinematic = true;
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if(other.tag == "ground")
        {
            score += 1;
            SlideColider.height += 0.5f;
            PlayAudioCount = 0;
        }
        
        if(other.tag == "slomo")
        {
            slomo = 0.2f;
            slomoOnOff = true;
            slomoaudio.Play();
        }
        if(other.tag == "slomooff")
        {
            slomoOnOff = false;
        }

         if(other.tag == "Speeddd")
        {
            // Runs time at twice normal speed, giving a physics step of 0.04.
            slomo = 2f;
            slomoOnOff = true;
            speedaudio.Play();
        }
    }

    public void pLAy()
    {
        Rotate2Script.speed = -250f;
        player.isKinematic = false;
    }

    public void Restart()
    {
        SceneManager.LoadScene("gameplay");
    }
    public void back()
    {
        SceneManager.LoadScene("menu");
    }

    public void ShowLB()
    {
         coin.Instance.ShowLeaderboards();
    }

    public void ShowAC()
    {
        coin.Instance.ShowAchievment();
    }

    public void BallSlomo()
    {
        Time.timeScale = slomo;
        // Scales the physics step with time so physics steps per real second stay the same; at
        // slomo 0.2 the step is 0.004.
        Time.fixedDeltaTime = 0.02f  * Time.timeScale;
    }
    public void BallNormal()
    {
        Time.timeScale = 1f;
        Time.fixedDeltaTime = 0.02f;
    }
}
