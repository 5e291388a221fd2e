using UnityEngine;

/// <summary>
///   Class Name : LoadDestroy
///   DESC : 
///   Destroys the target object
///   When : Destroy Button Has Been Clicked
/// </summary>
public class LoadDestroy : MonoBehaviour
{
  public GameObject destroyGameObject;
  // Use this for initialization
  void Start()
  {
  }

  // Update is called once per frame
  void Update()
  {
  }

  public void OnClick()
  {
    Destroy(destroyGameObject);
  }
}
