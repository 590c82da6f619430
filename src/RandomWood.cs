using UnityEngine;

public class RandomWood : MonoBehaviour
{
    public GameObject Dangerr;
	public int woodOrDanger;
    // Start is called before the first frame update
    void Start()
    {
        // Integer Range excludes 2, so the hazard has an even chance of being active.
        woodOrDanger = UnityEngine.Random.Range (0, 2);
    }

    // Update is called once per frame
    void Update()
    {
       if (woodOrDanger == 0)
        {
            Dangerr.SetActive(true );
        }

         if (woodOrDanger == 1)
        {
            Dangerr.SetActive(false );
        }
    }
}
