using UnityEngine;

/// <summary>
/// Allows two jumps per landing, giving a double jump.
/// </summary>
public class Jump : MonoBehaviour
{
	public float jumpAmount = 10f;
    public Rigidbody2D player;
    private Animator anim;
    public int jumpAllowed;
	// Start is called before the first frame update
    void Start()
    {
        jumpAllowed = 2;
        anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        // Fires when Space is released, not when it is pressed.
        if (Input.GetKeyUp(KeyCode.Space) && jumpAllowed>0)
        {
            anim.SetTrigger("Jump");
            player.AddForce(Vector2.up * jumpAmount, ForceMode2D.Impulse);
            jumpAllowed--;


        }
    }
    /// <summary>
    /// Any collision, not only with the ground, restores both jumps.
    /// </summary>
    void OnCollisionEnter2D(Collision2D collision)
    {
        jumpAllowed = 2;
    }
}
