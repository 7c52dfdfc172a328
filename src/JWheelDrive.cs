/*
 * Wheel drive option, Front, Back or All, valued 0 to 2.
 */
using UnityEngine;

public enum JWheelDrive {
	Front = 0,
	Back = 1,
	All = 2
}
