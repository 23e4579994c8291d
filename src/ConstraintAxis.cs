/*
 * Names the three spatial axes, numbered 0 to 2 for X, Y and Z.
 */
using UnityEngine;

[System.Serializable]
public enum ConstraintAxis : int {
	X = 0,
	Y = 1,
	Z = 2,
}
