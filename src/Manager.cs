/*
 * Each frame, copies the player's score into the score text and counts toward a periodic reroll of
 * speedVary, which ObjectMovement and ObjectSpawner read. gameOver shows the game-over screen and
 * disables the player's Movement and collider, and the button methods reload the active scene or
 * quit.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Manager : MonoBehaviour
{
    float timer = 0;
    public float speedVary;
    public float speedVaryDelay = 10f;
    public Text score;
    public GameObject gameOverScreen;
    private int playerScore;

    // Update is called once per frame
    void Update()
    {
        airspeed();
        playerScore = GameObject.Find("player").GetComponent<Movement>().playerscore;
        score.text = playerScore.ToString();
    }
    void airspeed()
    {
        // Counts up to speedVaryDelay seconds, then picks a new offset between -0.2 and 0.3 and
        // restarts the count, so with the default 10 the offset changes about every 10 s.
        if (timer < speedVaryDelay)
        {
            timer += Time.deltaTime;
            return;
        }
        speedVary = Random.Range(-0.2f, 0.3f);
        timer = 0;
    }
    public void gameOver()
    {
        gameOverScreen.SetActive(true);
        GameObject.Find("player").GetComponent<Movement>().enabled = false;
        GameObject.Find("player").GetComponent<CapsuleCollider2D>().enabled = false;
    }
    public void restart()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
        GameObject.Find("player").GetComponent<Movement>().start = 0;
    }
    public void Quitgame()
    {
        Application.Quit();
    }
}
