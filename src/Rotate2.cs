/*
 * Picks a random particle object and material at start. Every frame it keeps that particle on and
 * stores the material in CurrentMaterial. It spins the object about its up axis while the mouse
 * drags it.
 */
using UnityEngine;

public class Rotate2 : MonoBehaviour
{

    public float speed;
    public Material CurrentMaterial;
    public Material[] ChangeMaterial;
    public GameObject[] Particler;
    public int RandomParticle;
    public int Randomi;
    // Start is called before the first frame update
    void Start()
    {
        Randomi = Random.Range(0,3);
        RandomParticle = Random.Range(0,3);
    }

    // Update is called once per frame
    void Update()
    {
        Particler[RandomParticle].SetActive(true);
        if(Randomi == 0)
        {
            CurrentMaterial = ChangeMaterial[0];
        }
         if(Randomi == 1)
        {
            CurrentMaterial = ChangeMaterial[1];
        }
         if(Randomi == 2)
        {
            CurrentMaterial = ChangeMaterial[2];
        }
    }

    void OnMouseDrag() {
		// Example: with speed -250 and Mouse X 1, the turn is about -4.36; with speed 0, dragging
		// does not rotate.
		float rotX = Input.GetAxis("Mouse X")* speed * Mathf.Deg2Rad;
		transform.Rotate(Vector3.up, rotX);
}
}
