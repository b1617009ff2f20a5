/*
 * Two-value enum in which jiaoju0 is 0 and jiaoju1 is 1.
 */
using UnityEngine;

public enum jiaoju {
	jiaoju0,
	jiaoju1
}
