// Plays the Unity engine's part and a player's.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Runs the game without the engine: loading a scene calls Scenes.Build, which creates its objects
// and sends them Awake and then Start. Scenes.Drop fakes a mouse drag by calling an item's
// handlers in frame order. The script walks from the menu through the kitchen scene to the oven,
// printing icons, positions and bowl pictures.
SceneManager.sceneLoaded = Scenes.Build;
SceneManager.LoadScene(0);
Scenes.Find<ButtonHandler>("Play").LoadSceneByIndex(1);
Scenes.Find<DialogueTrigger>("Dialogue").TriggerDialogue();
foreach (Transform icon in GameObject.Find("Recipes").transform)
{
    Console.WriteLine($"Recipe: {icon.name} {icon.GetComponent<Image>().sprite.name}");
}
// Each argument must name a shelf item such as Milk. Any other name makes Find return null, and
// Drop then throws.
foreach (string name in args)
{
    Scenes.Drop(name, "Table");
    Console.WriteLine($"{name} on the table: {GameObject.Find(name).transform.position}");
    Scenes.Drop(name, "BOWL");
    Console.WriteLine($"{name} in the BOWL: {Scenes.Find<Image>("BOWL").sprite.name}");
}
Scenes.Drop("Spoon", "BOWL");
// Oven exists only in a scene built with an index other than 0 or 1, so this line needs the spoon
// drop above to have loaded such a scene.
Scenes.Find<OvenController>("Oven").CheckOven();

public static class Scenes
{
    public static void Build(int index)
    {
        List<GameObject> built = new();
        GameObject add(string name)
        {
            built.Add(new GameObject(name));
            return built[^1];
        }

        if (index == 0)
        {
            add("Play").AddComponent<ButtonHandler>();
        }
        else if (index == 1)
        {
            add("DialogueManager").AddComponent<DialogueManager>();
            add("Dialogue").AddComponent<DialogueTrigger>().dialogue = new Dialogue01 { sentences = new[] { "Welcome!", "Fill the bowl." } };
            add("Recipes").AddComponent<IconPreview>().icons = new[] { new Sprite { name = "Suspiros" }, new Sprite { name = "Pudim" } };
            var bowl = add("BOWL");
            bowl.AddComponent<Collider2D>();
            bowl.AddComponent<Image>().sprite = new Sprite { name = "bowlEmpty" };
            var recipient = bowl.AddComponent<Recipient>();
            // Each name must match a non-public field of Recipient. Otherwise Field returns null
            // and SetValue throws.
            foreach (string field in new[] { "bowl2", "bowl3", "bowl4", "bowl5", "bowl6" })
            {
                var image = add(field).AddComponent<Image>();
                image.sprite = new Sprite { name = field };
                Field(recipient, field).SetValue(recipient, image);
            }
            add("Table").AddComponent<Collider2D>();
            var shelf = add("Shelf").transform;
            shelf.SetParent(add("Canvas").transform);
            float x = 0;
            foreach (string name in new[] { "Flour", "Sugar", "Milk", "Eggs", "Chocolate", "Butter", "Spoon" })
            {
                var item = add(name);
                // x += 50 places the items at 50, 100, ... 350 in list order, so Eggs sits at x =
                // 200 and the spoon at x = 350.
                item.transform.position = new Vector3(x += 50, 0, 0);
                item.tag = name == "Spoon" ? "Untagged" : "Ingredients";
                item.transform.SetParent(shelf);
                item.AddComponent<Collider2D>();
                item.AddComponent<DragHandler>().recipient = recipient;
            }
        }
        else
        {
            add("Oven").AddComponent<OvenController>();
        }
        // Every object gets Awake before any object gets Start, so a Start may rely on the other
        // objects' Awake having run.
        built.ForEach(o => o.SendMessage("Awake"));
        built.ForEach(o => o.SendMessage("Start"));
    }

    public static FieldInfo Field(object target, string name) => target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);

    public static T Find<T>(string name) => GameObject.Find(name).GetComponent<T>();

    public static void Drop(string name, string target)
    {
        var over = GameObject.Find(target);
        var drag = Find<DragHandler>(name);
        drag.OnBeginDrag(new PointerEventData());
        Input.mousePosition = over.transform.position;
        drag.OnDrag(new PointerEventData());
        // Button 0 counts as released only during this Update call. It is then reset so that later
        // frames see no release.
        Input.releasedButton = 0;
        drag.gameObject.SendMessage("Update");
        Input.releasedButton = -1;
        drag.gameObject.SendMessage("FixedUpdate");
        drag.gameObject.SendMessage("OnTriggerStay2D", over.GetComponent<Collider2D>());
    }
}
