/*
 * Runs a loading screen. One coroutine flips through 19 assigned GameObjects, 0.3 seconds apart.
 * Meanwhile Start waits 5 seconds and then asynchronously loads a scene chosen by the Scene pref.
 * The two coroutines share no state. The animation keeps cycling by restarting itself after its
 * last frame.
 */
using UnityEngine;
using System.Collections;

public class laodingScript : MonoBehaviour {

	
	/// <summary>
	/// Frames in display order. An unassigned one throws when its step is reached, which ends
	/// LoadingInterval, but Start's scene load still runs.
	/// </summary>
	public GameObject loading1,loading2,loading3,loading4,loading5,loading6,loading7,loading8,loading9,loading10,loading11,loading12,loading13,loading14,loading15,loading16,loading17,loading18,loading19;

	// Use this for initialization
	
	IEnumerator Start () {

		// Started but not yielded on, so the animation runs in parallel with the 5 second wait
		// below.
		StartCoroutine (LoadingInterval ());

		yield return new WaitForSeconds(5f);

		// Scene 1 loads build index 2 and Scene 2 loads build index 3. Any other value, including
		// the 0 of a missing key, loads nothing, and the animation loops on.
		if (PlayerPrefs.GetInt ("Scene") == 1) {
			// The asynchronous load lets the animation keep updating while the next scene loads.
			Application.LoadLevelAsync(2);
		} 
		else if (PlayerPrefs.GetInt ("Scene") == 2) {
			Application.LoadLevelAsync(3);
		}
	}

	// Update is called once per frame
	void Update () {

	}

	/// <summary>
	/// Counting from Start, frame n appears at 0.3 × (n − 1) seconds, so frame 19 appears at 5.4 s.
	/// </summary>
	IEnumerator LoadingInterval(){

		// Frame 1 shows as soon as the coroutine starts, without hiding anything.
		loading1.SetActive(true);
		yield return new WaitForSeconds(0.3f);
		
		// Each step hides every lower-numbered frame, not just the previous one, so a frame that
		// was left active in the scene is also cleared once a later frame appears.
		loading1.SetActive(false);
		loading2.SetActive(true);
		
		yield return new WaitForSeconds(0.3f);
		
		loading1.SetActive(false);
		loading2.SetActive(false);
		loading3.SetActive(true);
		
		yield return new WaitForSeconds(0.3f);
		
		loading1.SetActive(false);
		loading2.SetActive(false);
		loading3.SetActive(false);
		// Frame 4 at 0.9 s; every later step follows this same pattern.
		loading4.SetActive(true);
		
		yield return new WaitForSeconds(0.3f);
		
		loading1.SetActive(false);
		loading2.SetActive(false);
		loading3.SetActive(false);
		loading4.SetActive(false);
		loading5.SetActive(true);
		
		yield return new WaitForSeconds(0.3f);
		
		loading1.SetActive(false);
		loading2.SetActive(false);
		loading3.SetActive(false);
		loading4.SetActive(false);
		loading5.SetActive(false);
		loading6.SetActive(true);
		
		yield return new WaitForSeconds(0.3f);
		
		loading1.SetActive(false);
		loading2.SetActive(false);
		loading3.SetActive(false);
		loading4.SetActive(false);
		loading5.SetActive(false);
		loading6.SetActive(false);
		loading7.SetActive(true);
		
		yield return new WaitForSeconds(0.3f);
		
		loading1.SetActive(false);
		loading2.SetActive(false);
		loading3.SetActive(false);
		loading4.SetActive(false);
		loading5.SetActive(false);
		loading6.SetActive(false);
		loading7.SetActive(false);
		loading8.SetActive(true);
		
		yield return new WaitForSeconds(0.3f);
		
		loading1.SetActive(false);
		loading2.SetActive(false);
		loading3.SetActive(false);
		loading4.SetActive(false);
		loading5.SetActive(false);
		loading6.SetActive(false);
		loading7.SetActive(false);
		loading8.SetActive(false);
		loading9.SetActive(true);
		yield return new WaitForSeconds(0.3f);
		
		loading1.SetActive(false);
		loading2.SetActive(false);
		loading3.SetActive(false);
		loading4.SetActive(false);
		loading5.SetActive(false);
		loading6.SetActive(false);
		loading7.SetActive(false);
		loading8.SetActive(false);
		loading9.SetActive(false);
		// Frame 10 at 2.7 s, about halfway through Start's 5 s wait.
		loading10.SetActive(true);
		
		yield return new WaitForSeconds(0.3f);
		
		loading1.SetActive(false);
		loading2.SetActive(false);
		loading3.SetActive(false);
		loading4.SetActive(false);
		loading5.SetActive(false);
		loading6.SetActive(false);
		loading7.SetActive(false);
		loading8.SetActive(false);
		loading9.SetActive(false);
		loading10.SetActive(false);
		loading11.SetActive(true);
		
		yield return new WaitForSeconds(0.3f);
		
		loading1.SetActive(false);
		loading2.SetActive(false);
		loading3.SetActive(false);
		loading4.SetActive(false);
		loading5.SetActive(false);
		loading6.SetActive(false);
		loading7.SetActive(false);
		loading8.SetActive(false);
		loading9.SetActive(false);
		loading10.SetActive(false);
		loading11.SetActive(false);
		loading12.SetActive(true);

		yield return new WaitForSeconds(0.3f);
		
		loading1.SetActive(false);
		loading2.SetActive(false);
		loading3.SetActive(false);
		loading4.SetActive(false);
		loading5.SetActive(false);
		loading6.SetActive(false);
		loading7.SetActive(false);
		loading8.SetActive(false);
		loading9.SetActive(false);
		loading10.SetActive(false);
		loading11.SetActive(false);
		loading12.SetActive(false);
		// Frame 13 at 3.6 s.
		loading13.SetActive(true);
		
		yield return new WaitForSeconds(0.3f);
		
		loading1.SetActive(false);
		loading2.SetActive(false);
		loading3.SetActive(false);
		loading4.SetActive(false);
		loading5.SetActive(false);
		loading6.SetActive(false);
		loading7.SetActive(false);
		loading8.SetActive(false);
		loading9.SetActive(false);
		loading10.SetActive(false);
		loading11.SetActive(false);
		loading12.SetActive(false);
		loading13.SetActive(false);
		loading14.SetActive(true);
		
		yield return new WaitForSeconds(0.3f);
		
		loading1.SetActive(false);
		loading2.SetActive(false);
		loading3.SetActive(false);
		loading4.SetActive(false);
		loading5.SetActive(false);
		loading6.SetActive(false);
		loading7.SetActive(false);
		loading8.SetActive(false);
		loading9.SetActive(false);
		loading10.SetActive(false);
		loading11.SetActive(false);
		loading12.SetActive(false);
		loading13.SetActive(false);
		loading14.SetActive(false);
		loading15.SetActive(true);
		
		yield return new WaitForSeconds(0.3f);
		
		loading1.SetActive(false);
		loading2.SetActive(false);
		loading3.SetActive(false);
		loading4.SetActive(false);
		loading5.SetActive(false);
		loading6.SetActive(false);
		loading7.SetActive(false);
		loading8.SetActive(false);
		loading9.SetActive(false);
		loading10.SetActive(false);
		loading11.SetActive(false);
		loading12.SetActive(false);
		loading13.SetActive(false);
		loading14.SetActive(false);
		loading15.SetActive(false);
		loading16.SetActive(true);
		
		yield return new WaitForSeconds(0.3f);
		
		loading1.SetActive(false);
		loading2.SetActive(false);
		loading3.SetActive(false);
		loading4.SetActive(false);
		loading5.SetActive(false);
		loading6.SetActive(false);
		loading7.SetActive(false);
		loading8.SetActive(false);
		loading9.SetActive(false);
		loading10.SetActive(false);
		loading11.SetActive(false);
		loading12.SetActive(false);
		loading13.SetActive(false);
		loading14.SetActive(false);
		loading15.SetActive(false);
		loading16.SetActive(false);
		// Frame 17 at 4.8 s is the one showing when Start's 5 s wait ends on the first pass, so
		// the scene load is requested while it is visible.
		loading17.SetActive(true);
		
		yield return new WaitForSeconds(0.3f);
		
		loading1.SetActive(false);
		loading2.SetActive(false);
		loading3.SetActive(false);
		loading4.SetActive(false);
		loading5.SetActive(false);
		loading6.SetActive(false);
		loading7.SetActive(false);
		loading8.SetActive(false);
		loading9.SetActive(false);
		loading10.SetActive(false);
		loading11.SetActive(false);
		loading12.SetActive(false);
		loading13.SetActive(false);
		loading14.SetActive(false);
		loading15.SetActive(false);
		loading16.SetActive(false);
		loading17.SetActive(false);
		// Frame 18 at 5.1 s, after the load request, while the next scene may still be loading.
		loading18.SetActive(true);
		
		yield return new WaitForSeconds(0.3f);
		
		loading1.SetActive(false);
		loading2.SetActive(false);
		loading3.SetActive(false);
		loading4.SetActive(false);
		loading5.SetActive(false);
		loading6.SetActive(false);
		loading7.SetActive(false);
		loading8.SetActive(false);
		loading9.SetActive(false);
		loading10.SetActive(false);
		loading11.SetActive(false);
		loading12.SetActive(false);
		loading13.SetActive(false);
		loading14.SetActive(false);
		loading15.SetActive(false);
		loading16.SetActive(false);
		loading17.SetActive(false);
		loading18.SetActive(false);
		// Frame 19 at 5.4 s is the last; one cycle is 18 waits of 0.3 s.
		loading19.SetActive(true);
		
		// A zero wait still suspends until a later frame, so frame 19 shows for at least one
		// frame.
		yield return new WaitForSeconds(0f);
		
		// Starts a fresh LoadingInterval and lets this one finish, so only one copy runs at a time
		// and no nested chain builds up.
		StartCoroutine (LoadingInterval ());
		
	}
}
