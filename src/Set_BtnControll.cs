/*
 * Slides a group of option buttons between a resting position and an expanded position when target
 * is clicked. An optional arrow sprite shows which state the group is in, and an optional Sprite
 * collapses the group when clicked. isDown holds the state for both click paths. startPos is
 * captured in Start, so buttons must already be at its resting position by then.
 */
using UnityEngine;
using ZendeLix;

public class Set_BtnControll : MonoBehaviour {
	public GameObject target;
	public GameObject buttons;
	public float duration;
	public Vector3 endPos;
	public UISprite Sprite;
	public UISprite Arrow;
	private Vector3 startPos;   //Set_Btn状态未切换的坐标
	private bool isDown;
	private Vector3 posLog;
	public GameObject m_Achieve;     //成就按钮 
	// Use this for initialization

	
	void Start () {
		//获取选项组的目标按钮
		UIEventListener.Get(target).onClick += Set_Btn_Onclick;
		//获取未切换的坐标值
		if (buttons != null) {
			startPos = buttons.transform.localPosition;
		}
		//判断主界面的上下箭头
		if(Sprite != null)
		{
			UIEventListener.Get(Sprite.gameObject).onClick += this.Sprite_btn_Click;
		}

	}


	//主界面设置选项中收集按钮的箭头如果已经是向上的按钮
	//点击Sprite按钮后选项中按钮也要切换
	void Sprite_btn_Click (GameObject go)
	{
		Singleton<PlaySoundManager>.Instance.PlaySound (gameObject, EPlaySoundTypes.BUTTON_CLICK);
		//如果按钮处于按下状态，点击Sprite之后，按钮要恢复到原始位置
		if(isDown)
		{
			// Clearing isDown here means the next target click expands the group again instead of
			// collapsing it.
			isDown = false;
			Set_BtnStyle(startPos);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	//设置选项组的按钮响应函数
	public void Set_Btn_Onclick(GameObject go)
	{
		Singleton<PlaySoundManager>.Instance.PlaySound (gameObject, EPlaySoundTypes.BUTTON_CLICK);
		IsDownControl ();
	}
	//选项组中按下时
	//向上 下切换箭头
	//切换动画
	private	void IsDownControl()
	{
		// isDown is flipped first so that both the arrow sprite and the tween target below follow
		// the new state.
		isDown = !isDown;

		if (Arrow != null) {
			if (isDown) {
				Arrow.spriteName = "zhujiemian_anniu_08";	
			} else {
				Arrow.spriteName = "zhujiemian_anniu_07";	
			}
		}

		posLog = isDown ? endPos : startPos;
		Set_BtnStyle (posLog);
	}

	private void Set_BtnStyle(Vector3 pos)
	{

		TweenPosition.Begin(buttons, duration, pos);
	}
	//成就按钮
	public void Acheve_Btn_OnClick()
	{
		m_Achieve.SetActive(true);
	}


}
