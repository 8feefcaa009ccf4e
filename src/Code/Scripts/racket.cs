/*
 * ResetPosition stops the racket and centres it vertically while keeping its x position.
 */
using UnityEngine;

public class racket : MonoBehaviour
{ 
    [SerializeField]
    private Rigidbody2D rb;

    private void Start()
    {
        rb = GetComponent<Rigidbody2D>();
    }

    public void ResetPosition()
    {
        rb.velocity = Vector2.zero;
        rb.position = new Vector2(rb.position.x, 0f);
    }
}
