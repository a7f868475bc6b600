/*
 * Serializable holder for one dialogue's sentences, edited in the Inspector.
 */
using UnityEngine;

[System.Serializable]
public class Dialogue01
{
    /// <summary>
    /// Each sentence gets a multi-line text box in the Inspector.
    /// </summary>
    [TextArea(3,10)]
    public string[] sentences;

}
