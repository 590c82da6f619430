/*
 * Sends a slow-motion pickup from startPosition to target once the knife count equals
 * spawnafterScore, then parks it at the start with speed 0. When a knife touches it, its sprite is
 * hidden and normal time comes back three seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class pickupManager : MonoBehaviour
{
    public Transform target;
    public Transform startPosition;
    public float speed;

    public int spawnafterScore;
    public SpriteRenderer MySprite;

	void Start () {		
	}
	
	// Update is called once per frame
	void Update () {

        if (Score.PinCount == spawnafterScore)
        {
            speed = 3;
        }
		
		float step = speed * Time.deltaTime; 

		transform.position = Vector3.MoveTowards(transform.position, target.position, step);

		if (transform.position == target.position) {
			// Because PinCount only grows within a round, a count already past 10 never matches
			// again.
			spawnafterScore = 10;
            speed = 0;
			transform.position = startPosition.position;
            MySprite.enabled = true;
		}
		
		
	}

    private void OnTriggerEnter2D(Collider2D col)
    {
        if(col.tag == "Pin")
        {
            MySprite.enabled = false;
            StartCoroutine(NormalSpeed());
        }
    }

    IEnumerator NormalSpeed()
    {
        // WaitForSeconds counts scaled time, so at 0.3 these three seconds last about ten real
        // seconds.
        yield return new WaitForSeconds(3);
        Time.timeScale = 1f;
    }
}
