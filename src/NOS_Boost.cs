using UnityEngine;

public class NOS_Boost : MonoBehaviour
{
    public GameObject Boost_Effect;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    /// <summary>
    /// In hides the boost effect, and Out shows it.
    /// </summary>
    public void In () {
        Boost_Effect.SetActive(false);
    }

    public void Out () {
        Boost_Effect.SetActive(true);
    }
}
