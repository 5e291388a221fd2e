/*
 * Each frame copies the resource loader's real progress into the slider.
 */
using UnityEngine;
using ZendeLix;
public class LoadingManager : MonoBehaviour {
    public UISlider Slider;

    void Update()
    {
        float rate = Singleton<ResourcesLoader>.Instance.RealProgress;
        Slider.value =rate;
    }
}
