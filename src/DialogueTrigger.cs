/*
 * Passes its Inspector-set dialogue to the first DialogueManager found in the scene.
 */
using UnityEngine;

public class DialogueTrigger : MonoBehaviour
{
    public Dialogue01 dialogue;

    void Start()
    {

    }

    public void TriggerDialogue()
    {
        FindObjectOfType<DialogueManager>().StartDialogue(dialogue);

    }
}
