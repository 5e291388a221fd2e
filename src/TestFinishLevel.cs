/*
 * Unity component whose public score, start and finish fields appear in the Inspector.
 */
using UnityEngine;



public class TestFinishLevel : MonoBehaviour
{



    public int Score;
    public int Start;
    public bool finish;
    

    void OnEnable()
    {
       

    }






    void OnGUI()
    {


    }




}
