/// <summary>
/// Holds process-wide static state shared by gameplay scripts: the target store and the links built
/// from it, pause, game-over and success flags, kill and shot counters, gun tuning, player health
/// and timer values. Static fields keep their values for the life of the process unless some code
/// assigns them. Timer, for one, reads useTimer, isPause, isGameOver, isSuccess and isGameStart
/// every frame, and it writes timeleft and isGameOver.
/// </summary>
public class Global
{
    public enum MARKEET
    {
        GOOGLE_PLAY,
        APP_STORE,
        AMAZON,
        SAMSUNG
    }

    /// <summary>
    /// Picks the branch that MarkeetLink and MoreappsLink take on each access, but shareText reads
    /// MarkeetLink only once.
    /// </summary>
    public static MARKEET currentMarkeet = MARKEET.GOOGLE_PLAY;

    /// <summary>
    /// Builds this app's store page URL from appPackage. Google Play and App Store each have their
    /// own form, and any other value, including AMAZON and SAMSUNG, falls back to the https Google
    /// Play form.
    /// </summary>
    public static string MarkeetLink
    {
        get
        {
            if (currentMarkeet == MARKEET.GOOGLE_PLAY)
            {
                return "http://play.google.com/store/apps/details?id=" + appPackage;
            }
            if (currentMarkeet == MARKEET.APP_STORE)
            {
                return "itms://itunes.com/apps/" + appPackage;
            }
            return "https://play.google.com/store/apps/details?id=" + appPackage;
        }
    }

    /// <summary>
    /// For GOOGLE_PLAY this returns a developer listing page, not the app page. For APP_STORE it
    /// returns the same URL as MarkeetLink, and AMAZON and SAMSUNG get their own store URLs built
    /// from appPackage.
    /// </summary>
    public static string MoreappsLink
    {
        get
        {
            if (currentMarkeet == MARKEET.GOOGLE_PLAY)
            {
                return "https://play.google.com/store/apps/developer?id=Pelvivel";
            }
            if (currentMarkeet == MARKEET.APP_STORE)
            {
                return "itms://itunes.com/apps/" + appPackage;
            }
            if (currentMarkeet == MARKEET.SAMSUNG)
            {
                return "http://apps.samsung.com/earth/appquery/appDetail.as?COUNTRY_CODE=PAK&appId=" + appPackage;
            }
            if (currentMarkeet == MARKEET.AMAZON)
            {
                return "http://www.amazon.com/gp/mas/dl/android?p=" + appPackage;
            }
            return "https://play.google.com/store/apps/details?id=" + appPackage;
        }
    }

    public static string appPackage
    {
        get
        {
            return "com.pelvivel.sniper3d.grand.shooting.arena.fps.app.free.games";
        }
    }

    public static bool isPause = false;

    public static bool isGameOver = false;

    public static bool isSuccess = false;

    public static bool isGameStart = true;

    public static int targetKill = 19;

    public static int totalhaliKill = 0;

    public static int score;

    public static int gold;

    public static int maximumBulletInMagazine = 0;

    public static int AmoInMagZin = 0;

    public static int targetHeadShots = 0;

    public static bool isLastBullet = false;

    public static bool genObjs = true;

    public static bool isRain = false;

    public static float objGenerateTime = 7f;

    public static bool useTimer = false;

    public static bool isBulletFired = false;

    public static bool restartLevel = false;

    public static float playerHealth = 100f;

    public static float playerHealthDecRatio = 3f;

    public static string PASSWORD = "25e(0mAdv";

    public static bool IS_DEBUG_MODE = false;

    public static int totalKill = 0;

    public static int headShots = 0;

    public static int bodyshot = 0;

    public static int legShot = 0;

    public static int currentLevel = 1;

    public static bool ismainMenu = false;

    public static int totalBulletShot = 0;

    public static float gunFireRate = 0.8f;

    public static float gunReloadTime = 0.3f;

    public static float gunZoom = 30f;

    public static int bulletDamageRatio = 100;

    public static int totalCoins = 1;

    public static int currentGun = 0;

    public static bool isSoilder = false;

    public static int currentlevelplaying = 1;

    public static bool isFirstFire = false;

    public static bool isCivilian = false;

    public static bool isActionCam = false;

    public static string shareSubj = "Assassin Sniper 3D Mission";

    /// <summary>
    /// Field initializers run in textual order, so currentMarkeet is already set when this line
    /// runs. The link is captured once, when the class is initialized, and later changes to
    /// currentMarkeet do not update it.
    /// </summary>
    public static string shareText = "Hi, check thisAssassin Sniper 3D Mission Game. Free download  " + MarkeetLink;

    public static bool moveToNextMission = false;

    public static int levelunlock;

    /// <summary>
    /// Timer writes this every frame while its countdown runs. It keeps the last value written
    /// while the game is paused or stopped.
    /// </summary>
    public static float timeleft;
}
