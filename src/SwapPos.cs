/// <summary>
/// Shifts this UI element's anchored x between -150 and 60 five times, holding each position 0.2
/// seconds, so one run of swap lasts about 2 seconds.
/// </summary>
public class SwapPos : UnityEngine.MonoBehaviour
{
    public System.Collections.IEnumerator swap()
    {
        for (int i = 0; i < 5; i++)
        {
            UnityEngine.RectTransform rect = GetComponent<UnityEngine.RectTransform>();
            UnityEngine.Vector2 position = rect.anchoredPosition;
            position.x = -150;
            rect.anchoredPosition = position;
            yield return new UnityEngine.WaitForSeconds(0.2f);

            // Only x is changed on each step; the current y is read back and kept.
            rect = GetComponent<UnityEngine.RectTransform>();
            position = rect.anchoredPosition;
            position.x = 60;
            rect.anchoredPosition = position;
            yield return new UnityEngine.WaitForSeconds(0.2f);
        }
    }
}
