/*
 * Scrolls the object left each frame at a static speed shared with the player script.
 */
using UnityEngine;

public class MoveBackGround : MonoBehaviour
{
    public static float movespeed;

    public void Start()
    {
        // Static values outlive scene loads, so each start resets it.
        movespeed = 0.1f;
    }
    // Update is called once per frame
    private void Update()
    {
        transform.Translate(-Vector3.right * movespeed * Time.deltaTime);
    }

    public void Quit()
    {
        
        Application.Quit();
    }

}
