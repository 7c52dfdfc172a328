/*
 * Water quality levels, where a higher integer means higher quality and Low is 0.
 */
using UnityEngine;

public enum WaterQuality {
	High = 2,
	Medium = 1,
	Low = 0
}
