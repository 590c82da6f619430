using UnityEngine;

/// <summary>
/// Turns the tunnel around its up axis while it is dragged.
/// </summary>
public class Rotate3 : MonoBehaviour
{
    public float speed;
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnMouseDrag()
    {
        // Mouse X delta × speed, then scaled by Deg2Rad. Speed stays at its inspector value until
        // pLAy sets it to -250.
        float XaxisRotation = Input.GetAxis("Mouse X") * speed * Mathf.Deg2Rad;
        transform.Rotate(Vector3.up, XaxisRotation);

    }
}
