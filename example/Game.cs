// Does the Unity editor's part: builds the menu (build index 0) and the level (1) and plays frames.
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using static System.Console;

/// <summary>The scenes and the frames.</summary>
public static class Game
{
    static void Menu()
    {
        // Play's button is made before Quit's, so it is found first and the key loop clicks it on
        // p and Quit's on q.
        new GameObject().AddComponent<Play>().yourButton = new GameObject().AddComponent<Button>();
        new GameObject().AddComponent<Quit>().yourButton = new GameObject().AddComponent<Button>();
    }

    static void Level()
    {
        new GameObject().AddComponent<Score>().scoreText = new Text();
        // Kept out of the scene list, so this platform gets no Start or Update itself and serves
        // only as the original that Instantiate copies.
        var platform = new GameObject(prefab: true);
        var mouvement = platform.AddComponent<GroundMouvement>();
        (mouvement.ground, mouvement.speed) = (platform, -1);
        new GameObject().AddComponent<Ground>().ground = platform;
        var player = new GameObject { transform = { position = new Vector3(0, -2, 0) } };
        player.AddComponent<Jump>().player = player.AddComponent<Rigidbody2D>();
        player.AddComponent<Animator>();
        player.AddComponent<Lose>();
    }

    public static void Main()
    {
        SceneManager.scenes = [Menu, Level];
        SceneManager.LoadScene(0);
        // One frame per character read; the loop ends when Read gives -1 at end of input, or once
        // Application.Quit clears isPlaying.
        for (int key; Application.isPlaying && (key = Read()) >= 0; WriteLine())
        {
            Time.Frame(0.1f, key == ' ' ? KeyCode.Space : KeyCode.None);
            // Buttons match keys by their order in the scene: the first by p, the second by q.
            foreach (var button in Object.FindObjectsOfType<Button>().Where((_, i) => "pq"[i] == key))
                button.onClick.Invoke();
            // Prints the score text, and the position of each Jump and GroundMouvement; other
            // components print nothing.
            foreach (var c in Object.FindObjectsOfType<MonoBehaviour>())
                Write(c is Score s ? s.scoreText.text : c is Jump or GroundMouvement ? $" {c} {c.transform.position}" : "");
        }
    }
}
