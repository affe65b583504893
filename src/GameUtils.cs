/*
 * Static helpers used across the game. The largest part prices resources and waiting time in
 * diamonds. exchangeRes2Diamond sends each resource type to its own rule: a level-based
 * master-data rate for food, a power curve for gold and scarab, and fixed multipliers for the
 * rest. Time and chunked-gold prices add the unrounded per-item values and round up once at the
 * end. The other helpers format durations, convert Java-style epoch milliseconds, tween or
 * re-layer objects, compute sprite bounds and Bezier points, and read or build SFSObjects.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using System.Globalization;
using Sfs2X.Entities.Data;


public class GameUtils
{
    /// <summary>
    /// UTC epoch used by every millisecond timestamp conversion in this class.
    /// </summary>
    public readonly static System.DateTime Jan1st1970 = new System.DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

    public static int getDiamond2Buy20Mana()
    {
        return 9;
    }

    /// <summary>
    /// Resource types not listed cost 0. As worked examples, 2 tickets cost 60 and 3 scrolls cost
    /// 15.
    /// </summary>
    public static int exchangeRes2Diamond(ResourceType type, int res2Diamond)
    {
        if (type == ResourceType.powerstone)
        {
            return exchangePowerStone2Diamond(res2Diamond);
        }
        else if (type == ResourceType.gold || type == ResourceType.scarab)
        {
            return exchangeGold2Diamond(res2Diamond);
        } else if (type == ResourceType.food)
        {
            return exchangeFood2Diamond(res2Diamond);
        } else if (type == ResourceType.ticket)
        {
            return res2Diamond * 30;
        } else if (type == ResourceType.scroll)
        {
            return res2Diamond * 5;
        }
        return 0;
    }

    public static int exchangeFood2Diamond(int food2Diamond)
    {
        // The player's level comes from their XP. It is the row key into the food2diamond master
        // data, so the food price rises or falls with level.
        int xp = UserController.getUserXP(SmartFoxConnection.getMe());
        int lv = UserController.convert2Lv(xp);
        string level_id = lv.ToString();

        ISFSObject dataFood2D = MasterDataController.getIns().getSFSObjectInMasterData(MasterDataFiles.food2diamond.ToString(), level_id);
        float diamond_per_food = dataFood2D.GetFloat("diamond_per_food");
        float tempResult = diamond_per_food * food2Diamond;
        // Rounded up, so with a rate of 0.5 and 7 food, 3.5 becomes 4.
        return (int)System.Math.Ceiling(tempResult);
    }

    public static int mathMissingResourceGoldFood(int myResource, int needResource, int priceUnit)
    {
        // Returns -1 when nothing is missing or priceUnit is below 1. Callers must treat -1 as "no
        // purchase needed".
        if (needResource <= myResource || priceUnit < 1)
        {
            return -1;
        }
        int missedResource = needResource - myResource;
        // When the full need equals one unit, the shortfall is priced as a single chunk through
        // the int overload, which charges at least 1.
        if(needResource == priceUnit)
        {
            return exchangeGold2Diamond(missedResource);
        }
       
        List<int> listRes = new List<int>();
        // Splits the shortfall into full priceUnit chunks plus a remainder. For example, having
        // 100, needing 2500 with unit 1000 gives chunks 1000, 1000 and 400. Those price as 6 + 6 +
        // about 2.94, which rounds up to 15.
        int loop = missedResource / priceUnit;
        for (int i = 0; i < loop; i++)
        {
            listRes.Add(priceUnit);
        }
        if(missedResource % priceUnit > 0)
        {
            listRes.Add(missedResource % priceUnit);
        }
        return exchangeGold2Diamond(listRes);
    }

    /// <summary>
    /// Adds the unrounded curve value of each chunk and rounds once. Unlike the int overload, it
    /// has no minimum of 1.
    /// </summary>
    public static int exchangeGold2Diamond(List<int> resources)
    {
        int[] res = resources.ToArray();
        double final = 0;
        for(int i=0; i<res.Length; i++)
        {
            final += exchangeGoldFood2DiamondDouble(res[i]);
        }
        return (int)System.Math.Ceiling(final);
    }

    public static int exchangeGold2Diamond(int res2Diamond)
    {
        double result = exchangeGoldFood2DiamondDouble(res2Diamond);
        if(result < 1)
        {
            // Results below one diamond are charged 1 diamond.
            result = 1f;
        }
        return (int)System.Math.Ceiling(result);
    }

    private static double exchangeGoldFood2DiamondDouble(int res2Diamond)
    {
        // Uses integer division by 100, so each tenfold increase above 100 multiplies the price by
        // 6. For example, 100 costs 1, 1000 costs 6 and 10000 costs 36.
        return System.Math.Pow(6, System.Math.Log10(res2Diamond / 100));
    }
    #region tinh cong thuc doi time ra kim cuong

    //1 vien doi dc 5 pstone
    private static int exchangePowerStone2Diamond(int powerstone2Diamond)
    {
        if(powerstone2Diamond == 0)
        {
            return 0;
        }
        if (powerstone2Diamond < 5)
        {
            return 1;
        }
        if (powerstone2Diamond % 5 == 0)
        {
            return powerstone2Diamond/5;
        }
        return (powerstone2Diamond / 5) + 1;
    }

    /// <summary>
    /// Adds the unrounded costs of all durations and rounds once. That can be lower than rounding
    /// each duration on its own.
    /// </summary>
    public static int exchangeMiliSecond2Diamond(List<long> times)
    {
        long[] arrTime = times.ToArray();
        double result = 0;
        for (int i = 0; i < arrTime.Length; i++)
        {
            result += exchangeMiliSecond2DiamondDouble(arrTime[i]);
        }
        return (int)System.Math.Ceiling(result);
    }

    public static int exchangeMiliSecond2Diamond(long time2Diamond)
    {
        double result = exchangeMiliSecond2DiamondDouble(time2Diamond);
        return (int)System.Math.Ceiling(result);
    }

    private static double exchangeMiliSecond2DiamondDouble(long time2Diamond)
    {
        if(time2Diamond == 0)
        {
            return 0;
        }
        // Milliseconds go to whole seconds first and then to hours. One hour, 3600000 ms, gives
        // 1.25 * 20.147 = 25.18, which the callers round up to 26.
        double temp = time2Diamond / 1000 / 3600f;
        return 1.25f * (20.147 * System.Math.Pow(temp, 0.7513));
    }
    #endregion

    /// <summary>
    /// Over a day it shows only days and hours: 90000 s gives "1d 1h". Under a day, 3725 s gives
    /// "1h 2m" and showFull gives "1h 2m 5s". The hours value counts total hours, but it is read
    /// only when days is 0.
    /// </summary>
    public static string formatDateTime(float timer, bool showFull = false)
    {
        int days = Mathf.FloorToInt(timer / (3600 * 24));
        int extraHours = Mathf.FloorToInt((timer - days * 3600 * 24)) / 3600;
        int hours = Mathf.FloorToInt(timer / 3600);
        int extraMinutes = Mathf.FloorToInt(timer - hours * 3600) / 60;
        int extraSeconds = Mathf.FloorToInt(timer - hours * 3600 - extraMinutes * 60);
        
        if (days > 0)
        {
            if (extraHours > 0)
            {
                return string.Format("{0}d {1}h", days, extraHours);
            }
            return string.Format("{0}d", days);
        }

        if (hours > 0)
        {
            if (showFull)
            {
                return string.Format("{0}h {1}m {2}s", hours, extraMinutes, extraSeconds);
            }
            if (extraMinutes > 0)
            {
                return string.Format("{0}h {1}m", hours, extraMinutes);
            }
            if (extraSeconds > 0)
            {
                return string.Format("{0}h {1}s", hours, extraSeconds);
            }
            return string.Format("{0}h", hours);
        }

        if (extraMinutes > 0)
        {
            if (extraSeconds > 0)
            {
                return string.Format("{0}m {1}s", extraMinutes, extraSeconds);
            }
            return string.Format("{0}m", extraMinutes);
        }

        return string.Format("{0}s", extraSeconds);
    }

    /// <summary>
    /// Under a day it shows H:M:SS, or M:SS below an hour. Only seconds get zero padding: 3725
    /// gives "1:2:05" and 65 gives "1:05". Longer spans show "N days" or "N day Hh".
    /// </summary>
    public static string formatCountDown(float timer)
    {
        int days = Mathf.FloorToInt(timer / (3600 * 24));
        if (days > 0)
        {
            int extraHours = Mathf.FloorToInt((timer - days * 3600 * 24) / 3600f);
            if (extraHours <= 0)
            {
                return string.Format("{0} days", days);
            } else
            {
                return string.Format("{0} day {1}h", days, extraHours);
            }
        }

        int hours = Mathf.FloorToInt(timer / 3600f);
        int extraMinutes = Mathf.FloorToInt((timer - hours * 3600) / 60);
        int extraSeconds = Mathf.FloorToInt(timer - hours * 3600 - extraMinutes * 60);
        if (hours > 0)
        {
            return string.Format("{0}:{1}:{2}", hours, extraMinutes, extraSeconds > 9 ? string.Empty + extraSeconds : "0" + extraSeconds);
        }

        return string.Format("{0}:{1}", extraMinutes, extraSeconds > 9 ? string.Empty + extraSeconds : "0" + extraSeconds);
    }
    #region Cac ham chuyen doi thoi gian
    public static long getCurrentTimeJava()
    {
        // Milliseconds since the UTC epoch, in the same form as Java's System.currentTimeMillis.
        return (long)(System.DateTime.UtcNow - Jan1st1970).TotalMilliseconds;
    }

    public static System.DateTime parseDateTime(long millisecond)
    {
        // The result is in device local time, not UTC.
        return Jan1st1970.AddMilliseconds(millisecond).ToLocalTime();
    }

    public static long hourToMilliseconds(int hour)
    {
        // Casting to long before multiplying keeps large values exact. 1000 hours is 3.6 billion
        // ms, which does not fit in an int.
        return (long)hour * 60 * 60 * 1000;
    }
    #endregion

    public static void ChangeLayersRecursively(Transform trans, int layer)
    {
        trans.gameObject.layer = layer;
        foreach (Transform child in trans)
        {
            ChangeLayersRecursively(child, layer);
        }
    }

    /// <summary>
    /// Finds the mean center of the SpriteRenderers on the object and its direct children, then
    /// grows a zero-size box from that center to enclose each of their bounds. Deeper descendants
    /// are not included.
    /// </summary>
    public static Bounds getBounds(GameObject go)
    {
        Vector3 center = Vector3.zero;
        int total = 0;
        // Find center
        foreach (Transform t in go.transform)
        {
            var liveRender = t.gameObject.GetComponent<SpriteRenderer>();
            if (liveRender != null)
            {
                center += t.gameObject.GetComponent<SpriteRenderer>().bounds.center;
                total++;
            }
        }
        SpriteRenderer spriteRenderer = go.GetComponent<SpriteRenderer>();
        if (spriteRenderer != null)
        {
            center += spriteRenderer.bounds.center;
            total++;
        }
        center /= total++;
        var bounds = new Bounds(center, Vector3.zero);
        foreach (Transform t in go.transform)
        {
            var liveRender = t.gameObject.GetComponent<SpriteRenderer>();
            if (liveRender != null)
            {
                bounds.Encapsulate(t.gameObject.GetComponent<SpriteRenderer>().bounds);
            }
        }
        SpriteRenderer render = go.GetComponent<SpriteRenderer>();
        if (render != null)
        {
            bounds.Encapsulate(go.GetComponent<SpriteRenderer>().bounds);
        }
        return bounds;
    }

    /// <summary>
    /// Cubic Bezier in Bernstein form. t = 0 returns p0 and t = 1 returns p3.
    /// </summary>
    public static Vector3 CalculateCubicBezierPoint(float t, Vector3 p0, Vector3 p1, Vector3 p2, Vector3 p3)
    {
        float u = 1 - t;
        float tt = t * t;
        float uu = u * u;
        float uuu = uu * u;
        float ttt = tt * t;

        Vector3 p = uuu * p0; //first term
        p += 3 * uu * t * p1; //second term
        p += 3 * u * tt * p2; //third term
        p += ttt * p3; //fourth term

        return p;
    }

    
    /// <summary>
    /// Quadratic Bezier. The control point is the third argument, after the end point.
    /// </summary>
    public static Vector3 QuadraticBezierPoint(Vector3 startPoint, Vector3 endPoint, Vector3 vertexPoint, float t)
    {
        return (Mathf.Pow((1 - t), 2) * startPoint) + (2 * (1 - t) * t * vertexPoint) + (Mathf.Pow(t, 2) * endPoint);
    }

    //recursively set layer of GameObject obj and its children
    public static void SetLayerOnAllRecursive(GameObject obj, int layer)
    {
        
        obj.layer = layer;
        foreach (Transform child in obj.transform)
        {
            SetLayerOnAllRecursive(child.gameObject, layer);
        }
    }

    /// <summary>
    /// Copies each top-level key of fromO into toO as a nested SFSObject. Existing keys in toO are
    /// overwritten.
    /// </summary>
    public static void mergeSFSObject(ISFSObject fromO, ISFSObject toO)
    {
        string[] arrStr = fromO.GetKeys();
        for (int i = 0; i < arrStr.Length; i++)
        {
            toO.PutSFSObject(arrStr[i], fromO.GetSFSObject(arrStr[i]));
        }
    }

    public static void punchScalePopup(GameObject go)
    {
        iTween.PunchScale(go, iTween.Hash("x", 0.1f, "y", 0.1f, "time", 1.2f));
       
    }

    public static void scaleTo(GameObject go)
    {
        go.transform.localScale = Vector3.zero;
        iTween.ScaleTo(go, iTween.Hash("x", 1f, "y", 1f, "time", 0.3f));
    }

    public static void scaleToFlip(GameObject go, float x, float y)
    {
        go.transform.localScale = Vector3.zero;
        iTween.ScaleTo(go, iTween.Hash("x", x, "y", y, "time", 0.3f));
    }

    public static string formatNumber(int number)
    {
        // N0 adds group separators for the current culture, commas become spaces, and the width-10
        // padding is trimmed. With comma grouping, 1234567 becomes "1 234 567".
        string str = string.Format("{0,-10:N0}", number);
        str = str.Replace(",", " ").Trim();
        return str;
    }

    public static float getFloat(ISFSObject o, string key)
    {
        // Parses the value's string form, so any stored numeric type works, but parsing follows
        // the current culture.
        return float.Parse(o.GetData(key).Data.ToString());
    }

    public static long getLong(ISFSObject o, string key)
    {
        return long.Parse(o.GetData(key).Data.ToString());
    }

    // Send support email
    public static void SendEmail(string transactionId)
    {
        string email = "support@pelnevo.com";
        string subject = MyEscapeURL("Transaction duplicated");
        // %0D%0A breaks lines in the mail body. '#' in the player name and '-' and '.' in the
        // transaction id are percent-encoded by hand.
        string body = string.Format("Dear Rising Warrior developer team,%0D%0APlayer tag:{0}%0D%0ATransaction Id:{1}%0D%0AMy problems:",
            SmartFoxConnection.getMe().Name.Replace("#","%23"), transactionId.Replace("-","%2D").Replace(".","%2E"));
        Application.OpenURL("mailto:" + email + "?subject=" + subject + "&body=" + body);
    }
    static string MyEscapeURL(string url)
    {
        // EscapeURL writes spaces as '+', which a mailto URI does not read as a space, so each '+'
        // becomes %20.
        return WWW.EscapeURL(url).Replace("+", "%20");
    }

    public static bool netWorkIsAvailable()
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            return false;
        }
        return true;
    }

    public static string convertVector3ToString(Vector3 pos)
    {
        // Invariant culture keeps '.' as the decimal mark so it cannot clash with the ','
        // delimiter. convertStringToVector3 parses this exact form.
        return string.Format(CultureInfo.InvariantCulture, "{0},{1},{2}", pos[0], pos[1], pos[2]);
    }
    public static Vector3 convertStringToVector3(string strPos)
    {
        return new Vector3(float.Parse(strPos.Split(',')[0], CultureInfo.InvariantCulture), float.Parse(strPos.Split(',')[1], CultureInfo.InvariantCulture), float.Parse(strPos.Split(',')[2], CultureInfo.InvariantCulture));
    }

    public static void ratingGame()
    {
        RatingDialog.show();
    }

    public static bool isAdminAccount()
    {
        // Compares the current player tag against a fixed set of four tags.
        if (SmartFoxConnection.playerTag.Equals("#100ADMIN01") || SmartFoxConnection.playerTag.Equals("#100ADMIN02")
            || SmartFoxConnection.playerTag.Equals("#100ADMIN03") || SmartFoxConnection.playerTag.Equals("#100ADMIN04"))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Counts how often each character occurs, so "AAB" gives {"A":2,"B":1}.
    /// </summary>
    public static ISFSObject createObjectKeyReward(string keyReward)
    {
        ISFSObject data = SFSObject.NewInstance();
        char[] characterArray = keyReward.ToCharArray();
        for (int i =0; i< characterArray.Length; i++) {
            string str = characterArray[i].ToString();
            int result = 0;
            if(data.ContainsKey(str))
            {
                result = data.GetInt(str);
            }
            data.PutInt(str,result+1);
        }
        return data;
    }
}
