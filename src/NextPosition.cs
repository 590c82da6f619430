using UnityEngine;

/// <summary>
/// Holds the shared height for the next level so all MoveDown instances stack in sequence.
/// </summary>
public class NextPosition : MonoBehaviour
{
    public float Nextpos;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
