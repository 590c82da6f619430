/*
 * Moves this object toward target at speed units per second, and snaps it back to startPosition on
 * arrival so the trip repeats.
 */
using UnityEngine;

public class MovingDanger : MonoBehaviour
{
    public Transform target;
    public Transform startPosition;
    public float speed;

	void Start () {		
	}
	
	// Update is called once per frame
	void Update () {
		
		float step = speed * Time.deltaTime; 

		transform.position = Vector3.MoveTowards(transform.position, target.position, step);

		if (transform.position == target.position) {
			transform.position = startPosition.position;
		}
		
		
	}
}
