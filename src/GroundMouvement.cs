using UnityEngine;

/// <summary>
/// Moves the platform sideways each frame and destroys it once no camera sees it.
/// </summary>
public class GroundMouvement : MonoBehaviour
{
    public GameObject ground;
	public float speed;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        var vecteurMove = new Vector2(speed, 0);
        // Speed is scaled by 6, so speed -1 moves 6 units per second.
        transform.Translate(vecteurMove * Time.deltaTime * 6);
    }

    void OnBecameInvisible()
    {
        Destroy(ground);
    }
}
