/*
 * Menu handlers: Run loads the scene named by playgame, quit exits the application, and HowTo
 * shows the Rule panel.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour
{
    public string playgame;
    public GameObject Rule;
    public Hair hair;
    float highScore;

    // Use this for initialization

    void Awake()
    {
        highScore = PlayerPrefs.GetFloat("HIGHSCORE");
    }

    public void Run()
    {
   
        Application.LoadLevel(playgame);
        Rule.SetActive(false);

    }

    public void quit()
    {

        Application.Quit();
        Rule.SetActive(false);
    }

    public void HowTo()
    {

        Rule.SetActive(true);

    }


}
