using UnityEngine;
using ZendeLix;

public class TestTexture : MonoBehaviour
{
    string textureName = "AccountAtlas";
    // Use this for initialization
    void Start () 
    {
         Texture t = Singleton<UITextureMgr>.Instance.GetTexture(textureName);
        // A MeshRenderer is required. Reading material gives this renderer its own copy of the
        // material.
        gameObject.GetComponent<MeshRenderer>().material.mainTexture = t;
    }
    
    // Update is called once per frame
    void Update () 
    {
    
    }
}
