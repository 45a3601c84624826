/*
 * Shows the rewarded "video" ad placement when it is ready and logs how playback ended.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class AddManager : MonoBehaviour
{

    public void ShowRewardedAd()
    {
        // If the placement is not ready, nothing is shown and no result callback runs.
        if (Advertisement.IsReady("video"))
        {
            var options = new ShowOptions { resultCallback = HandleShowResult };
            Advertisement.Show("video", options);
        }
    }

    /// <summary>
    /// Called with the playback outcome. Each result is only logged, and nothing is granted here.
    /// </summary>
    private void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("The ad was successfully shown.");
                break;
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                break;
            case ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");
                break;
        }
    }
}
