// Stand-in for DOTween, which cannot be had here: a linear fill tween on scaled time, run by the engine's loop.
using System;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening;

public class Tweener : MonoBehaviour
{
    internal Image image;
    internal float from, to, duration;
    float elapsed;
    bool done;
    Action onComplete;

    public Tweener OnComplete(Action callback) { onComplete = callback; return this; }

    void Update()
    {
        if (done) return;
        elapsed += Time.deltaTime;
        done = elapsed >= duration;
        image.fillAmount = done ? to : from + (to - from) * elapsed / duration;
        if (done) onComplete?.Invoke();
    }
}

public static class ShortcutExtensions
{
    public static Tweener DOFillAmount(this Image image, float endValue, float duration)
    {
        var tween = image.gameObject.AddComponent<Tweener>();
        (tween.image, tween.from, tween.to, tween.duration) = (image, image.fillAmount, endValue, duration);
        return tween;
    }
}
