/*
 * Moves the second racket by force. In mode 1 it chases the ball's height while the ball's x
 * velocity is positive, and otherwise drifts back towards y = 0. In mode 2 it follows the arrow
 * keys. Each Update first sets the chase force from the saved difficulty, then applies movement.
 */
using UnityEngine;

public class computerRacket : MonoBehaviour
{
    [SerializeField] private Rigidbody2D ball;
    [SerializeField] private Rigidbody2D rb;

    [SerializeField] private float speed;
    [SerializeField] private float speedEnemyPlayer = 24;

    public void Start()
    {
        rb = GetComponent<Rigidbody2D>();
    }

    //Движение ракетки и обработка этого движения под различные моды
    public void RacketSettings()
    {
        if (LoadSaveManager.SaveMg.activeSave.Mods == 1)
        {
            if (ball.velocity.x > 0)
            {
                // AddForce builds up velocity over frames, so the racket can overshoot the ball's
                // height before it is pushed back.
                if (ball.position.y > rb.position.y)
                    rb.AddForce(Vector2.up * speed);

                else if (ball.position.y < rb.position.y)
                    rb.AddForce(Vector2.down * speed);
            }
            else
            {
                if (rb.position.y > 0)
                    rb.AddForce(Vector2.down * speed);

                else if (rb.position.y < 0)
                    rb.AddForce(Vector2.up * speed);
            }
        }
        else if (LoadSaveManager.SaveMg.activeSave.Mods == 2)
        {
            if (Input.GetKey(KeyCode.UpArrow))
                rb.AddForce(Vector2.up * speedEnemyPlayer);

            else if (Input.GetKey(KeyCode.DownArrow))
                rb.AddForce(Vector2.down * speedEnemyPlayer);
        }
    }

    //Сложность игры, зависит от выбранного режима
    public void SpeedSettings()
    {
        // Easy, Medium and Hard map to forces 20, 26 and 32. Any other value keeps the previous
        // speed.
        if (LoadSaveManager.SaveMg.activeSave.Complexity == 1)
        {
            speed = 20;
        }
        if (LoadSaveManager.SaveMg.activeSave.Complexity == 2)
        {
            speed = 26;
        }
        if (LoadSaveManager.SaveMg.activeSave.Complexity == 3)
        {
            speed = 32;
        }
    }

    public void Update()
    {
        SpeedSettings();

        RacketSettings();
    }
}
