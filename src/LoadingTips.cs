/*
 * Shows a loading-screen tip in this object's UILabel: Start picks one ModelWords entry from five
 * IDs at random and RandomText writes it every 3 seconds, falling back to a random built-in tip
 * when no entry was found.
 */
using UnityEngine;
using System.Collections;
using ZendeLix;




public class LoadingTips : MonoBehaviour {
    private  GameObject tip ;
    private string[] tips = new string[]{"小常识:做任务可以获得更多得经验噢！",
    "每天登陆有奖励哦！",   "可以和好友一起玩，看看谁的分数更高！","happay everyday!!"};

    public  static ModelWords word = null;
    private int[] wordIds = new[] { 200, 201, 202, 203, 204 };
	// Use this for initialization
	void Start () {
        tip = this.gameObject.transform.gameObject;
        // Random.Range with int arguments excludes the upper bound, so the index is 0 to 4; word
        // is static, so the choice is shared across instances.
        word = Singleton<ZendeLix.DataManager>.Instance.GetModel<ModelWords>((int)DataType.WORDS, wordIds[Random.Range(0, wordIds.Length)]);
        InvokeRepeating("RandomText",0,3);
	}


    void RandomText()
    {
        if (word != null)
        {
            tip.GetComponent<UILabel>().text = word.Chinese;
        }
        else
        {
            tip.GetComponent<UILabel>().text = tips[Random.Range(0, tips.Length)];
        }
    }

    IEnumerator RandomTips()
    {
        
        for (int i = 0; i < tips.Length + 1; i++)
        {
            Debug.Log(Random.Range(0, i));
            tip.GetComponent<UILabel>().text = tips[Random.Range(0, i)];
        }
        yield return new WaitForSeconds(4.0f);
        StartCoroutine("RandomTips");
    }
}
