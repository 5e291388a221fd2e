/*
 * Moves game objects in a straight line toward a target at a fixed speed, one frame's step per
 * call; LineMoveTo and LineMoveToSpecial have the same body.
 */
using UnityEngine;
using ZendeLix;

public class TempPropsUse : MonoBehaviour
{
    public static TempPropsUse instance;

    public bool IsMoveEnd;

    public const float effectSpeed = 300;

    private GameObject itemForEffectAdd3;

    private GameObject itemForEffectSpecial1;

    private GameObject itemForEffectSpecial2;

    private GameObject itemForEffectFresh;

    private Vector3 stepShowPos;

    private Vector3 SpecialPropsPos1;

    private Vector3 SpecialPropsPos2;

    // Use this for initialization
    void Start()
    {
        instance = this;
    }

    ////运动规律
    public bool LineMoveTo(GameObject obj, Vector3 target, float speed)
    {
        bool reach = false;
        Vector3 dir = target - obj.transform.position;
        float distance = dir.magnitude;
        // The step is speed times smoothed frame time. At speed 300 and 0.02 s the step is 6, so a
        // target 4 away is reached this call (the object moves 4 and the method returns true),
        // while one 10 away moves 6 and returns false.
        float length = speed * Time.smoothDeltaTime;
        dir = dir.normalized;
        if (distance <= length)
            reach = true;
        else
            distance = length;
        // On reaching the target, distance stays the full remaining length, so the object lands
        // exactly on the target in world space.
        obj.transform.Translate(dir * distance, Space.World);
        return reach;
    }
    //特殊道具运动规律
    public bool LineMoveToSpecial(GameObject obj, Vector3 target, float speed)
    {
        bool reach = false;
        Vector3 dir = target - obj.transform.position;
        float distance = dir.magnitude;
        float length = speed * Time.smoothDeltaTime;
        dir = dir.normalized;
        if (distance <= length)
            reach = true;
        else
            distance = length;
        obj.transform.Translate(dir * distance, Space.World);
        return reach;
    }
}
