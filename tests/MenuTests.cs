/*
 * Checks the menu flow and stored settings: start-up routing by the saved level, the delayed load
 * after the terms are accepted, the typed intro with its cursor and key sounds, and the mission
 * picker with its locks and reward screen. It also checks the level-up message, the encrypted
 * prefs wrapper and the store links built from Global. Saved values go through SecurePlayerPrefs
 * under Global.PASSWORD, the same password the scripts use. That lets a test seed a value before a
 * script reads it, or read back what a script stored. Scene changes are seen through
 * SceneManager.GetActiveScene.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests : SceneTest
{
    /// <summary>
    /// With a level already saved, start-up opens the menu scene; with nothing saved, it goes
    /// straight to the first gameplay scene.
    /// </summary>
    [Theory]
    [InlineData("3", "menu")]
    [InlineData(null, "GamePlay1")]
    public void StartUpRoutesBySavedLevel(string saved, string scene)
    {
        if (saved != null)
        {
            SecurePlayerPrefs.SetString("selectedLevel", saved, Global.PASSWORD);
        }
        Make<NewSceneManger>("SceneManager");
        Host.Step(0.1f);
        Assert.Equal(scene, SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void AcceptingTermsLoadsMenuOneSecondLater()
    {
        // loadnext is called before any frame passes. Three frames (0.75 s) leave the active scene
        // unnamed, and the fourth, at one second, opens the menu.
        Make<termandcondition>("Terms").loadnext();
        Run(0.75f);
        Assert.Equal("", SceneManager.GetActiveScene().name);
        Run(0.25f);
        Assert.Equal("menu", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void IntroIsTypedBehindABlinkingCursorThenOffersContinue()
    {
        Text text = Thing("Text").AddComponent<Text>();
        AudioSource audio = Thing("Audio").AddComponent<AudioSource>();
        audio.clip = new AudioClip { name = "key" };
        GameObject next = Thing("Continue", active: false);
        Make<TypeWriter>("Intro", t => { t.text = text; t.audioSource = audio; t.btnContinu = next; });
        // The cursor shows as soon as the script activates, before any text.
        Assert.Equal("_", text.text);
        // After one 0.1 s frame the cursor blinks off, leaving a blank.
        Run(0.1f, 0.1f);
        Assert.Equal(" ", text.text);
        // Three more frames bring the first letter with the cursor behind it.
        Run(0.3f, 0.1f);
        Assert.Equal("I_", text.text);
        Assert.False(next.activeSelf);
        // After 200 more frames the whole text is out and the cursor is gone. The key clip has
        // played once per character of the final text, and only then does the continue button
        // show.
        Run(20f, 0.1f);
        Assert.EndsWith("Will you marry me?", text.text);
        Assert.Equal(text.text.Length, Host.Clips.Count(c => c == "key"));
        Assert.True(next.activeSelf);
    }

    [Fact]
    public void TypingSoundPlaysOneOfTheAudioClips()
    {
        Thing("TypingAudioSource").AddComponent<AudioSource>();
        TypingSoundPlayer player = Make<TypingSoundPlayer>("Typing");
        // The coroutine is started by hand; exactly one clip plays, picked from the two typing
        // clips.
        player.StartCoroutine(player.playTypingSound());
        Assert.Contains(Assert.Single(Host.Clips), new[] { "typing1", "typing2" });
    }

    /// <summary>
    /// Builds twenty locked level buttons, twenty shown lock images and a hidden reward panel wired
    /// into the weapon menu. It then steps once so the picker applies the saved unlock count.
    /// </summary>
    LevelSelectionController Picker(out GameObject rewardPanel)
    {
        Button[] buttons = Enumerable.Range(1, 20).Select(i => Thing("Level" + i).AddComponent<Button>()).ToArray();
        Array.ForEach(buttons, b => b.interactable = false);
        GameObject[] locks = Enumerable.Range(1, 20).Select(i => Thing("Lock" + i)).ToArray();
        GameObject panel = rewardPanel = Thing("Reward", active: false);
        MenuWeaponControlar menu = Make<MenuWeaponControlar>("Weapons", m => m.rewardPanel = panel);
        LevelSelectionController picker = Make<LevelSelectionController>("Missions", l =>
        {
            l.levels = buttons;
            l.lockimgelist = locks;
            l.menuWeaponControlar = menu;
        });
        Host.Step(0.1f);
        return picker;
    }

    [Fact]
    public void MissionPickerUnlocksAndOpensTheRewardScreen()
    {
        // An unlock value of 4 opens five buttons, indexes 0 to 4, so the picker unlocks one more
        // than the stored number; index 5 keeps its lock.
        PlayerPrefs.SetInt("levelunlock", 4);
        LevelSelectionController picker = Picker(out GameObject reward);
        Assert.Equal(5, picker.levels.Count(b => b.interactable));
        Assert.True(picker.levels[4].interactable && !picker.lockimgelist[4].activeSelf);
        Assert.True(picker.lockimgelist[5].activeSelf);
        // The click takes the level as a string. "3" sets the current level, hides the picker,
        // shows the reward panel and saves the choice encrypted.
        picker.levelbtnClick("3");
        Assert.Equal(3, Global.currentLevel);
        Assert.False(picker.gameObject.activeSelf);
        Assert.True(reward.activeSelf);
        Assert.Equal(3, SecurePlayerPrefs.GetInt("selectedLevel", "1", Global.PASSWORD));
    }

    [Fact]
    public void UnknownMissionNumberChangesNothing()
    {
        LevelSelectionController picker = Picker(out GameObject reward);
        // "21" is past the twenty buttons, so the level stays at the 1 set by SceneTest and
        // nothing is saved.
        picker.levelbtnClick("21");
        Assert.Equal(1, Global.currentLevel);
        Assert.True(picker.gameObject.activeSelf);
        Assert.False(reward.activeSelf);
        Assert.False(SecurePlayerPrefs.HasKey("selectedLevel"));
    }

    /// <summary>
    /// Levels 1, 4, 7, 9 and 13 each get their own message; level 2 gets none and the text stays
    /// empty.
    /// </summary>
    [Theory]
    [InlineData(1, "first")]
    [InlineData(4, "one")]
    [InlineData(7, "two")]
    [InlineData(9, "three")]
    [InlineData(13, "four")]
    [InlineData(2, "")]
    public void LevelUpMessageForItsLevel(int level, string expected)
    {
        Global.currentLevel = level;
        Text text = Thing("Note").AddComponent<Text>();
        Make<LevelUpNote>("LevelUp", n =>
        {
            n.msg = text;
            n.levelupMsgf1 = "first";
            n.levelupMsg1 = "one";
            n.levelupMsg2 = "two";
            n.levelupMsg3 = "three";
            n.levelupMsg4 = "four";
        });
        Host.Step(0.1f);
        Assert.Equal(expected, text.text);
    }

    [Fact]
    public void SecurePrefsRoundTrip()
    {
        SecurePlayerPrefs.SetString("name", "Sniper", Global.PASSWORD);
        SecurePlayerPrefs.SetString("kills", "12", Global.PASSWORD);
        SecurePlayerPrefs.SetString("zoom", "2.5", Global.PASSWORD);
        Assert.Equal("Sniper", SecurePlayerPrefs.GetString("name", Global.PASSWORD));
        // Numbers are stored as strings and parsed back on read, so the int and float getters
        // return the values that were set as text.
        Assert.Equal(12, SecurePlayerPrefs.GetInt("kills", "0", Global.PASSWORD));
        Assert.Equal(2.5f, SecurePlayerPrefs.GetFloat("zoom", "0", Global.PASSWORD));
        Assert.True(SecurePlayerPrefs.HasKey("kills"));
    }

    [Fact]
    public void SecurePrefsDefaults()
    {
        // A missing key gives an empty string or the given default. A default that is not a
        // number, such as "five", gives 0. Reading does not create the key.
        Assert.Equal("", SecurePlayerPrefs.GetString("none", Global.PASSWORD));
        Assert.Equal("dflt", SecurePlayerPrefs.GetString("none", "dflt", Global.PASSWORD));
        Assert.Equal(5, SecurePlayerPrefs.GetInt("none", "5", Global.PASSWORD));
        Assert.Equal(0, SecurePlayerPrefs.GetInt("none", "five", Global.PASSWORD));
        Assert.Equal(1.5f, SecurePlayerPrefs.GetFloat("none", "1.5", Global.PASSWORD));
        Assert.False(SecurePlayerPrefs.HasKey("none"));
    }

    [Fact]
    public void SecurePrefsUnderAnotherPasswordGiveNothing()
    {
        SecurePlayerPrefs.SetString("gold", "900", Global.PASSWORD);
        // Read under another password, the stored value comes back empty. GetInt returns 0 rather
        // than its default of 7, so the default covers only a missing key.
        Assert.Equal("", SecurePlayerPrefs.GetString("gold", "other"));
        Assert.Equal(0, SecurePlayerPrefs.GetInt("gold", "7", "other"));
    }

    [Fact]
    public void SecurePrefsStoreUnderTheMD5OfTheKeyOnly()
    {
        SecurePlayerPrefs.SetString("gold", "900", Global.PASSWORD);
        // The entry is stored under the upper-case hex MD5 of the UTF-8 key name. Neither the
        // plain name nor the plain value appears in storage.
        string md5 = Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes("gold")));
        Assert.False(PlayerPrefs.HasKey("gold"));
        Assert.True(PlayerPrefs.HasKey(md5));
        Assert.DoesNotContain("900", PlayerPrefs.GetString(md5));
    }

    /// <summary>
    /// Each store value picks the prefix for the store link and for the more-apps link. Both links
    /// end with the package name, unless the expected more-apps link already ends with a developer
    /// id. The share text ends with the same store detail link for the package whichever store is
    /// chosen.
    /// </summary>
    [Theory]
    [InlineData(Global.MARKEET.GOOGLE_PLAY, "http://play.google.com/store/apps/details?id=", "https://play.google.com/store/apps/developer?id=Pelvivel")]
    [InlineData(Global.MARKEET.APP_STORE, "itms://itunes.com/apps/", "itms://itunes.com/apps/")]
    [InlineData(Global.MARKEET.AMAZON, "https://play.google.com/store/apps/details?id=", "http://www.amazon.com/gp/mas/dl/android?p=")]
    [InlineData(Global.MARKEET.SAMSUNG, "https://play.google.com/store/apps/details?id=", "http://apps.samsung.com/earth/appquery/appDetail.as?COUNTRY_CODE=PAK&appId=")]
    public void StoreLinksForEachStore(Global.MARKEET store, string market, string moreApps)
    {
        Global.currentMarkeet = store;
        Assert.Equal(market + Global.appPackage, Global.MarkeetLink);
        Assert.Equal(moreApps.EndsWith("Pelvivel") ? moreApps : moreApps + Global.appPackage, Global.MoreappsLink);
        Assert.EndsWith("http://play.google.com/store/apps/details?id=" + Global.appPackage, Global.shareText);
    }
}
