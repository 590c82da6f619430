/*
 * Ends a round once and sends the player to another scene. Pin calls EndGame on a bad hit: it
 * stops the rotator, spawner and spin animations, asks the ad script to show an interstitial, and
 * then reveals the restart panel and four extra objects. RestartLevel and backbutton each load a
 * scene by name.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameManager : MonoBehaviour
{
    bool gameHasEnded = false;

  public Rotator rotator; 
public Spawner spawner;
public Animator animator; 

public Animator rotatet;
public GameObject RestartPannel;
public GameObject RestartButton;
public Animation rotateanim;

public GameObject g1;
public GameObject g2;
public GameObject g3;
public GameObject g4;

public AdmobTests admobtscript;

    public void EndGame()
    {
        // Pin calls EndGame on every bad hit, so any call after the first returns here and the ad
        // and coroutine start only once.
        if (gameHasEnded == true)
        {
            return;

        }
        rotator.enabled = false;
        spawner.enabled = false;
        rotatet.enabled = false;
        rotateanim.enabled = false;

      admobtscript.ShowInterstitial();
        
        StartCoroutine( ShowRestart());
        gameHasEnded = true;

    }
    public void RestartLevel()
    {
        SceneManager.LoadScene("MainLevel");

    }
    IEnumerator ShowRestart()
    {
        // WaitForSeconds counts scaled time, so with slow motion at 0.3 this half second lasts
        // about 1.7 real seconds.
        yield return new WaitForSeconds(.5f);

        RestartPannel.SetActive(true);
        RestartButton.SetActive(true);

        g1.SetActive(true);
        g2.SetActive(true);
        g3.SetActive(true);
        g4.SetActive(true);
        



    }
    public void moreGame()
    {
        Application.OpenURL("market://details?id=com.example.knifegame");

    }
    public void backbutton()
    {
        SceneManager.LoadScene("menu");

    }
}
