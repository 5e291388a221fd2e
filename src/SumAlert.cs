/*
 * Shows or hides the success or failure result panel, with an optional backdrop, through a static
 * instance set by the first Awake.
 */
using UnityEngine;

public class SumAlert : MonoBehaviour {

    public Fail fail_Script;
    public Succeed succeed_Script;
    public Transform back;

   public enum Type { SUCCEED, FAIL }

    public static SumAlert instence = null; 

    void Awake()
    {
        if (instence == null)
        {
            instence = this;
        }
        // Panels not assigned in the Inspector are looked up as the children Fail_Panel and
        // Succeed_Panel.
        if (fail_Script == null)
        {
            fail_Script = transform.FindChild("Fail_Panel").GetComponent<Fail>();

        }

        if (succeed_Script == null)
        {
            succeed_Script = transform.FindChild("Succeed_Panel").GetComponent<Succeed>();
        }
        if (back != null)
        {
            back.gameObject.SetActive(false);
        }

    }

    public static SumAlert GetInstence()
    {
        return instence;
    }

    /// <summary>
    /// The backdrop follows isActive for either type, while only the matching panel is toggled; the
    /// other keeps its state.
    /// </summary>
    public void SetActive(Type type, bool isActive)
    {
        if (back != null)
        {
            back.gameObject.SetActive(isActive);
        }
        if (type == Type.FAIL)
        {
                 fail_Script.transform.gameObject.SetActive(isActive);
        }
        else if (type == Type.SUCCEED)
        {
            succeed_Script.transform.gameObject.SetActive(isActive);
        }
        
    }
   
}
