/*
 * Component with empty Start and Update; it changes nothing while running.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class music : MonoBehaviour {

	void Start () {

	}

	void Update () {

	}
}
