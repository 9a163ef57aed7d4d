/*
 * Counts the inspector-set time down by frame time, shows it rounded in the attached Text, and
 * loads Lose at zero.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class timeManager : MonoBehaviour
{
    public float startingTime;
    private Text theText;
   

    private void Start()
    {
        theText = GetComponent<Text>();

        
    }
    // Update is called once per frame
    private void Update()
    {
        startingTime -= Time.deltaTime;
        if (startingTime <= 0){
            SceneManager.LoadScene("Lose");
        }
        // Mathf.Round sends halves to even, so 2.5 shows as 2.
        theText.text = "" + Mathf.Round(startingTime);
    }
}
