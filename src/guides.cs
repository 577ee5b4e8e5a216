/// <summary>
/// Shows timed how-to panels for eight events. Start looks up each panel by its scene name and
/// hides it. For that lookup to work, every panel must exist and be active when the scene loads,
/// because GameObject.Find skips inactive objects. Each public info_ method starts a coroutine that
/// shows one panel for 2 seconds and then hides it again. For four of the events, that coroutine
/// also starts a SwapPos animation on the panel's SMARTPHONE/TOUCH child.
/// </summary>
public class guides : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject HOW_100M;
    public UnityEngine.GameObject HOW_LONGJUMP;
    public UnityEngine.GameObject HOW_SWIMMING;
    public UnityEngine.GameObject HOW_CANOEING;
    public UnityEngine.GameObject HOW_WEIGHTLIFTING;
    public UnityEngine.GameObject HOW_JAVELINTHROW;
    public UnityEngine.GameObject HOW_HAMMERTHROW;
    public UnityEngine.GameObject HOW_HIGHJUMP;

    public void Start()
    {
        // If a panel is missing or already inactive, Find returns null and the SetActive call that
        // follows throws.
        HOW_100M = UnityEngine.GameObject.Find("HOW_100M");
        HOW_100M.SetActive(false);
        HOW_LONGJUMP = UnityEngine.GameObject.Find("HOW_LONGJUMP");
        HOW_LONGJUMP.SetActive(false);
        HOW_SWIMMING = UnityEngine.GameObject.Find("HOW_SWIMMING");
        HOW_SWIMMING.SetActive(false);
        HOW_CANOEING = UnityEngine.GameObject.Find("HOW_CANOEING");
        HOW_CANOEING.SetActive(false);
        HOW_WEIGHTLIFTING = UnityEngine.GameObject.Find("HOW_WEIGHTLIFTING");
        HOW_WEIGHTLIFTING.SetActive(false);
        HOW_JAVELINTHROW = UnityEngine.GameObject.Find("HOW_JAVELINTHROW");
        HOW_JAVELINTHROW.SetActive(false);
        HOW_HAMMERTHROW = UnityEngine.GameObject.Find("HOW_HAMMERTHROW");
        HOW_HAMMERTHROW.SetActive(false);
        HOW_HIGHJUMP = UnityEngine.GameObject.Find("HOW_HIGHJUMP");
        HOW_HIGHJUMP.SetActive(false);
    }

    /// <summary>
    /// Calling this again within 2 seconds starts a second, overlapping coroutine, and the earlier
    /// coroutine hides the panel before the later one's 2 seconds have passed.
    /// </summary>
    public void info_100m()
    {
        StartCoroutine(show_100m());
    }

    public void info_longjump()
    {
        StartCoroutine(show_longjump());
    }

    public void info_swimming()
    {
        StartCoroutine(show_swimming());
    }

    public void info_canoeing()
    {
        StartCoroutine(show_canoeing());
    }

    public void info_weightlifting()
    {
        StartCoroutine(show_weightlifting());
    }

    public void info_javelinthrow()
    {
        StartCoroutine(show_javelinthrow());
    }

    public void info_hammerthrow()
    {
        StartCoroutine(show_hammerthrow());
    }

    public void info_highjump()
    {
        StartCoroutine(show_highjump());
    }

    public System.Collections.IEnumerator show_100m()
    {
        HOW_100M.SetActive(true);
        // The child path is only looked up after SetActive(true), because Find cannot see it while
        // the panel is inactive. The swap coroutine runs on this component, so hiding the panel
        // does not stop it.
        StartCoroutine(UnityEngine.GameObject.Find("HOW_100M/SMARTPHONE/TOUCH").GetComponent<SwapPos>().swap());
        // The swap animation also takes 5 × 0.4 = 2 seconds, so it ends at about the time the
        // panel hides.
        yield return new UnityEngine.WaitForSeconds(2f);
        HOW_100M.SetActive(false);
    }

    public System.Collections.IEnumerator show_longjump()
    {
        HOW_LONGJUMP.SetActive(true);
        StartCoroutine(UnityEngine.GameObject.Find("HOW_LONGJUMP/SMARTPHONE/TOUCH").GetComponent<SwapPos>().swap());
        yield return new UnityEngine.WaitForSeconds(2f);
        HOW_LONGJUMP.SetActive(false);
    }

    public System.Collections.IEnumerator show_swimming()
    {
        HOW_SWIMMING.SetActive(true);
        // This panel has no SwapPos animation and is only shown and hidden.
        yield return new UnityEngine.WaitForSeconds(2f);
        HOW_SWIMMING.SetActive(false);
    }

    public System.Collections.IEnumerator show_canoeing()
    {
        HOW_CANOEING.SetActive(true);
        yield return new UnityEngine.WaitForSeconds(2f);
        HOW_CANOEING.SetActive(false);
    }

    public System.Collections.IEnumerator show_weightlifting()
    {
        HOW_WEIGHTLIFTING.SetActive(true);
        yield return new UnityEngine.WaitForSeconds(2f);
        HOW_WEIGHTLIFTING.SetActive(false);
    }

    public System.Collections.IEnumerator show_javelinthrow()
    {
        HOW_JAVELINTHROW.SetActive(true);
        StartCoroutine(UnityEngine.GameObject.Find("HOW_JAVELINTHROW/SMARTPHONE/TOUCH").GetComponent<SwapPos>().swap());
        yield return new UnityEngine.WaitForSeconds(2f);
        HOW_JAVELINTHROW.SetActive(false);
    }

    public System.Collections.IEnumerator show_hammerthrow()
    {
        HOW_HAMMERTHROW.SetActive(true);
        yield return new UnityEngine.WaitForSeconds(2f);
        HOW_HAMMERTHROW.SetActive(false);
    }

    public System.Collections.IEnumerator show_highjump()
    {
        HOW_HIGHJUMP.SetActive(true);
        StartCoroutine(UnityEngine.GameObject.Find("HOW_HIGHJUMP/SMARTPHONE/TOUCH").GetComponent<SwapPos>().swap());
        yield return new UnityEngine.WaitForSeconds(2f);
        HOW_HIGHJUMP.SetActive(false);
    }
}
