// Replacement for the AutoFade plug-in: waits the fade-out in game time, then loads the level. The fade itself is
// drawing, which the stand-in renderer does not do.
using System.Collections;
using UnityEngine;

public class AutoFade : MonoBehaviour
{
    public static void LoadLevel(string level, float fadeOutTime, float fadeInTime, Color color)
    {
        AutoFade fade = new GameObject("AutoFade").AddComponent<AutoFade>();
        fade.StartCoroutine(fade.Fade(level, fadeOutTime));
    }

    IEnumerator Fade(string level, float fadeOutTime)
    {
        yield return new WaitForSeconds(fadeOutTime);
        Application.LoadLevel(level);
    }
}
