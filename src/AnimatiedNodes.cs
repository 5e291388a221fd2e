/*
 * Animates a loading indicator: all points start hidden, then every spacing seconds one more point
 * appears in order, and after the last one all are hidden again and the cycle restarts.
 */
using UnityEngine;

public class AnimatiedNodes : MonoBehaviour {

    public GameObject[] LodingPoint;
    private int index = 0;
    public float spacing = 1f;

    void Start () {
        foreach (GameObject Obj in LodingPoint)
        {
           Obj.SetActive(false);
        }
        InvokeRepeating("UpdatePointAni", spacing, spacing);
    }

    private void UpdatePointAni()
    {
        // With three points, calls show points 0, 1 and 2, then the fourth call hides all and
        // shows point 0 again.
        if (index >= LodingPoint.Length)
        {
            index = 0;
            foreach (GameObject Obj in LodingPoint)
            {
                Obj.SetActive(false);
            }
        }
        LodingPoint[index].SetActive(true);
        index++;
    } 
}
