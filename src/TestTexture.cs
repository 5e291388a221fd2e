using UnityEngine;
using ZendeLix;

public class TestTexture : MonoBehaviour
{
    string ss = "AccountAtlas";
    // Use this for initialization
    void Start () 
    {
         Texture t = Singleton<UITextureMgr>.Instance.GetTexture(ss);
        ((MeshRenderer)gameObject.GetComponent<MeshRenderer>()).material.mainTexture = (Texture)t;
    }
    
    // Update is called once per frame
    void Update () 
    {
    
    }
}
