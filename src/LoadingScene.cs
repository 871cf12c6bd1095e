/*
 * Restores normal time, fills the loading image over five seconds, then loads the GamePlay scene.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
public class LoadingScene : MonoBehaviour
{
    public Image LoadingImage;

    void Start()
    {
        Time.timeScale = 1;
        LoadingImage.DOFillAmount(1, 5).OnComplete(() => { Application.LoadLevel("GamePlay"); });
    }

    void LateStart()
    {

    }
}
