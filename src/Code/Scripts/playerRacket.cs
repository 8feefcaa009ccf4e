/*
 * Moves the first player's racket with W and S by adding force of 8 every frame. W wins if both
 * keys are held.
 */
using UnityEngine;

public class playerRacket : MonoBehaviour
{
    [SerializeField]
    private float speed = 8f;

    [SerializeField]
    private Rigidbody2D rb;
	
    public Vector2 direction;

    private void Start()
    {
        rb = GetComponent<Rigidbody2D>();
    }

    private void Update()
    {
        if (Input.GetKey(KeyCode.W))
            rb.AddForce(Vector2.up * speed);

        else if (Input.GetKey(KeyCode.S))
            rb.AddForce(Vector2.down * speed);
    }
}
