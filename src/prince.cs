/*
 * Loads the Main2 scene when Play is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class prince : MonoBehaviour
{
    public Image black;
    public Animator anim;

    public void Play()
    {
           SceneManager.LoadScene("Main2");
    }
}
