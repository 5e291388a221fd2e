/*
 * Handles clicks on lock-panel buttons by GameObject name: the close button asks an ancestor to
 * destroy the lock UI, and the buy button unlocks, then destroys it.
 */
using UnityEngine;

public class LockButton : MonoBehaviour {

    void OnClick()
    {
        if (this.gameObject.name == "LockCloseBtn")
        {
            // DontRequireReceiver lets the click pass silently when no ancestor handles it.
            SendMessageUpwards("LevelLockUIDestroy", SendMessageOptions.DontRequireReceiver);
        }

        // 支付
        if (this.gameObject.name == "BuyBtn")
        {
            GameObject gLevelLock = this.gameObject.transform.parent.gameObject;
            if (LevelLockManger.instance != null)
            {
                LevelLockManger.instance.OpenLock();
                LevelLockManger.instance.LevelLockUIDestroy();
            }
        }
    }

}
