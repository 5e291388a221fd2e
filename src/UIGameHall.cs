/*
 * Keeps a static handle to the hall, set in Awake. Each time the hall is enabled, it waits a
 * second and then, if Fail asked for a retry, clicks the level point whose label matches the
 * failed level, and clears the retry request.
 */
using UnityEngine;
using System.Collections;

public class UIGameHall : MonoBehaviour {

  private static UIGameHall Instance;
  public Transform objsRoot;
  public MainPaperController MainPaper;


  public static UIGameHall GetInstance() {
    if(Instance == null) {
      return null;
    }
    return Instance;
  }

  void Awake() {
    UIGameHall.Instance = this;
  }

  public void ReciveFriendID( string _id ) {
    Debug.Log( "FriendId:" + _id );
  }

  void OnEnable()
  {
    StartCoroutine(AgainlevelActive());
  }
  //失败后再次挑战本关
  private IEnumerator  AgainlevelActive()
  {
    // Waits a second before reading Fail's retry flag.
    yield return new WaitForSeconds(1f);
    if (Fail.IsDownAgain == true)
    {
      if (objsRoot != null)
      {
        // Labels are one-based, so child index LevelLag should show LevelLag + 1; for example,
        // LevelLag 4 expects the label "5".
        Transform tf = objsRoot.GetChild(Fail.LevelLag);
        if(tf != null)
        {
          string _lblLevel = tf.GetComponent<LevelPointController>().lblLevel.text;
          if (_lblLevel == (Fail.LevelLag + 1).ToString())
          {
            tf.GetComponent<LevelPointController>().ClickBtn();
          }
          else
          {
            // The fallback when the direct child's label doesn't match scans every point and
            // clicks each one whose label matches.
            foreach (Transform _point in objsRoot)
            {
              string _textlevel = _point.GetComponent<LevelPointController>().lblLevel.text;
              if (_textlevel == (Fail.LevelLag + 1).ToString())
              {
                _point.GetComponent<LevelPointController>().ClickBtn();
              }
            }
          }
          // Resetting here stops the next enable from replaying the same retry.
          Fail.IsDownAgain = false;
          Fail.LevelLag = 0;
        }
      }
      else
      {
        Debug.LogError("ObjsRoot is null");
      }
    }
    
  }
}
