/*
 * On start, hides the dialog's next button and the tutorial tip and mark, and turns on the four
 * tutorial limit colliders. After a short delay it calls a per-level hook chosen from the current
 * level.
 */
using UnityEngine;
using System.Collections;

public class LevelSpecialTreatment : MonoBehaviour
{

    public GameObject DialogNextButton;

    // Use this for initialization
    void Start()
    {
        DialogNextButton.SetActive(false);

        TeachingManger.Instance.Label_Tip.gameObject.SetActive(false);
        TeachingManger.Instance.mark.gameObject.SetActive(false);
        TeachingManger.Instance.RightCollider.enabled = true;
        TeachingManger.Instance.LeftCollider.enabled = true;
        TeachingManger.Instance.TopCollider.enabled = true;
        TeachingManger.Instance.BottomCollider.enabled = true;
        StartCoroutine(Init());
    }


    public IEnumerator Init()
    {
        // Waits 0.6 seconds of scaled time before reading the player's current level.
        yield return new WaitForSeconds(0.6f);
        PlayerPlayLevelInfo playerInfo = PlayerInfo.GetInstence().CurLevelInfo;

        // LevelID is zero-based here: an ID of 0 runs Level1 and 4 runs Level5. Any other ID
        // matches no case and does nothing.
        switch (playerInfo.LevelID + 1)
        {
            case 1:
                Level1();
                break;
            case 2:
                Level2();
                break;
            case 3:
                Level3();
                break;
            case 4:
                Level4();
                break;
            case 5:
                Level5();
                break;
        }
    }

    void Level1()
    {
    }
    void Level2()
    {
    }
    void Level3()
    {
    }
    void Level4()
    {
    }
    void Level5()
    {
    }
}
