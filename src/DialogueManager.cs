/*
 * Takes a dialogue and loads its sentences, in order, into a queue, replacing any left from an
 * earlier dialogue.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;







public class DialogueManager : MonoBehaviour
{
    Queue<string> sentences;
    // Start is called before the first frame update
    void Start()
    {
        // The queue exists only after Start runs, so StartDialogue needs Start to have run first.
        sentences = new Queue<string>();
    }

    public void StartDialogue(Dialogue01 dialogue)
    {
        Debug.Log(dialogue.sentences);
        sentences.Clear();
        foreach (string sentence in dialogue.sentences)
            sentences.Enqueue(sentence);

    }



}
