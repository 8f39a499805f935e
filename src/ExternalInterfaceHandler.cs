using UnityEngine;

public enum eEXTERNAL_REQ_TYPE {
	Initialize,
	Hide_Banner_Ads,
	Show_Banner_Bottom_Ads,
	Show_FullScreen_Ads,
	Send_Score,
	Show_Score,
	RateApplication,
	ApplicationQuit
}

public enum eEXTERNAL_BackGround_FullAds {
	Activate,
	Deactivate
}

/// <summary>
/// The game's one way to the phone's ad, rating and game-center services. A plain object, not a
/// MonoBehaviour, so that no scene change or object clean-up can destroy it.
/// </summary>
public class ExternalInterfaceHandler {

	static ExternalInterfaceHandler mInstance;
	eEXTERNAL_BackGround_FullAds mBackGroundAds;

	public static ExternalInterfaceHandler Instance {
		get {
			if (mInstance == null)
				mInstance = new ExternalInterfaceHandler();
			return mInstance;
		}
	}

	/// <summary>
	/// Whether the services may show a full-screen ad when the game goes to the background.
	/// </summary>
	public eEXTERNAL_BackGround_FullAds ExternalBackGroundAds {
		get { return mBackGroundAds; }
		set {
			mBackGroundAds = value;
			DeviceServices.BackGroundAds(value.ToString());
		}
	}

	/// <summary>
	/// Hands the request and its data to the services, which answer through the callback.
	/// ApplicationQuit ends the game instead.
	/// </summary>
	public void SendRequest (eEXTERNAL_REQ_TYPE type, string data, System.Action<string> callback) {
		if (type == eEXTERNAL_REQ_TYPE.ApplicationQuit) {
			Application.Quit();
			return;
		}
		DeviceServices.Request(type.ToString(), data, callback);
	}
}
