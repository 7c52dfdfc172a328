/*
 * Exploding barrel: when an object tagged bike enters its trigger, it sends PlayerDead to the
 * MotorAnimation on the object tagged car. It then swaps in the destroyed material and spawns the
 * explosion prefab at _Explodpos.
 */
using UnityEngine;

public class metalBarrelmove : MonoBehaviour {

	public MotorAnimation _BikeScript;
	public AudioSource _ExplosiionSound;
	public GameObject Explositionprefabe;
	public Transform _Explodpos;
	public Material destroyedMaterial;

	// Use this for initialization
	
	void Start () {


		// Start overwrites any inspector values in these two fields.
		_ExplosiionSound=gameObject.GetComponent <AudioSource>();
		_BikeScript=GameObject .FindGameObjectWithTag ("car").GetComponent<MotorAnimation> ();

	}
	
	// Update is called once per frame
	void Update () {
	


	}
	
	void OnTriggerEnter (Collider other)
	{
		
		if (other.gameObject.tag =="bike")
		{
			_BikeScript.SendMessage ("PlayerDead",SendMessageOptions.DontRequireReceiver);
			gameObject.GetComponent <MeshRenderer>().material=destroyedMaterial;
			Instantiate(Explositionprefabe,_Explodpos .position,_Explodpos .rotation);
			// Plays the sound only while time runs and it isn't already playing, so a repeated hit
			// does not restart it.
			if(Time.timeScale >0 && !_ExplosiionSound .isPlaying )
			{
				
				_ExplosiionSound.Play ();
				
			}
		}
	} 

}
