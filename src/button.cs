/*
 * Its MainMenu method loads the scene named in mainscreen; Start and Update are empty.
 */
using UnityEngine;
public class button : MonoBehaviour
{
    public string mainscreen;

    // Use this for initialization
    void Start()
    {

    }

    public void MainMenu()
    {
        Application.LoadLevel(mainscreen);

    }
    void Update()
    {
    }

}
