/*
 * Fills a loading slider over successive frames, then loads the scene named in level_name, logging
 * an error if that name is empty.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Load_level : MonoBehaviour
{

    public Slider loading_slider;
    public bool isShowAd;

    public string level_name = string.Empty;

    [Range(0.005f, 0.03f)]
    public float loading_speed = 0.01f;


    void OnEnable()
    {
        // Started by name, so this string must match the coroutine method's name. Each time the
        // component is re-enabled, a new run starts.
        StartCoroutine("loading_animation");
    }



    void load_level_()
    {
        if (level_name != string.Empty)
        {

            Application.LoadLevel(level_name);
        }
        else {

            Debug.LogError("level_name Not Found!");
        }
    }

    IEnumerator loading_animation()
    {
        float val = 0;
        // Each pass adds loading_speed and then waits a frame. At 0.01 the bar fills in about 100
        // frames, and at 0.03 in about 34.
        while (val < 1)
        {

            val += loading_speed;

            // The slider is optional; without it the timing and the scene load still happen.
            if (loading_slider)
            {
                loading_slider.value = val;
            }

            yield return new WaitForSeconds(0f);

        }

        load_level_();

        
    }
}
