/*
 * Runs the Pong ball. Start picks a random diagonal direction, and every Update sets the velocity
 * to that direction times speed. Because of this, bounces come only from the collision handler
 * flipping one axis of the direction. Goals add to the PlayerPrefs score keys "pointRed" and
 * "pointBlue" and to the per-difficulty totals in the save. Update copies those PlayerPrefs scores
 * into the two score labels every frame.
 */
using UnityEngine.UI;
using UnityEngine;

public class Ball : MonoBehaviour
{
    [Header("Variable")]
    [SerializeField] private float speed = 6f;

    [SerializeField] private Rigidbody2D rb;

    [Header("Text")]
    [SerializeField] private Text bluePoint;
    [Header("Text")]
    [SerializeField] private Text redPoint;

    [Header("Audio")]
    [SerializeField] private AudioSource PongMusic;

    [SerializeField] private AudioClip Kick;
    [SerializeField] private AudioClip Goal;

    /// <summary>
    /// Holds the coin flip from Random.Range(0, 2), which is 0 or 1 because the int maximum is
    /// exclusive.
    /// </summary>
    private int random;
    /// <summary>
    /// Unit-scale heading; Update multiplies it by speed each frame, so changing it here changes
    /// the ball's motion on the next frame.
    /// </summary>
    private Vector2 direction;

    private void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        AddStartingForce();
    }

    /// <summary>
    /// The x part always comes from the range -1 to -0.5, so the ball starts towards negative x.
    /// The coin flip picks whether it goes down (0) or up (1).
    /// </summary>
    public void AddStartingForce()
    {
        random = Random.Range(0, 2);

        if (random == 0)
            direction = new Vector2(Random.Range(-0.5f, -1f), Random.Range(-0.5f, -1f));
        else
            direction = new Vector2(Random.Range(-0.5f, -1f), Random.Range(0.5f, 1f));
    }

    private void OnCollisionEnter2D(Collision2D col)
    {
        if (col.gameObject.tag == "playerRacket")
        {
            // Rackets flip only x and walls flip only y. Each hit also adds 0.2–0.5 to speed, so
            // after three bounces from 6 the speed is between 6.6 and 7.5.
            direction.x = -direction.x;

            speed += Random.Range(0.2f, 0.5f);

            if (LoadSaveManager.SaveMg.activeSave.SoundsOn == true)
                PongMusic.PlayOneShot(Kick);
        }

        if (col.gameObject.tag == "computerRacket")
        {
            direction.x = -direction.x;

            speed += Random.Range(0.2f, 0.5f);

            if (LoadSaveManager.SaveMg.activeSave.SoundsOn == true)
                PongMusic.PlayOneShot(Kick);
        }

        if (col.gameObject.tag == "Top")
        {
            direction.y = -direction.y;

            speed += Random.Range(0.2f, 0.5f);

            if (LoadSaveManager.SaveMg.activeSave.SoundsOn == true)
                PongMusic.PlayOneShot(Kick);
        }

        if (col.gameObject.tag == "Down")
        {
            direction.y = -direction.y;

            speed += Random.Range(0.2f, 0.5f);

            if (LoadSaveManager.SaveMg.activeSave.SoundsOn == true)
                PongMusic.PlayOneShot(Kick);
        }

        // The "Red" gate credits "pointRed" and the My totals, and "Blue" credits "pointBlue" and
        // the Enemy totals.
        if (col.gameObject.tag == "Red")
        {
            GateTouch("pointRed", ref LoadSaveManager.SaveMg.activeSave.EasyMyPoints, ref LoadSaveManager.SaveMg.activeSave.MediumMyPoints, ref LoadSaveManager.SaveMg.activeSave.HardMyPoints);
        }
        
        if (col.gameObject.tag == "Blue")
        {
            GateTouch("pointBlue", ref LoadSaveManager.SaveMg.activeSave.EasyEnemyPoints, ref LoadSaveManager.SaveMg.activeSave.MediumEnemyPoints, ref LoadSaveManager.SaveMg.activeSave.HardEnemyPoints);
        }
    }

    public void GateTouch(string ColorPoint, ref int EasyPoints, ref int MediumPoints, ref int HardPoints)
    {
        // A missing key reads as 0, so the first goal stores 1.
        PlayerPrefs.SetInt(ColorPoint, PlayerPrefs.GetInt(ColorPoint) + 1);

        // The goal sound is skipped on the tenth point, where WinsManager plays its gong instead.
        if (PlayerPrefs.GetInt(ColorPoint) != 10)
        {
            if (LoadSaveManager.SaveMg.activeSave.SoundsOn == true)
                PongMusic.PlayOneShot(Goal);
        }

        // Per-difficulty totals change only in mode 1. Any Complexity other than 1 or 2 counts as
        // Hard.
        if (LoadSaveManager.SaveMg.activeSave.Mods == 1)
        {
            if (LoadSaveManager.SaveMg.activeSave.Complexity == 1)
            {
                EasyPoints++;
            }
            else if (LoadSaveManager.SaveMg.activeSave.Complexity == 2)
            {
                MediumPoints++;
            }
            else
            {
                HardPoints++;
            }
        }

        LoadSaveManager.SaveMg.Save();
    }

    public void ResetPosition()
    {
        rb.velocity = Vector2.zero;
        rb.position = new Vector2(0f, 0f);

        // Puts speed back to its starting value so speed gained from bounces does not carry into
        // the next rally.
        speed = 6f;
    }

    private void Update()
    {
        rb.velocity = direction * speed;

        redPoint.text = PlayerPrefs.GetInt("pointRed").ToString();
        bluePoint.text = PlayerPrefs.GetInt("pointBlue").ToString();
        PlayerPrefs.Save();
    }
}
