/*
 * Drives a battle-selection panel: every frame its label shows a name chosen from the item name
 * that ColliderDotScript reports, button clicks store a Battle.Type, and the buttons swap this
 * panel with the login or pass panel.
 */
using UnityEngine;

public class BattleControll : MonoBehaviour {

    public ColliderDotControll ColliderDotScript;
    public UILabel lable;
    public GameObject loginPanel;
    public GameObject passPanel;
    public Battle.Type battleType;

    private GameObject my;
    private string bName;

	// Use this for initialization
	void Start () {
        my = this.gameObject;
	}
	
	// Update is called once per frame
	void Update () {
        lable.text = BattleName();
	}
    

   public void OnClick()
    {
        // Unity's object ToString gives the object's name followed by its type in parentheses, so
        // the cases match buttons named Item0 to Item3.
        string currantBtn = UIButton.current.ToString();
        switch (currantBtn)
		{
		case "Item0 (UIButton)" :
			battleType = Battle.Type.BATTLE_ONE;
            this.gameObject.SetActive(false);
            passPanel.SetActive(true);
			break;
		case "Item1 (UIButton)" :
			battleType = Battle.Type.BATTLE_TWO;
			break;
		case "Item2 (UIButton)" :
			battleType = Battle.Type.BATTLE_THREE;
			break;
		case "Item3 (UIButton)" :
			battleType = Battle.Type.BATTLE_FOUR;
			break;
		default:
			break;
		}
    }

    private string BattleName()
    {

        // Unmatched names leave bName unchanged, so the label keeps the last matched name, or null
        // before any match.
        switch (ColliderDotScript.colliderName)
        {
            case "Item0":
                bName = "girl0";
                break;
            case "Item1":
                bName = "girl1";
                break;
            case "Item2":
                bName = "girl2";
                break;
            case "Item3":
                bName = "girl3";
                break;
            default:
                break;
        }
        return bName;
    }


    public void Return_Btn_OnClick()
    {
        loginPanel.SetActive(true);
        my.SetActive(false);

    }
}
