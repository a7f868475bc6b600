/*
 * Switches to the scene at build index 1 when its method is called.
 */
using UnityEngine;

using UnityEngine.SceneManagement;

public class ButtonHandler : MonoBehaviour
{
    public void LoadSceneByIndex(int index)
    {

        SceneManager.LoadScene(1);
    }



}
