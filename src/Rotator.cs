/*
 * Plays one of three rotation clips, picked at random with equal odds when the object starts; each
 * clip name must exist on myAnim.
 */
using UnityEngine;

public class Rotator : MonoBehaviour
{
    public Animation myAnim;
    public int RandomAnim;
    
    // Update is called once per frame
    void Update()
    {

        
    }

    private void Start()
    {
        RandomAnim = UnityEngine.Random.Range(0, 3);

        if (RandomAnim == 0)
        {
            myAnim.Play("Rotator");

        }

         if (RandomAnim == 1)
        {
            myAnim.Play("rotator2");
        }

         if (RandomAnim == 2)
        {
            myAnim.Play("rotator3");
        }
    }
}
