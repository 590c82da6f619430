using UnityEngine;

/// <summary>
/// Hides a pickup when the ball touches it; MoveDown re-enables it when the level is recycled.
/// </summary>
public class updatepowerup : MonoBehaviour
{
    public SphereCollider spColider;
    public MeshRenderer meshRend;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

     void OnTriggerEnter(Collider other)
    {
        if(other.tag == "ball")
        {
            // Disables both the renderer and collider so the pickup cannot trigger twice.
            meshRend.enabled = false;
            spColider.enabled = false;
        }
    }
}
