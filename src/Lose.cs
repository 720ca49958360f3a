/*
 * Reloads the current scene when this object's renderer goes off-screen.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Lose : MonoBehaviour
{
    void OnBecameInvisible()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }
}
