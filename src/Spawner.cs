using UnityEngine;

/// <summary>
/// Throws a knife on each tap while enabled; GameManager.EndGame disables it at game over.
/// </summary>
public class Spawner : MonoBehaviour
{
    public GameObject KnifePrefab;

    // Update is called once per frame
    void Update()
    {
        if (Input.GetButtonDown("Fire1"))
        {
            Instantiate(KnifePrefab, transform.position, transform.rotation);
        }
    }
}
