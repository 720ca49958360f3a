using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Wires the menu button to close the application.
/// </summary>
public class Quit : MonoBehaviour
{
    public Button yourButton;
    // Start is called before the first frame update
    void Start()
    {
        Button btn = yourButton.GetComponent<Button>();
        btn.onClick.AddListener(QuitOnClick);
    }

    void QuitOnClick()
    {
        // Has no effect when running inside the editor.
        Application.Quit();
    }
}
