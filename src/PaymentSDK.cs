/*
 * Wraps a Java class as a lazily created singleton and turns each C# call into a static Java call
 * of a fixed name. initPaymentSDK loads the class and hands it the current Unity activity. Every
 * other method uses the mJavaClass field it sets, so init has to run first. Calls that need the
 * activity fetch it anew each time.
 */
using UnityEngine;


public class PaymentSDK{

	AndroidJavaClass mJavaClass;
	/// <summary>
	/// Guards initPaymentSDK so the Java onCreate runs only once per instance.
	/// </summary>
	bool isCreated = false;

	static PaymentSDK mInstance = null;
	/// <summary>
	/// The instance is created on first access and then reused for the rest of the process.
	/// </summary>
	public static PaymentSDK getInstance{
		get{	
			if (mInstance == null) {
				mInstance = new PaymentSDK();
			}
			return mInstance;
		}
	}

	private PaymentSDK () {}
		
	/// <summary>
	/// A second call only logs and returns, leaving the existing Java class in place.
	/// </summary>
	public void initPaymentSDK(){
		if (isCreated) {
			Debug.Log("already created");
			return;
		}
		isCreated = true;
		mJavaClass = new AndroidJavaClass ("com.joymeng.PaymentSdkV2.PaymentJoy");
		// The using blocks dispose of the temporary Java references once the call returns.
		using (AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer")){
			using (AndroidJavaObject activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity")){
				mJavaClass.CallStatic("onCreate",activity);
			}
		}
	}
		
	public void doCharge(int chargeIndex){
		mJavaClass.CallStatic ("doCharge", chargeIndex);
	}
		
	/// <summary>
	/// Returns the int the Java side gives for that charge index. The PaymentResultCode constants
	/// cover 1, 2 and -1.
	/// </summary>
	public int getResult(int chargeIndex){
		return mJavaClass.CallStatic<int> ("getResult", chargeIndex);
	}

	public void exitGame(){
		using (AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer")){
			using (AndroidJavaObject activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity")){
				mJavaClass.CallStatic("exitGame",activity);
			}
		}

	}

	public bool haveMoreGame(){
		return mJavaClass.CallStatic<bool> ("haveMoreGame");
	}

	public bool haveGift(){
		return mJavaClass.CallStatic<bool>("haveGift");
	}

	public void pause(){
		using (AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer")){
			using (AndroidJavaObject activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity")){
				mJavaClass.CallStatic ("pause", activity);
			}
		}
	}

	public void startMoreGame(){
		using (AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer")){
			using (AndroidJavaObject activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity")){
				mJavaClass.CallStatic ("startMoreGame", activity);
			}
		}
	}

	public bool isMusic(){
		// The Java method is named "isMusicon", not "isMusic".
		return mJavaClass.CallStatic<bool> ("isMusicon");
	}


	public void setHandleName(string name){
		mJavaClass.CallStatic ("setHandleName", name);
	}



	public void startShare(string title, string content, string imgPath){
		using (AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer")){
			using (AndroidJavaObject activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity")){
				// Passes five arguments: activity, title, content, image path and a trailing null.
				// The demo sends an empty string as the image path.
				mJavaClass.CallStatic ("startShare", activity, title, content, imgPath, null);
			}
		}
	}

	public void startExchangeGift(int chargeIndex){
		using (AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer")){
			using (AndroidJavaObject activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity")){
				mJavaClass.CallStatic ("startExchangeGift", activity, chargeIndex);
			}
		}
	}

	public void startGetFreeKey(int chargeIndex){
		using (AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer")){
			using (AndroidJavaObject activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity")){
				mJavaClass.CallStatic ("startGetFreeKey", activity, chargeIndex);
			}
		}
	}
}
