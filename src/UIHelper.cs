/*
 * Button handlers for the game's menus, each forwarding to a singleton manager to open panels,
 * load scenes, share, start a rewarded video or quit. The social handlers record a PlayerPrefs
 * flag, close the menu through FreesMenu and start a money coroutine on this component.
 */
using UnityEngine;

public class UIHelper : MonoBehaviour
{
    public void FreesMenu()
    {
        Singleton<MnGameUI>.ins.FreesMenu();
    }

    public void UnlockAllCarsMenu() 
    {
        Singleton<MnGameUI>.ins.unlockAllCarsUI.SetActive(true);
    }

    public void WatchVideo()
    {
        Singleton<MnUnity>.ins.TryShowRewarded(1000);
    }

    public void FacebookLike() 
    {
        Application.OpenURL("fb://page/000000000000000");

        PlayerPrefs.SetInt("facebookLike",1);
        FreesMenu();
         // The coroutine runs on this MonoBehaviour, so it stops if this object is disabled or
         // destroyed before it finishes.
         StartCoroutine (Singleton<MnPlayer>.ins.AddMoneyLate(0.5f,100100100,true));
    }

    public void TweetUs()
    {
        UM_ShareUtility.TwitterShare(Localization.Get ("tweetPush"));
        PlayerPrefs.SetInt("tweetUs", 1);
        FreesMenu();
        StartCoroutine (Singleton<MnPlayer>.ins.AddMoneyLate(0.5f,100100100,true));
    }

    public void Store()
    {
        // Calls Clean first, then flips the store panel's active state, so a second press hides
        // it.
        Singleton<MnGameUI>.ins.Clean();
        Singleton<MnGameUI>.ins.storeUI.SetActive(!Singleton<MnGameUI>.ins.storeUI.activeSelf);
    }

    public void RestorePurchase()
    {
        Singleton<MnGameUI>.ins.RestorePurchase();
    }

    public void Again()
    {
        // Retrying goes ahead only when the car check passes; it sets the current level as the
        // next one and saves before loading scene index 4.
        if (Singleton<MnAssets>.ins.isCarOK())
        {
            Singleton<MnPlayer>.ins.levelSave.nextLevel = Singleton<MnPlayer>.ins.levelSave.curLevel;
            Singleton<MnPlayer>.ins.levelSave.Save();

            Singleton<MnLoader>.ins.LoadLevel(4, true);
        }
    }

    public void LevelSelect()
    {
        MapButton();
    }

    public void GarageButton()
    {
        Singleton<MnLoader>.ins.LoadLevel("3_Garage", true);
    }

    public void SettingsButton()
    {
        Singleton<MnGameUI>.ins.Clean();
        Singleton<MnSettings>.ins.settingsWindow.SetActive(true);
    }

    public void FacebookConnect()
    {
        Singleton<MnFacebook>.ins.Login();
    }

    public void MapButton()
    {
        Singleton<MnLoader>.ins.LoadLevel("2_LevelSelect", true);
    }

    public void BackButton()
    {
        Singleton<MnLevelMap>.ins.MainMenu();
    }

    public void QuitButton()
    {
        Singleton<MnLoader>.ins.Quit();
    }
}
