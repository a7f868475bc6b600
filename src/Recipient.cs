/*
 * Records the name of each ingredient dropped into the bowl. After each insertion it picks the
 * bowl sprite and dish name from the count and contents of the list. FinishRecipe loads scene 2.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Recipient : MonoBehaviour
{

    /// <summary>
    /// Allows duplicates, so "Sugar" twice counts as two items.
    /// </summary>
    List<string> bowlList;
    [SerializeField] Image bowlEmpty;
    [SerializeField] Image bowl2,bowl3,bowl4,bowl5,bowl6;
    string dish;


    void Start()
    {
        bowlList = new List<string>();
    }

   public void InsertIngredient(string ingredient)
    {
        bowlList.Add(ingredient);
        
        VerifyIngredients();

    }

    void VerifyIngredients()
    {

        // Branch order matters: with Sugar and Eggs, a count of 2 gives Suspiros, while any other
        // count of 2 or 3, such as Sugar and Flour, reaches the bowl3 branch.
        if (bowlList.Contains("Sugar") && bowlList.Contains("Eggs") && bowlList.Count == 2)
        {
                        
            dish = "Suspiros";
           gameObject.GetComponent<Image>().sprite = bowl2.sprite;

        }
        else if (bowlList.Count >= 2 && bowlList.Count < 4)
        {
            dish = "";           
            gameObject.GetComponent<Image>().sprite = bowl3.sprite;
  

        }
        else if (bowlList.Contains("Flour") && bowlList.Contains("Sugar") && bowlList.Contains("Milk") && bowlList.Contains("Eggs") && bowlList.Count == 4)
        {

            
           
            
            dish = "Pudim";
            gameObject.GetComponent<Image>().sprite = bowl4.sprite;
            


        }
        else if (bowlList.Count >= 4 && bowlList.Count < 6)
        {
            
            dish = "";
            gameObject.GetComponent<Image>().sprite = bowl5.sprite;
            

        }
        else if (bowlList.Contains("Flour") && bowlList.Contains("Sugar") && bowlList.Contains("Milk") && bowlList.Contains("Eggs") && bowlList.Contains("Chocolate") && bowlList.Contains("Butter") && bowlList.Count == 6)
        {

            dish = "Brownie";
            gameObject.GetComponent<Image>().sprite = bowl6.sprite;
           
        }


    }

    public void FinishRecipe()
    {
        // Loads the same scene whatever dish was chosen.
        SceneManager.LoadScene(2);
        

    }
}
