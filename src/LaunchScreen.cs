/*
 * Shows a splash screen that hides banner ads and disables background full-screen ads at once,
 * then after three seconds sends an initialize request and loads scene 1.
 */
using UnityEngine;

public class LaunchScreen : MonoBehaviour
{
    private void Awake()
    {
        // Invoke looks the method up by its string name, so renaming LoadMainScene silently stops
        // the scene change.
        Invoke("LoadMainScene", 3.0f);
        ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Hide_Banner_Ads, string.Empty, null);
        ExternalInterfaceHandler.Instance.ExternalBackGroundAds = eEXTERNAL_BackGround_FullAds.Deactivate;
    }
    void LoadMainScene()
    {
        ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Initialize, string.Empty, null);
        Application.LoadLevel(1);

    }

}
