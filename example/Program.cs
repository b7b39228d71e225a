// Plays the Unity editor's and player's part: builds the scenes and plays the typed commands.
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    public static void Main()
    {
        // Scenes by build index: 0 is "Start", 1 is "Game" and 2 is "Credits". Start and Credits
        // share the Menu builder, so both hold the same kind of button component.
        SceneManager.scenes = new (string, System.Func<GameObject[]>)[] { ("Start", Menu), ("Game", Game), ("Credits", Menu) };
        // Index 0 is loaded before the loop, so the first command already finds the Start menu's
        // objects.
        SceneManager.LoadSceneAsync(0);
        Application.isPlaying = true;
        string line;
        // The loop ends at the end of input, or when Application.isPlaying turns false. In the
        // stub, Application.Quit does that, so no later line is read.
        while (Application.isPlaying && (line = System.Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ');
            string scene = SceneManager.GetActiveScene().name;
            // These lookups run once per line, before the command. In the Game scene, buttons is
            // null, but the guards below use it only in Start or Credits.
            StartGame buttons = Object.FindAnyObjectByType<StartGame>();
            Manager manager = Object.FindAnyObjectByType<Manager>();
            GameObject player = GameObject.Find("player");
            // The "== true" turns a missing manager (a menu scene) into false instead of null.
            bool over = manager?.gameOverScreen.activeSelf == true;
            // contact holds only while a player exists and its collider is enabled.
            // GameObject.Find skips inactive objects.
            bool contact = player?.GetComponent<CapsuleCollider2D>().enabled == true;
            // A command whose guard fails, or an unknown word, does nothing here but still runs
            // its frames and prints a screen line.
            switch (words[0])
            {
                case "start" when scene == "Start":
                    buttons.Nextlevel();
                    break;
                case "credits" when scene == "Start":
                    buttons.opencredits();
                    break;
                case "back" when scene == "Credits":
                    buttons.Startscene();
                    break;
                case "restart" when over:
                    manager.restart();
                    break;
                case "quit" when over:
                    manager.Quitgame();
                    break;
                case "pass" when contact:
                    // Every MonoBehaviour on the player that has a method of this name gets it,
                    // with a fresh collider as the argument.
                    player.SendMessage("OnTriggerExit2D", new Collider2D());
                    break;
                case "hit" when contact:
                    player.SendMessage("OnCollisionEnter2D", new Collision2D());
                    break;
            }
            // "wait N" runs N*50 frames, and every other line runs one frame. At timeScale 1 each
            // frame adds 0.02 to deltaTime, so "wait 3" is 150 frames, or 3 seconds of game time.
            int frames = words[0] == "wait" ? int.Parse(words[1]) * 50 : 1;
            for (int i = 0; i < frames; i++)
            {
                // Space counts as pressed only in frames of a "space" command, and that command
                // runs exactly one frame.
                SceneManager.Frame(words[0] == "space" ? KeyCode.Space : KeyCode.None);
            }
            System.Console.WriteLine(Screen());
        }
    }

    static GameObject[] Menu() => new[] { new GameObject("Canvas").AddComponent<StartGame>().gameObject };

    static GameObject[] Game()
    {
        GameObject player = new GameObject("player");
        // The Movement component's player field is set to the Rigidbody2D added to the same
        // object.
        player.AddComponent<Movement>().player = player.AddComponent<Rigidbody2D>();
        player.AddComponent<CapsuleCollider2D>();
        GameObject audio = new GameObject("AudioManager");
        // The one sound is named "playerdeath", which Screen reports while its source is playing.
        audio.AddComponent<Audio>().sounds = new[] { new Sound { name = "playerdeath", clip = new AudioClip(), volume = 1 } };
        GameObject score = new GameObject("score");
        GameObject gameOverScreen = new GameObject("gameOverScreen");
        // The game over screen starts hidden. Its activeSelf is what enables the restart and quit
        // commands and the " | game over" part of the screen line.
        gameOverScreen.SetActive(false);
        GameObject gameManager = new GameObject("GameManager");
        gameManager.transform.position = new Vector3 { x = 30 };
        Manager manager = gameManager.AddComponent<Manager>();
        manager.score = score.AddComponent<Text>();
        manager.gameOverScreen = gameOverScreen;
        ObjectSpawner spawner = gameManager.AddComponent<ObjectSpawner>();
        // Prefabs are assets, out of play.
        for (int i = 1; i <= 8; i++)
        {
            // The loop makes eight prefabs, object01 to object08. They stay out of the returned
            // array, so Frame never runs their scripts and Screen never counts them.
            GameObject prefab = new GameObject("object0" + i);
            prefab.AddComponent<ObjectMovement>();
            // Each prefab is stored in the spawner field whose name matches the prefab's, found by
            // reflection.
            typeof(ObjectSpawner).GetField(prefab.name).SetValue(spawner, prefab);
        }
        return new[] { player, audio, score, gameOverScreen, gameManager };
    }

    /// <summary>
    /// In a menu scene this returns only the scene name. In Game it appends the score text, the
    /// player's vertical velocity, the count of scene objects with ObjectMovement, a game over flag
    /// and every sound whose source is playing, for example "Game | score 0 | speed 0 | obstacles
    /// 0".
    /// </summary>
    static string Screen()
    {
        string screen = SceneManager.GetActiveScene().name;
        Manager manager = Object.FindAnyObjectByType<Manager>();
        if (manager == null)
        {
            return screen;
        }
        return screen + " | score " + manager.score.text
            + " | speed " + GameObject.Find("player").GetComponent<Rigidbody2D>().linearVelocityY
            + " | obstacles " + SceneManager.objects.Count(o => o.GetComponent<ObjectMovement>() != null)
            + (manager.gameOverScreen.activeSelf ? " | game over" : "")
            + string.Concat(Object.FindAnyObjectByType<Audio>().sounds.Where(s => s.source.isPlaying).Select(s => " | sound " + s.name));
    }
}
