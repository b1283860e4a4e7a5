using UnityEngine;

/// <summary>
/// Hides the target object as soon as this component starts.
/// </summary>
public class DesactiveStart : MonoBehaviour {

	// Use this for initialization
	public GameObject tetasM;
	void Start () {
	tetasM.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}


}
