/*
 * Sets the resolution to a fraction of the monitor's current mode.
 */
using UnityEngine;

public class SetHalfResolution : MonoBehaviour {

    [SerializeField]
    private float factor = 0.5f; // 1080 * 0.5 == 540
    private int screenWidth;
    private int screenHeight;

    void Start() {
        // Each side is rounded up: 1366 by 768 gives 683 by 384, and an odd 1081 gives 541.
        Screen.SetResolution(
            Mathf.CeilToInt(Screen.currentResolution.width * factor),
            Mathf.CeilToInt(Screen.currentResolution.height * factor),
            true
        );
    }

    void Update() {
    }
}
