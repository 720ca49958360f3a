using UnityEngine;

/// <summary>
/// Spawns the first platform at start, then another at x=8 after each random 1 to 3 second wait.
/// </summary>
public class Ground : MonoBehaviour
{
    public GameObject ground;
    public float groundPositionX;
    public float groundHeigh;
    public float groundWidth;

    // Start is called before the first frame update
    void Start()
    {
        Instantiate(ground, new Vector3(0, -3.2f, 0), Quaternion.identity);
    }
    public float Timer = 2f;
    // Update is called once per frame
    void Update()
    {
        Timer -= Time.deltaTime;
        if (Timer <= 0)
        {
            // New platforms appear at a random height between -3.2 and 0.
            Instantiate(ground, new Vector3(8, Random.Range(-3.2f, 0f), 0), Quaternion.identity);
            Timer = Random.Range(1f, 3f);

        }
    }
}
