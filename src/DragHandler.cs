/*
 * Lets the mouse drag an object, and on release over the bowl either finishes the recipe for the
 * Spoon or adds the object to the Recipient as an ingredient and hides it. Update catches the
 * mouse-up between physics steps and FixedUpdate passes it on, so OnTriggerStay2D, which runs on
 * physics steps, sees the release for one step. A release elsewhere sends the object back to where
 * the drag began.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class DragHandler : MonoBehaviour, IBeginDragHandler, IDragHandler
{
    public Recipient recipient;
    Vector3 startPosition;
    bool releasing, released;

    
    public void OnBeginDrag(PointerEventData eventData)
    {

        // The position is saved before reparenting so a failed drop can restore it.
        startPosition = transform.position;
        transform.SetParent(transform.root);
    }


    public void OnDrag(PointerEventData eventData)
    {
        transform.position = Input.mousePosition;
      
       

    }

    void Update()
    {
        // OR keeps a release that happens between physics steps from being lost.
        releasing |= Input.GetMouseButtonUp(0);
    }

    void FixedUpdate()
    {
        // released is true for exactly the one physics step after a mouse-up, then goes false
        // again.
        released = releasing;
        releasing = false;
    }

    private void OnTriggerStay2D(Collider2D other)
    {

        // Fires only on the physics step after a release while overlapping the object named
        // exactly "BOWL".
        if (released && other.name == ("BOWL"))
        {

            if (this.name == ("Spoon"))
            {
                recipient.FinishRecipe();
                // The spoon returns to its start and stays active, unlike ingredients.
                transform.position = startPosition;
            }
            else
            {
                // The object's name is the ingredient string, so names must match those Recipient
                // checks, such as "Sugar".
                recipient.InsertIngredient(gameObject.name);
                gameObject.SetActive(false); 
            }

        }
        else if (released && other.name != ("BOWL") && other.tag != ("Ingredients"))
        {


            // Dropping onto an object tagged Ingredients leaves this one where it was dropped.
            transform.position = startPosition;
        }

    }

}
