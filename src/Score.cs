using UnityEngine;
using UnityEngine.UI;

public class Score : MonoBehaviour
{
    public Text scoreText;
    public float scoreAmount;
    public float pointIncreasedPerSecond;

    // Start is called before the first frame update
    void Start()
    {
        scoreAmount = 0f;
        pointIncreasedPerSecond = 1f;
    }

    // Update is called once per frame
    void Update()
    {
        // The text is drawn before the frame's increment, and the fraction is dropped: 2.9 shows
        // "2 score".
        scoreText.text = ((int)scoreAmount).ToString() + " score";
        scoreAmount += pointIncreasedPerSecond * Time.deltaTime;
    }
}
