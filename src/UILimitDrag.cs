/*
 * Scrolls a camera vertically through the level map in response to drag events on this object's
 * collider. mMoveState runs a small state machine: drag and auto mode step toward mTargetDis,
 * slide mode coasts with decaying speed, and idle mode pulls the camera back up above BottomLv1.
 * Every step goes through move, which clamps the camera's y to the range from BottomLv2 to UpLv1
 * and shifts the looping background texture to match.
 */
using UnityEngine;

[RequireComponent (typeof (BoxCollider))]
public class UILimitDrag : MonoBehaviour
{

    public const int MOVE_TYPE_NONE = 0;//无移动
    public const int MOVE_TYPE_DRAG = 1;//拖动
    public const int MOVE_TYPE_SLIDE = 2;//划动
    public const int MOVE_TYPE_AUTO = 3;//自动

    public Transform CameraObj;
    /// <summary>
    /// Per-frame step in drag and auto mode is DragSpeed * deltaTime * 10. At 60 fps that is about
    /// 4000 * 0.0167 * 10 ≈ 667 units.
    /// </summary>
    protected const float DragSpeed = 4000f;
    protected const float RestoreSpeed = 800;
    protected const float accSpeed = 7000;
    /// <summary>
    /// BottomLv2 is the hard floor that move clamps to. BottomLv1 is the resting floor that idle
    /// mode climbs back to at RestoreSpeed per second. The gap between them is the overscroll
    /// range.
    /// </summary>
    protected float BottomLv1 = -513f;
    protected float BottomLv2 = -750f;
    /// <summary>
    /// Set in Start to 200 below the UI y of the last level; this is the hard ceiling in move.
    /// </summary>
    protected float UpLv1;
    protected Material mLoopMat;
    
    public Transform FixedBackTran;
    /// <summary>
    /// Holds one of the MOVE_TYPE constants.
    /// </summary>
    protected int mMoveState = 0;
    protected float mTargetDis;
    protected float mLastMoveY;
    protected float mSlideSpeed;
    /// <summary>
    /// Update copies mHaveDrag into this field and clears it every frame. OnDragEnd can then tell
    /// whether a drag delta arrived in this frame or the one before.
    /// </summary>
    protected bool mLastHaveDrag = false;
    protected bool mHaveDrag = false;

    void Start()
    {
        mLoopMat = renderer.sharedMaterial;
        // Needs MainPaperController.instance to exist, with at least one level in AllLevels, by
        // the time Start runs.
        UpLv1 = MainPaperController.instance.AllLevels[MainPaperController.instance.AllLevels.Length - 1].mLevelUIpos.y - 200;
    }

    /// <summary>
    /// 移动距离
    /// </summary>
    /// <param name="dis"></param>
    protected void move(float dis)
    {
        CameraObj.Translate(0, dis, 0);
        // Clamp after translating, so a large step cannot push the camera past either bound.
        if (CameraObj.position.y < BottomLv2)
        {
            CameraObj.Translate(0, BottomLv2 - CameraObj.position.y, 0);
        }
        if (CameraObj.position.y > UpLv1)
        {
            CameraObj.Translate(0, UpLv1 - CameraObj.position.y, 0);
        }
        
        tempVec.x = 0;
        // Example: camera y 0 and FixedBackTran y 0 give (0 - 640 - 1024) / 1280 = -1.3 as the
        // texture offset.
        tempVec.y = (CameraObj.transform.position.y - 640 - (1024+FixedBackTran.position.y)) / 1280;
        mLoopMat.SetTextureOffset("_MainTex", tempVec);
        
    }
    protected Vector2 tempVec;
    // Update is called once per frame
    void Update()
    {
        mLastHaveDrag = mHaveDrag;
        mHaveDrag = false;
        if (mMoveState == MOVE_TYPE_NONE)
        {
           // Idle mode only corrects from below. Between BottomLv2 and BottomLv1 the camera rises
           // by RestoreSpeed * smoothDeltaTime each frame until it passes BottomLv1.
           if (CameraObj.position.y < BottomLv1)
           {
               CameraObj.Translate(0, RestoreSpeed * Time.smoothDeltaTime, 0);
               
           }
        }
        else if (mMoveState == MOVE_TYPE_DRAG||mMoveState==MOVE_TYPE_AUTO)//拖拽或者自动移动
        {
            float dis = DragSpeed * Time.deltaTime * 10;
            // The step is capped at the remaining distance, so the camera lands on the target
            // instead of overshooting. Within 0.01 of the target it does not move.
            if (Mathf.Abs(CameraObj.position.y - mTargetDis) < 0.01f)
            {
                //不需更新
            }
            else if (CameraObj.position.y > mTargetDis)
            {
                if (dis > CameraObj.position.y - mTargetDis)
                    dis = CameraObj.position.y - mTargetDis;
                move(-dis);
            }
            else if (CameraObj.position.y < mTargetDis)
            {
                if (dis > mTargetDis - CameraObj.position.y)
                    dis = mTargetDis - CameraObj.position.y;
                move(dis);
            }
        }
        else//滑动中，速度衰弱
        {
            // Moves opposite to mSlideSpeed, which matches the drag direction because OnDrag
            // subtracts the same delta from the target. The speed then decays toward zero by
            // accSpeed per second. For example, 3500 units per second stops after 0.5 s.
            float dis = -mSlideSpeed * Time.smoothDeltaTime;
            move(dis);
            if (mSlideSpeed >= 0)
            {
                mSlideSpeed -= accSpeed * Time.smoothDeltaTime;
                if (mSlideSpeed < 0)
                    mSlideSpeed = 0;
            }
            else
            {
                mSlideSpeed += accSpeed * Time.smoothDeltaTime;
                if (mSlideSpeed > 0)
                    mSlideSpeed = 0;
            }
            // Sliding ends when the speed reaches zero or when the camera sits at either clamp
            // bound.
            if (Mathf.Abs(mSlideSpeed) <= 0.01f)
            {
                mMoveState = MOVE_TYPE_NONE;
            }
            //到头
            else if (Mathf.Abs(CameraObj.position.y - BottomLv2) <= 0.01f)
            {
                mMoveState = MOVE_TYPE_NONE;
            }
            else if (Mathf.Abs(CameraObj.position.y - UpLv1) <= 0.01f)
            {
                mMoveState = MOVE_TYPE_NONE;
            }
        }
    }


    void OnDragStart()
    {
        mMoveState = MOVE_TYPE_DRAG;
        // Starting the target at the current y means the drag begins without a jump, and any slide
        // still coasting is cancelled.
        mTargetDis = CameraObj.position.y;
        mSlideSpeed = 0;
    }
    void OnDragEnd()
    {
        // Slide only if a drag delta came in this frame or the previous one. Releasing after
        // holding still just stops.
        if (mLastHaveDrag || mHaveDrag)
        {
            mMoveState = MOVE_TYPE_SLIDE;
        }
        else
        {
            mMoveState = MOVE_TYPE_NONE;
        }
    }

    void OnDrag(Vector2 delta)
    {
        mHaveDrag = true;
        // LocalSize converts the screen delta to local units. Dragging up lowers the target y.
        mLastMoveY = ClientScreenManager.Instance.LocalSize(delta.y);
        mTargetDis -= mLastMoveY;
        // Slide speed comes from the last delta alone, divided by the smoothed frame time.
        mSlideSpeed = mLastMoveY / Time.smoothDeltaTime;
    }
    public void SetInitCameraMove()
    {
        LevelDetail levelDetail =MainPaperController.instance.GetCurLevelDetial();
        SetTarget(levelDetail.LevelID);
    }

    /// <summary>
    /// Starts auto mode toward the level's UI y. move still clamps the path to the allowed range.
    /// </summary>
    public void SetTarget(int levelId)
    {
        LevelDetail levelDetail = MainPaperController.instance.GetOneLevelDetial(levelId);
        mTargetDis = levelDetail.mLevelUIpos.y;
        mMoveState = MOVE_TYPE_AUTO;
    }

}
