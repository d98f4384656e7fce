/*
 * Lets a touch flick a ball and keeps a two-player score. Each frame it reads only the first
 * touch. A touch that begins within 50 pixels of a moving ball stops it, and a touch that ends
 * that close sets the ball's velocity from the stored start and end points. When the ball passes x
 * -6.5 or x 7, one player scores, their label updates, and the ball is stopped and put back at the
 * origin.
 */
using UnityEngine;
using TMPro;

public class gameScript : MonoBehaviour
{
    public GameObject ball;
    public Camera cam;
    Rigidbody rb;
    public Vector2 start, end, direction;
    public TMP_Text scoreOne, scoreTwo;
    int p1Score, p2Score;

    void Start()
    {
        Debug.Log(Input.multiTouchEnabled);
        rb = ball.GetComponent<Rigidbody>();

        p1Score = 0;
        p2Score = 0;

        scoreOne.text = p1Score.ToString();
        scoreTwo.text = p2Score.ToString();
    }

    void Update()
    {
        // Puts the ball in screen pixels so it can be compared with touch positions.
        Vector2 ballPos = cam.WorldToScreenPoint(ball.transform.position);

        if (Input.touchCount > 0)
        {
            Touch touch = Input.touches[0];

            if (touch.phase == TouchPhase.Began)
            {
                start = cam.WorldToScreenPoint(new Vector3(touch.position.x, touch.position.y, touch.position.y));
                if (!rb.IsSleeping())
                {
                    // Hit test on a 100-pixel square around the touch. For example, a touch at
                    // (300,400) hits a ball drawn strictly between (250,350) and (350,450).
                    if (touch.position.x - 50 < ballPos.x &&
                    touch.position.x + 50 > ballPos.x &&
                    touch.position.y - 50 < ballPos.y &&
                    touch.position.y + 50 > ballPos.y)
                    {
                        rb.velocity = new Vector3(0, 0, 0);
                        Debug.Log("STOP!");
                    }
                }
            }

            if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
            {
                end = cam.WorldToScreenPoint(new Vector3(touch.position.x, touch.position.y, touch.position.y));
                Debug.Log(start + " " + end + " direction " + direction);
                Debug.Log(touch.position.x + " " + ballPos.x);
                if (touch.position.x - 50 < ballPos.x &&
                    touch.position.x + 50 > ballPos.x &&
                    touch.position.y - 50 < ballPos.y &&
                    touch.position.y + 50 > ballPos.y)
                {
                    // The x sign is flipped relative to y: x is start minus end, while y is end
                    // minus start.
                    direction.x = start.x - end.x;
                    direction.y = end.y - start.y;

                    // Screen y becomes world z, doubled, and x is divided by 100. For example,
                    // direction (200,30) gives velocity (2,0,60).
                    rb.velocity = new Vector3(direction.x / 100, 0f, (direction.y * 2));
                }
                    
            }
        }

        // Past the left edge, player two scores, and the reverse holds at x 7.
        if (ball.transform.position.x < -6.5)
        {
            p2Score++;
            scoreTwo.text = p2Score.ToString();
            rb.velocity = new Vector3(0, 0, 0);
            rb.transform.position = new Vector3(0, 0, 0);
        }

        if (ball.transform.position.x > 7)
        {
            p1Score++;
            scoreOne.text = p1Score.ToString();
            rb.velocity = new Vector3(0, 0, 0);
            rb.transform.position = new Vector3(0, 0, 0);
        }
    }
}
