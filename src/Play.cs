using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Wires the menu button to load the scene at build index 1.
/// </summary>
public class Play : MonoBehaviour
{
    public Button yourButton;
    // Start is called before the first frame update
    void Start()
    {
        // Fails at start if no Button is assigned.
        Button btn = yourButton.GetComponent<Button>();
        btn.onClick.AddListener(PlayOnClick);
    }

    void PlayOnClick()
    {
        SceneManager.LoadScene(1);
    }
}
