/*
 * On Awake, creates one child Image per sprite in icons, named icon0, icon1 and so on, in array
 * order. An empty array creates no children.
 */
using UnityEngine;
using UnityEngine.UI;

public class IconPreview : MonoBehaviour
{

    public Sprite[] icons;
    /// <summary>
    /// Reassigned on each pass, so it refers only to the last icon created.
    /// </summary>
    private GameObject icon;

    void Awake()
    {
        for (int i = 0; i < icons.Length; i++)
        {
            icon = new GameObject("icon" + i);
            icon.transform.SetParent(gameObject.transform);
            icon.AddComponent<RectTransform>();

            icon.AddComponent<Image>();
            icon.GetComponent<Image>().sprite = icons[i];

        }


    }

    // Update is called once per frame
    void Update()
    {

    }
}
