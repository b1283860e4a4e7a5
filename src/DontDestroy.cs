/*
 * Keeps a single object tagged music alive across scene loads.
 */
using UnityEngine;

public class DontDestroy : MonoBehaviour
{
    void Awake()
    {
        // The count includes this object, so more than one means another copy already exists.
        if (GameObject.FindGameObjectsWithTag("music").Length > 1)
        {
            Destroy(gameObject);
        }
        DontDestroyOnLoad(gameObject);
    }
}
