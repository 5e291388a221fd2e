/*
 * Drives the level-success dialog. Enabling it plays a sound, shows the faceBook object and routes
 * the dialog tween's finish to StyleStop. XingxingLevel hides every star and queues the first
 * level of them. When a tween finishes with an order other than 2, the Set coroutine reveals the
 * queued stars one at a time with an effect. Order 2 switches to the hall screen through LOADING.
 * Both Next and hide start the tweens that lead there.
 */
using UnityEngine;
using System.Collections;

public class Succeed : MonoBehaviour {
      
     public Transform faceBook;
     public UILabel level_Script;
     public UILabel score_Script;
     public UILabel tishi_Script;
     public GameObject[] xingxing;
     public Transform dialog;
     public Transform tf;
     /// <summary>
     /// It is set by hide and, being static, stays true for every instance.
     /// </summary>
     public static bool isCloseDown = false;
      private GameObject[] xingLog;
      public float anmotionTime = 0.5f;
	// Use this for initialization
	void Start () {
        tf = transform;

	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnGUI()
    {
        
    } 
   
    //设置关数
    public void SetLevel(string name)
    {
        level_Script.text = name;
    }


    public void XingxingLevel(int level)
    {

        for (int i = 0; i < xingxing.Length; i++ )
        {
            xingxing[i].SetActive(false);
        }
        // level must not exceed xingxing.Length or the copy goes out of range. For example, 3
        // queues stars 0 to 2.
        xingLog = new GameObject[level];
        for (int i = 0; i < level; i++ )
        {
            xingLog[i] = xingxing[i];
        }
    }
    
    IEnumerator Set()
    {
        int index = 0;

        int length = xingLog.Length;
        for (int i = 0; i < length; i++)
        {
            // index runs one ahead, so index - 1 always equals i.
            index++;
            PlayAnmoation(xingLog[index - 1]);
            // Each star waits anmotionTime, 0.5 seconds by default, before the next is shown.
            yield return new WaitForSeconds(anmotionTime);
        }

    }

    private void PlayAnmoation(GameObject go)
    {
        go.SetActive(true);
        UIEffectAnchor Action = UIEffectManger.Instance.SetEffectAnchor(go, "Effect/efc_21_ui_pingxing1");
        // An active object tagged Respawn, if found, is deactivated after each star is shown.
        GameObject pingxin=GameObject.FindWithTag("Respawn");
        if (pingxin != null)
        {
            pingxin.SetActive(false);
        }
    }

    //设置结算小提示
    public void SetScoreTishi(string str)
    {
        tishi_Script.text = str;//目标达成
    }

    //设置分数
    public void SetScore(int score)
    {
        score_Script.text = score.ToString();
    }
    public void hide()
    {
        TweenPosTool tween=tf.parent.GetComponent<TweenPosTool>();
        if (tween != null)
        {
            TweenPosition twPositon = tf.parent.GetComponent<TweenPosition>();
            if (twPositon != null)
            {
            }
        }
        StartStyle();
        isCloseDown = true;

    }

    void OnEnable()
    {
        PlaySoundManager.Instance.PlaySound(this.gameObject, EPlaySoundTypes.SUCCESS);
        faceBook.gameObject.SetActive(true);
        dialog.GetComponent<TweenPosTool>().OnFinish = StyleStop;
    }


    public void Next_btn_OnClick()
    {
        StartStyle();
    }

    private void StartStyle()
    {
        dialog.GetComponent<TweenPosTool>().StartTween(true);
        faceBook.GetChild(0).GetComponent<TweenPosTool>().StartTween(true);
        dialog.GetComponent<TweenPosTool>().OnFinish = StyleStop;
    }

    private void StyleStop(int order)
    {
        if (order == 2)
        {
            ScreenManager.Instance.ChangeScreen(this, "GAMEHALL", "LOADING");

        }
        else
        {
            StartCoroutine(Set());
        }
    }
}
