/*
 * Exposes a public array of PropItemInfo entries alongside an UpdateProps method.
 */
using UnityEngine;

/// <summary>
/// 更新界面上道具的管理。
/// </summary>
public class UIPropManager : MonoBehaviour {

    public PropItemInfo[] mProps;
    #region Public Method
    public void UpdateProps()
    {
       
    }
    #endregion
	
}
