/*
 * Randomly turns on one of two hazards on an object. A roll from 0 to 19 picks the state: 0 shows
 * the plain obstacle, 2 shows the spinning one, and any other value shows neither, so each appears
 * on 1 roll in 20. Update applies the roll every frame through the renderers and the danger tag
 * that Pin checks. A removeKnife collision rolls again.
 */
using UnityEngine;

public class RandomDanger : MonoBehaviour
{
    public SpriteRenderer Obstacle;
    public SpriteRenderer ObstacleSpine;
    public SpriteRenderer Obstaclewood;
    public GameObject danger1;
    public GameObject danger2;
    public Animator spinAnim;
    public int RandomShow;
    // Start is called before the first frame update
    void Start()
    {
        	  RandomShow = UnityEngine.Random.Range (0, 20);
    }

    // Update is called once per frame
    void Update()
    {
        if (RandomShow == 0)
        {
            Obstacle.enabled = true;
            danger1.tag = "danger";
        }
        
        if (RandomShow != 0)
        {
            Obstacle.enabled = false;
            danger1.tag = "Untagged";
        }


        if (RandomShow == 2)
        {
            ObstacleSpine.enabled = true;
            Obstaclewood.enabled = true;
            spinAnim.enabled = true;
            danger2.tag = "danger";
        }

        if (RandomShow != 2)
        {
            spinAnim.enabled = false;
            ObstacleSpine.enabled = false;
            Obstaclewood.enabled = false;
            danger2.tag = "Untagged";
        }
    }

    private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.tag == "removeKnife")
        {
            RandomShow = UnityEngine.Random.Range(0, 20);
        }
    }

    
}
