/// <summary>
/// Keeps this object at the x and z of the object named Gracz until Gracz reaches x 39. It then
/// detaches the object, turns it 90 degrees about z and marks it placed, so neither the following
/// nor the turn happens again.
/// </summary>
public class tyczka : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Stays null until set to true; IsPlaced treats anything but a boxed true as not placed.
    /// </summary>
    public object tycznal;

    public void Update()
    {
        if (!(UnityEngine.GameObject.Find("Gracz").transform.position.x < 39) && !IsPlaced())
        {
            tycznal = true;
            tycz();
        }
        else if (!IsPlaced())
        {
            float playerX = UnityEngine.GameObject.Find("Gracz").transform.position.x;
            UnityEngine.Vector3 position = transform.position;
            position.x = playerX;
            float playerZ = UnityEngine.GameObject.Find("Gracz").transform.position.z;
            position.z = playerZ;
            transform.position = position;
        }
        if (IsPlaced())
        {
            UnityEngine.Debug.Log(transform.rotation);
        }
    }

    public void tycz()
    {
        UnityEngine.Vector3 position = transform.position;
        transform.parent = null;
        transform.position = position;
        transform.Rotate(0f, 0f, 90f);
    }

    private bool IsPlaced()
    {
        return tycznal is bool && (bool)tycznal;
    }
}
