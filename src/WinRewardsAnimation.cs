/*
 * Moves a reward icon toward a fixed screen spot and removes it after a short life, choosing both
 * the target and the lifetime from the GameObject's name.
 */
using UnityEngine;

public class WinRewardsAnimation : MonoBehaviour
{
    private const float speed = 1000f;
    private Vector3 sliverMoneyPos = new Vector3(-180, -230, -401);
    private Vector3 StrengthPos = new Vector3(0, -230, -401);
    private Vector3 goldPos = new Vector3(180, -230, -401);
    void Start()
    {
        float DestroyTime = 1.5f;
        // With DestroyTime 1.5, an object named WinClothAnimation lives 1.5 + 1 = 2.5 seconds and
        // any other name lives 1.5 - 0.5 = 1 second.
        if (gameObject.name == "WinClothAnimation")
        {
            Destroy(gameObject, DestroyTime+1);
        }
        else {
            Destroy(gameObject, DestroyTime - 0.5f);
        }
    }
    /// <summary>
    /// Runs every frame until destruction; a name matching none of the three checks leaves the
    /// object where it is.
    /// </summary>
    void Update()
    {
        if (gameObject.name == "SliverAnimation")
        {
            TempPropsUse.instance.LineMoveTo(gameObject, sliverMoneyPos, speed);
        }
        if (gameObject.name == "StrengthAnimation")
        {
            TempPropsUse.instance.LineMoveTo(gameObject, StrengthPos, speed);
        }
        if (gameObject.name == "GoldAnimation"){
            TempPropsUse.instance.LineMoveTo(gameObject, goldPos, speed);
        }
    }
    void OnDestroy()
    {
    }
}
