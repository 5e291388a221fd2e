/*
 * Transform extensions that replace one world-position axis and keep the other two as they were.
 */
using UnityEngine;

public static class Extensions
{
    public static void SetTransformX(this Transform t, float x)
    {
        t.position = new Vector3(x, t.position.y, t.position.z);
    }
    
    public static void SetTransformY(this Transform t, float y)
    {
        t.position = new Vector3(t.position.x, y, t.position.z);
    }  
}
