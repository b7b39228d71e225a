/*
 * Sets the player's upward speed when Space is pressed, adds a point each time the player leaves a
 * trigger, and on any collision plays "playerdeath" and calls the manager's gameOver.
 */
using UnityEngine;

public class Movement : MonoBehaviour
{
    public Rigidbody2D player;
    public float upwardForce = 10f;
    public Collider2D score;
    public int playerscore;
    public int start;

    // Update is called once per frame
    void Update()
    {
        if(Input.GetKeyDown(KeyCode.Space))
        {
            // Velocity is set, not added, so every press gives the same lift: 10 * 100 * 0.02 = 20
            // with the default fixed step.
            player.linearVelocityY = upwardForce * 100f * Time.fixedDeltaTime;
            if (start == 0)
            {
                Time.timeScale = 1;
                start = 1;
            }
        }
    }
    private void OnTriggerExit2D(Collider2D other)
    {
        playerscore++;
    }
    private void OnCollisionEnter2D(Collision2D collision)
    {
        FindAnyObjectByType<Audio>().play("playerdeath");
        GameObject.Find("GameManager").GetComponent<Manager>().gameOver();
    }
}
