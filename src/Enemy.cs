/*
 * Button handlers that open external profile and support pages in pairs: one variant runs
 * window.open in the hosting browser through ExternalEval for web builds, the other calls OpenURL
 * for desktop builds. cambio instead loads the scene named Taxi.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Enemy : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// ExternalEval evaluates the string as JavaScript in the page hosting the player, so this
	/// variant has an effect only in a browser build.
	/// </summary>
	public void abrirwebMobilWeb()

	{
		Application.ExternalEval("window.open(\"https://www.patreon.com/creatorstudio\")");
	}

	/// <summary>
	/// OpenURL hands the address to the system's default browser; the target matches the web
	/// variant above apart from a trailing slash.
	/// </summary>
	public void abrirwebPC()
	{
		Application.OpenURL("https://www.patreon.com/creatorstudio/");
	}	
	
	public void abrirwebMobilWebHonne()

	{
		Application.ExternalEval("window.open(\"https://www.patreon.com/partnerproject\")");
	}
	
	public void abrirwebPCHonne()
	{
		Application.OpenURL("https://www.patreon.com/partnerproject/");
	}	
	
	public void abrirwebMobilWebTwitter()

	{
		Application.ExternalEval("window.open(\"https://twitter.com/creatorstudio\")");
	}
	
	public void abrirwebPCTwitter()
	{
		Application.OpenURL("https://twitter.com/creatorstudio/");
	}	
	
	public void abrirwebMobilWes()

	{
		Application.ExternalEval("window.open(\"https://ko-fi.com/guestartist\")");
	}
	
	public void abrirwebPCWes()
	{
		Application.OpenURL("https://ko-fi.com/guestartist/");
	}	
	
	public void abrirwebMobilIstagran()

	{
		Application.ExternalEval("window.open(\"https://www.instagram.com/creatorstudio\")");
	}
	
	public void abrirwebPCIstagran()
	{
		Application.OpenURL("https://www.instagram.com/creatorstudio/");
	}
	
	public void abrirwebMobilMikael()

	{
		Application.ExternalEval("window.open(\"https://twitter.com/voiceactor\")");
	}
	
	public void abrirwebPCIsMikael()
	{
		Application.OpenURL("https://twitter.com/voiceactor/");
	}	
	
	public void abrirwebMobilVioleta()

	{
		Application.ExternalEval("window.open(\"https://www.patreon.com/posts/10000001\")");
	}
	
	public void abrirwebPCIsVioleta()
	{
		Application.OpenURL("https://www.patreon.com/posts/10000001/");
	}	
	
	public void abrirwebMobilEvreVia()

	{
		Application.ExternalEval("window.open(\"https://twitter.com/guestillustrator\")");
	}
	
	public void abrirwebPCIsEvreVia()
	{
		Application.OpenURL("https://twitter.com/guestillustrator/");
	}	
	
	public void cambio()
	{
		// Loading by name needs a scene called Taxi in the build settings.
		SceneManager.LoadScene("Taxi");
	}
}
