/*
 * One tutorial node, whose targets are walked in order by a shared static step. NextStep enables
 * the target's TeachingLimit collider and takes the target's half size from its BoxCollider, or
 * else from its UISprite. It then moves the four manager colliders around the target and advances
 * the step.
 */
using UnityEngine;

public class TeachingSchedule : MonoBehaviour
{
    
    //该引导节点控制目标数组
    public GameObject[] ScheduleTarget;
    public int Node;

    /// <summary>
    /// Shared by every node, so TeachingManger resets it when moving to a new node.
    /// </summary>
    private static int m_iStep = 0;


    public static int Step
    {
        get { return m_iStep; }
        set{ m_iStep = value; }
    }

    public void Init()
    {

        name = "Schedule" + Node;

        TeachingManger.Instance.mScheduleManger.Add(Node, this);
    }

    public void NextStep()
    {
        //当前进步可以点击
        TeachingLimit target = ScheduleTarget[m_iStep].GetComponent<TeachingLimit>();
        if (target != null)
        {
            target.EnabelCollider();
        }

        float halfX = 0, halfY = 0;
        if (ScheduleTarget[m_iStep].GetComponent<BoxCollider>() == null)
        {
            UISprite screenSprite = ScheduleTarget[m_iStep].GetComponent<UISprite>();
            halfX = screenSprite.width / 2f;
            halfY = screenSprite.height / 2f;
        }
        else {
            BoxCollider cBox = ScheduleTarget[m_iStep].GetComponent<BoxCollider>();
            halfX = cBox.size.x / 2;
            halfY = cBox.size.y / 2;
        }
        Transform targetTf = ScheduleTarget[m_iStep].transform;

        // For this target the four colliders close around the origin with no gap, instead of
        // framing the button.
        if (targetTf.name.Equals("Button-Next"))//硬编码去除用-标识的按钮
        {
            AdjustViewSize(Vector3.zero, 0, 0, targetTf.gameObject.layer);
        }
        else
        {
            AdjustViewSize(targetTf.position, halfX, halfY, targetTf.gameObject.layer);
        }
        
        
    }

    public void AdjustViewSize(Vector3 offset,float targetHalfX, float targetHalfY,int layer)
    {

        BoxCollider bTarget = TeachingManger.Instance.TopCollider;
        // Each collider sits just outside the target. For example, a half height of 20 and a
        // collider height of 100 put Top's center 70 above the target, so its lower edge meets the
        // target's edge.
        bTarget.center = Vector3.up * (targetHalfY + bTarget.size.y / 2) + offset;
        bTarget = TeachingManger.Instance.LeftCollider;
        bTarget.center = -Vector3.right * (targetHalfX + bTarget.size.x/2 ) + offset;
        bTarget = TeachingManger.Instance.BottomCollider;
        bTarget.center = -Vector3.up * (targetHalfY + bTarget.size.y / 2 ) + offset;
        bTarget = TeachingManger.Instance.RightCollider;
        bTarget.center = Vector3.right * (targetHalfX + bTarget.size.x/2) + offset;

        TeachingManger.Instance.Label_Tip.gameObject.SetActive(true);
        TeachingManger.Instance.mark.gameObject.SetActive(true);

        m_iStep++;
    }
}
