/*
 * Moves this object left at (speed + speedVary) * 10 units per second, so the defaults give 4, and
 * destroys it once x drops below deadZone.
 */
using UnityEngine;

public class ObjectMovement : MonoBehaviour
{
    public float speed = 0.4f;
    public float deadZone = -35f;
    private float speedVary;

    void Start()
    {
    }

    void Update()
    {
        speedVary = GameObject.Find("GameManager").GetComponent<Manager>().speedVary;
        transform.position = transform.position + (Vector3.left * (speed + speedVary) * 10f) * Time.deltaTime;

        if (transform.position.x < deadZone)
        {
            Destroy(gameObject);
        }
    }
}
