/*
 * Remembers the name of the last collider to enter this object's trigger and exposes it read-only.
 */
using UnityEngine;

public class ColliderDotControll : MonoBehaviour {


    /// <summary>
    /// Stays empty until the first trigger entry.
    /// </summary>
    private string _colliderName = string.Empty;
    public  string colliderName
    {
        get
        {
            return _colliderName;
        }
    }

    void OnTriggerEnter(Collider other)                              
    {
        _colliderName = other.name;
    }


}
