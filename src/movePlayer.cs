using UnityEngine;
using UnityEngine.SceneManagement;

public class movePlayer : MonoBehaviour
{
    //References
    public float speed = 10.0f;
    private Rigidbody2D playerRigidBody2D;
    private float movePlayerHorizontal;
    private float movePlayerVertical;
    private Vector2 movement;
    private int count = 0;
    //References to components
    private Animator playerAnim;

    //This is a reference to the players sprite renderer component
    private SpriteRenderer playerSpriteImage;

    private void Awake()
    {
        //This code is run when the script is loaded
        //Get references to components
        playerRigidBody2D = GetComponent(typeof(Rigidbody2D)) as Rigidbody2D;
        playerAnim = GetComponent(typeof(Animator)) as Animator;
        playerSpriteImage = GetComponent(typeof(SpriteRenderer)) as SpriteRenderer;
    }

    /// <summary>
    /// Velocity is replaced from input each frame, so releasing the keys stops the body at once.
    /// </summary>
    private void Update()
    {
        //Take player input
        movePlayerHorizontal = Input.GetAxis("Horizontal");
        movePlayerVertical = Input.GetAxis("Vertical");

        //Add input to an vector
        movement = new Vector2(movePlayerHorizontal, movePlayerVertical);

        //Tell the player object rigid body component
        //to move the players object.
        playerRigidBody2D.velocity = movement * speed;

        //Play a players movement animation
        //Check if player is not moving along either axis
        if (movePlayerVertical == 0 && movePlayerHorizontal == 0)
        {
            playerAnim.SetBool("moving", false);
        }
        else
        {
            playerAnim.SetBool("moving", true);
        }

        //Check if there is movement along the vertical axis
        if (movePlayerVertical != 0)
        {
            //Disable movement animations along horizontal
            playerSpriteImage.flipX = false;

            //Check if player is moving along vertical axis to the positve direction 
            if (movePlayerVertical > 0)
            {

            }
            //Check if player is move along the vertical axis to the negadtive direction
            else if (movePlayerVertical < 0)
            {

            }
        } else {
            // Facing only changes with no vertical input; with no input at all the last flip is
            // kept.
            if(movePlayerHorizontal > 0)
            {
                playerSpriteImage.flipX = false;
            }
            else if(movePlayerHorizontal < 0)
            {
                playerSpriteImage.flipX = true;
            } else{

            }
        }
    }

    /// <summary>
    /// Only non-trigger collisions arrive here, and tags must match exactly.
    /// </summary>
    private void OnCollisionEnter2D(Collision2D hit)
    {
        if (hit.gameObject.tag == "firewall")
        {
            SceneManager.LoadScene("win");
        }

        else if (hit.gameObject.tag == "good")
        {
            Destroy(hit.gameObject);
            count = 0;
            // A good pickup adds 0.3 to scrolling and 10 to the player, so 0.1 becomes 0.4.
            MoveBackGround.movespeed = MoveBackGround.movespeed + 0.3f;
            speed = speed + 10;

        } else if (hit.gameObject.tag == "bad")
        {
            Destroy(hit.gameObject);
            speed = speed - 3;
            // From the starting 0.1, one bad hit brings scrolling to zero and loses; the player's
            // 10 survives three hits.
            MoveBackGround.movespeed = MoveBackGround.movespeed - 0.1f;
            count += 1;

            if (MoveBackGround.movespeed <= 0){
                SceneManager.LoadScene("Lose");
            }
            if (speed <= 0){
                SceneManager.LoadScene("Lose");
            }
        }
    }
  
}
