/*
 * Shakes the camera it sits on when the player is hit: for shakeTime seconds the camera stands at
 * small random offsets from where it was, then goes back there.
 */
using UnityEngine;

public class SC_shakeCamera : MonoBehaviour {
	public static SC_shakeCamera scShakeCamera;
	//震动时间
	public float shakeTime = 0.3f;
	//震动幅度
	public float shakeAmount = 0.2f;
	float shengyuTime;
	Vector3 yuanweizhi;

	void Start () {
		scShakeCamera = this;
	}

	void Update () {
		if (shengyuTime > 0) {
			shengyuTime -= Time.deltaTime;
			if (shengyuTime > 0) {
				transform.localPosition = yuanweizhi + new Vector3 (Random.Range (-shakeAmount, shakeAmount), Random.Range (-shakeAmount, shakeAmount), 0);
			} else {
				transform.localPosition = yuanweizhi;
			}
		}
	}

	public void shakeCamera(){
		if (shengyuTime <= 0) {
			yuanweizhi = transform.localPosition;
		}
		shengyuTime = shakeTime;
	}
}
