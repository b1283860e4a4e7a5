using UnityEngine;

/// <summary>
/// Finds the objects named m1 to m4 once, at start.
/// </summary>
public class odio : MonoBehaviour {

	public GameObject hand1,hand2,hand3,hand4;

	void Start () {

		// GameObject.Find returns null for inactive or missing objects.
		hand1 = GameObject.Find("m1");
		hand2 = GameObject.Find("m2");
		hand3 = GameObject.Find("m3");
		hand4 = GameObject.Find("m4");
			
	}
	
	// Update is called once per frame
	void Update () 
	{


	}
}
