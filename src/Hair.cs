/*
 * Drives a player body and its score. Each mouse press sets the body's vertical speed to
 * jumpForce. While it touches a Ground-layer collider, the score grows and shows part3 and later
 * super in place of hairreg. Touching a Die-layer collider shows Completed, stops time and shows
 * the high score, stored in PlayerPrefs when beaten.
 */
using UnityEngine;
using UnityEngine.UI;

public class Hair : MonoBehaviour
{
    public float jumpForce;
    public GameObject Completed;

    private Rigidbody2D hair;
    private Rigidbody2D die;
    public GameObject part;
    public GameObject part2;
    public GameObject part3;
    public GameObject hairreg;
    public GameObject super;

    public LayerMask Ground;
    public LayerMask Die;

    public string mainscreen;

    private Collider2D collider;

    public Text score;
    public Text highScoreText;

    public float ScoreCount;
    public float HighScore;
    public float points;
    float SavedHighScore;

    public  bool grounded;
    public  bool grounded2;

    void Start()
    {

        hairreg.SetActive(true);
        super.SetActive(false);
            hair = GetComponent<Rigidbody2D>();
        collider = GetComponent<Collider2D>();
        // Both die and hair refer to the same Rigidbody2D.
        die = GetComponent<Rigidbody2D>();
        part.SetActive(false);
        part2.SetActive(true);
        part3.SetActive(false);
        Time.timeScale = 1f;
        // Read only once here; if nothing is stored yet, the inspector value of HighScore is the
        // default.
        SavedHighScore = PlayerPrefs.GetFloat("HIGHSCORE", HighScore);
    
    }

    void Update()
    {
        grounded = Physics2D.IsTouchingLayers(collider, Ground);
        grounded2 = Physics2D.IsTouchingLayers(collider, Die);

        if (Input.GetMouseButtonDown(0))
        {          
                // Only the vertical speed is replaced, so a press in mid-air jumps again.
                hair.velocity = new Vector2(hair.velocity.x, jumpForce);
        }

        if (grounded == true)
        {
            // With points at 50, the score reaches 3000 after 60 seconds of ground contact.
            ScoreCount = ScoreCount + points * Time.deltaTime;
            score.text = "Trump-anometry : " + Mathf.Round(ScoreCount);
            part.SetActive(true);

            if (Mathf.Round(ScoreCount) >= 2950)
            {
                part3.SetActive(true);
            }

            if (Mathf.Round(ScoreCount) >= 3000)
            {
                hairreg.SetActive(false);
                super.SetActive(true);
            }
        }

        if (grounded2 == true)
        {
            Completed.SetActive(true);
            // With time stopped, deltaTime is zero, so the score no longer grows although Update
            // keeps running.
            Time.timeScale = 0f;
            
            // HighScore still holds the rounded score from the previous frame, since it is set
            // only at the end.
            if(SavedHighScore >= HighScore)
            {
                highScoreText.text = "HIGHSCORE : " + SavedHighScore;
            }
            if(HighScore > SavedHighScore)
            {
                PlayerPrefs.SetFloat("HIGHSCORE", HighScore);
                highScoreText.text = "HIGHSCORE : " + HighScore;
              

            }
        }
        HighScore = Mathf.Round(ScoreCount);

    }
}
