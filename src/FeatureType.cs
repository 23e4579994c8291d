/*
 * Names three kinds of terrain feature, numbered 0 to 2.
 */
using UnityEngine;

[System.Serializable]
public enum FeatureType : int {
	Mountains = 0,
	Hills = 1,
	Plateaus = 2,
}
