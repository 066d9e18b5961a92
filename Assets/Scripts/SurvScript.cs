/*
 * Once health is zero or below, the dead flag lets the loss run only once: at build index 8 a
 * one-in-ten roll writes to the lvl table, and after two seconds scene 5 loads.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SurvScript : MonoBehaviour
{
    public int shealth;
    public string survname;
    private bool dead;
    // Update is called once per frame
    void Update()
    {
        if (shealth <= 0 && dead==false)
        {
            if(SceneManager.GetActiveScene().buildIndex==8)
            {
                if(UnityEngine.Random.Range(0,10)==0)Process.sql.NonQuery("UPDATE lvl SET slvl='1'");
            }
            dead = true;
            StartCoroutine(Die());
        }
    }
    IEnumerator Die()
    {
        yield return new WaitForSeconds(2f);

        UnityEngine.Debug.Log("Game lose.Level playes: " + SceneManager.GetActiveScene().buildIndex);
        SceneManager.LoadScene(5);
        
    }
}
