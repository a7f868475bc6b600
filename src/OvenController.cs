/*
 * Writes a fixed message to the Unity console whenever CheckOven is called.
 */
using UnityEngine;
using UnityEngine.UI;

public class OvenController : MonoBehaviour
{
    [SerializeField] private Button ovenButton;

    public void CheckOven()
    {
        print("YEEEEY!");
    }
}
