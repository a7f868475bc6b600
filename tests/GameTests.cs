/*
 * Checks the game scripts against the stub engine, with each test starting from a freshly built
 * scene 1. The tests cover the play button, the dialogue queue, the recipe icons, dragging, the
 * bowl's picture for each ingredient set, release behaviour, the spoon's scene change and the oven
 * message. Scene objects live in a static list, so each test relies on the constructor's reload to
 * clear what earlier tests left.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class GameTests
{
    /// <summary>
    /// xUnit creates a new instance for every test, so this reload runs before each one.
    /// </summary>
    public GameTests()
    {
        SceneManager.sceneLoaded = Scenes.Build;
        SceneManager.LoadScene(1);
    }

    [Fact]
    public void PlayLoadsSceneOneWhateverTheIndex()
    {
        SceneManager.LoadScene(0);
        // 3 is passed on purpose; the assertion expects scene 1 to load anyway.
        Scenes.Find<ButtonHandler>("Play").LoadSceneByIndex(3);
        Assert.Equal(1, SceneManager.loadedBuildIndex);
    }

    [Fact]
    public void TriggerDialogueFillsTheScenesManagerOrThrowsWithoutOne()
    {
        var trigger = Scenes.Find<DialogueTrigger>("Dialogue");
        var manager = Scenes.Find<DialogueManager>("DialogueManager");
        foreach (var sentences in new[] { new[] { "Hi", "Cook" }, new[] { "Bye" } })
        {
            trigger.dialogue.sentences = sentences;
            trigger.TriggerDialogue();
            // The second round has one sentence, so equality also checks that the queue was
            // replaced, not appended to.
            Assert.Equal(sentences, (Queue<string>)Scenes.Field(manager, "sentences").GetValue(manager));
        }
        manager.gameObject.SetActive(false);
        Assert.Throws<NullReferenceException>(trigger.TriggerDialogue);
    }

    [Fact]
    public void IconPreviewMakesOneChildImagePerSpriteInOrder()
    {
        var strip = GameObject.Find("Recipes").transform;
        Assert.Equal(strip.GetComponent<IconPreview>().icons, strip.Cast<Transform>().Select(icon => icon.GetComponent<Image>().sprite));
    }

    [Fact]
    public void DragLiftsTheItemToTheTopAndFollowsTheMouse()
    {
        var drag = Scenes.Find<DragHandler>("Milk");
        drag.OnBeginDrag(new PointerEventData());
        // Milk's root is Canvas (Milk, then Shelf, then Canvas), so the item is expected to move
        // up to Canvas.
        Assert.Same(drag.transform.root, drag.transform.parent);
        Input.mousePosition = new Vector3(7, 9, 0);
        drag.OnDrag(new PointerEventData());
        Assert.Equal(Input.mousePosition, drag.transform.position);
    }

    [Theory]
    [InlineData("bowl2", "Sugar", "Eggs")]
    [InlineData("bowl3", "Sugar", "Eggs", "Milk")]
    [InlineData("bowl4", "Flour", "Sugar", "Milk", "Eggs")]
    [InlineData("bowl5", "Flour", "Sugar", "Milk", "Eggs", "Chocolate")]
    [InlineData("bowl6", "Flour", "Sugar", "Milk", "Eggs", "Chocolate", "Butter")]
    public void TheBowlShowsTheRecipesPicture(string picture, params string[] ingredients)
    {
        // Drops happen in row order onto a fresh scene, so each row tests one ingredient set on
        // its own.
        foreach (var name in ingredients)
        {
            Scenes.Drop(name, "BOWL");
        }
        Assert.Equal(picture, Scenes.Find<Image>("BOWL").sprite.name);
    }

    [Fact]
    public void ReleaseSnapsBackStaysOnAnIngredientOrGoesIntoTheBowl()
    {
        var milk = GameObject.Find("Milk");
        var start = milk.transform.position;
        Scenes.Drop("Milk", "Table");
        Assert.Equal(start, milk.transform.position);
        Scenes.Drop("Milk", "Eggs");
        // Eggs sits at x = 200, and Milk is expected to stay there after a release over it.
        Assert.Equal(GameObject.Find("Eggs").transform.position, milk.transform.position);
        Scenes.Drop("Milk", "BOWL");
        Assert.False(milk.activeSelf);
    }

    [Fact]
    public void SpoonInTheBowlLoadsSceneTwoAndGoesBack()
    {
        var spoon = GameObject.Find("Spoon");
        var start = spoon.transform.position;
        // If the drop loads scene 2, the list is cleared, yet the spoon object held here stays
        // usable for the position check.
        Scenes.Drop("Spoon", "BOWL");
        Assert.Equal(2, SceneManager.loadedBuildIndex);
        Assert.Equal(start, spoon.transform.position);
    }

    [Fact]
    public void CheckOvenPrintsYeeey()
    {
        SceneManager.LoadScene(2);
        var output = new StringWriter();
        // Console output is replaced for the rest of the run and not restored. Trim drops the line
        // break that WriteLine adds.
        Console.SetOut(output);
        Scenes.Find<OvenController>("Oven").CheckOven();
        Assert.Equal("YEEEEY!", output.ToString().Trim());
    }
}
