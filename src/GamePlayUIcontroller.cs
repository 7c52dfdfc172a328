using UnityEngine;

/// <summary>
/// Turns NGUI press and release on the throttle and brake buttons into BikeSpeedvalue, where 1 is
/// forward, 0 is idle and -1 is reverse.
/// </summary>
public class GamePlayUIcontroller : MonoBehaviour {
	public GameObject SpeedButon;
	public GameObject BrakeButton;

	public int BikeSpeedvalue;
	public MotorControl MotorControleScript;
	public bool BrakeValue;
	public bool Race;
	// Use this for initialization
	void Start () {
	

		// Expects exactly one object tagged car that carries MotorControl.
		MotorControleScript=GameObject.FindGameObjectWithTag("car").GetComponent<MotorControl>();
		UIEventListener.Get(SpeedButon).onPress += MyPress;
		UIEventListener.Get(BrakeButton).onPress+=MyPress;

	}
	public void MyClick(GameObject btn){
	}
	public void MyPress(GameObject btn, bool IsPressed){
		
		if (IsPressed) {
				
						// Buttons are matched by GameObject name, so the two buttons must have
						// different names.
						if(btn.gameObject.name==SpeedButon.name){
								//the object was SpeedButon
								Debug.Log("Speed Button is Pressed");
				               BikeSpeedvalue=1;
								Race=true;

						}else if(btn.gameObject.name==BrakeButton.name){
				                  // Below speed 1.6 the brake reverses; above it the brake sets
				                  // BrakeValue. At exactly 1.6 neither happens.
				                  if(MotorControleScript.speed<1.6f){
								BikeSpeedvalue=-1;
				}else if(MotorControleScript.speed>1.6f){

								BrakeValue=true;


							}
						}

		} else if(!IsPressed) {
				
						//here the finger has released so players speed should be set to 
						//idle setting
						
						if(btn.gameObject.name==SpeedButon.name){
								//the object was SpeedButon
							Race=false;
								// Releasing throttle while braking keeps reverse.
								if(BrakeValue==false){
					
									BikeSpeedvalue=0;
								}else{
							    	BikeSpeedvalue=-1;
								}
							
						}else if(btn.gameObject.name==BrakeButton.name){
						// Releasing brake always returns to idle.
						BrakeValue=false;
							BikeSpeedvalue=0;
							
						}
		
		}
	}
		// Update is called once per frame
	void Update () {
		
	}
}
