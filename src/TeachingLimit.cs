/*
 * Lets the tutorial switch this object's BoxCollider on or off. It fetches the collider lazily, so
 * calls made before Start still work. If teaching is already finished at start, the component
 * disables itself.
 */
using ZendeLix;
using UnityEngine;

public class TeachingLimit : MonoBehaviour {

    private BoxCollider m_cCollider;

	// Use this for initialization
	void Start () {
        if (TeachingManger.TeachingFinish)
	    {
	        enabled = false;
	        return;
	    }
        m_cCollider = GetComponent<BoxCollider>();
	}

    public void EnabelCollider()
    {
        if (m_cCollider == null)
        {
            m_cCollider = GetComponent<BoxCollider>();
        }
        m_cCollider.enabled = true;
    }

    public void DisabelCollider()
    {
        if (m_cCollider == null)
        {
            m_cCollider = GetComponent<BoxCollider>();
        }
        m_cCollider.enabled = false;
    }
}
