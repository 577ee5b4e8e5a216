/// <summary>
/// Switches this object's SpriteRenderer between two assigned sprites every half second for as long
/// as the component runs, with Start launching the endless loop.
/// </summary>
public class animacjapola : UnityEngine.MonoBehaviour
{
    public UnityEngine.Sprite obraz1;
    public UnityEngine.Sprite obraz2;

    public void Start()
    {
        StartCoroutine(zmiana());
    }

    public System.Collections.IEnumerator zmiana()
    {
        while (true)
        {
            yield return new UnityEngine.WaitForSeconds(0.5f);
            GetComponent<UnityEngine.SpriteRenderer>().sprite = obraz1;
            yield return new UnityEngine.WaitForSeconds(0.5f);
            GetComponent<UnityEngine.SpriteRenderer>().sprite = obraz2;
        }
    }
}
