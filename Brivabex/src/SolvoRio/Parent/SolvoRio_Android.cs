/*
 * Bridges the game to a Java SDK class through Unity's AndroidJavaClass, exposing login, payment,
 * role reporting, account actions and capability queries as static Java calls. Each method reads
 * the cached class through _androidManager, skips its call when that is null, and passes its
 * arguments in a fixed order that must match the Java method. Query methods return the Java value
 * directly, or false or 0 when no call is made. Action results come back later: SetListener gives
 * Java this GameObject's name and a method name, Java sends a message to that method, and
 * SolvoRioListener parses it and hands the result to SolvoRioEngine according to its "what" field.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

namespace SolvoRio.Parent
{
    /// <summary>
    /// The GameObject name is read once in SetListener, so renaming the object after registration
    /// leaves Java addressing the old name.
    /// </summary>
    public class SolvoRio_Android : SolvoRioSingletonForMono<SolvoRio_Android>, ISolvoRio
    {
        /// <summary>
        /// android 插件
        /// </summary>
        AndroidJavaClass androidManager = null;
        AndroidJavaClass _androidManager
        {
            // Creates the Java class handle on first access and returns that same instance
            // afterwards, so every method shares one handle.
            get
            {
                if (androidManager == null)
                    androidManager = new AndroidJavaClass("com.mirevo.sdk.SolvoRio");

                return androidManager;
            }
        }

        public void SetListener(string functionName)
        {
            if (_androidManager != null)
            {
                // Sends the GameObject name and the receiving method name, which Java uses
                // together to address later result messages.
                _androidManager.CallStatic("registerActionResultCallback", new object[] { this.gameObject.name, functionName });
            }
        }

        /// <summary>
        /// 初始化Game Analysis SDK
        /// </summary>
        public void InitGASDK(string gameid,string gameName,bool isLandScape)
        {
            // Registered before initGA so the init result (what 8) reaches SolvoRioListener. The
            // string must match the method name exactly.
            SetListener("SolvoRioListener");
            // An empty id only logs; initialisation is still requested with it.
            if (string.IsNullOrEmpty(gameid))
            {
                UnityEngine.Debug.Log("GASDK 传入游戏ID 为空");
            }
            if (_androidManager != null)
            {
                _androidManager.CallStatic("initGA",new object[] { gameid, gameName ,isLandScape});
            }
        }

        /// <summary>
        /// 游戏内部登录 
        /// </summary>
        /// <param name="isAutologin"></param>
        public void Login(bool isAutologin)
        {
            if (_androidManager != null)
            {
                // The login outcome is not returned here; it arrives afterwards through
                // SolvoRioListener.
                _androidManager.CallStatic("login", new object[] {isAutologin});
            }
        }

        /// <summary>
        /// 游戏内部支付
        /// </summary>
        public void Pay(MirevoPayInfo payinfo)
        {
            // Each of these checks only logs; none of them stops the payment, so a zero price or
            // missing id still reaches the Java call below.
            if (string.IsNullOrEmpty(payinfo.zoneId))
            {
                UnityEngine.Debug.Log("GASDK 支付传入 区ID 为空");
            }
            if (payinfo.productPrice == 0)
            {
                UnityEngine.Debug.Log("GASDK 支付传入 产品价格 为0");
            }
            if (string.IsNullOrEmpty(payinfo.productId))
            {
                UnityEngine.Debug.Log("GASDK 支付传入 产品ID 为空");
            }
            if (string.IsNullOrEmpty(payinfo.productName))
            {
                UnityEngine.Debug.Log("GASDK 支付传入 产品名字 为空");
             }

            if (_androidManager == null)
                return;

            // Arguments go as zone id, product id, name, price, exchange rate, extra; this order
            // must match the Java pay method.
            _androidManager.CallStatic("pay", new object[] {payinfo.zoneId,payinfo.productId,payinfo.productName,payinfo.productPrice,payinfo.exchangeRate,payinfo.extra});
        }

        /// <summary>
        /// 游戏内部切换账号
        /// </summary>
        public void SwitchUser()
        {
            if (_androidManager != null)
            {
                _androidManager.CallStatic("switchUser");
            }
        }

        /// <summary>
        /// 游戏内部打开用户中心
        /// </summary>
        public void UserCenter()
        {
            if (_androidManager != null)
            {
                _androidManager.CallStatic("userCenter");
            }
        }

        /// <summary>
        /// 开启调试模式
        /// </summary>
        public void EnableDebugGA()
        {
            if (_androidManager != null)
            {
                _androidManager.CallStatic("enableDebugMode");
            }
        }

        /// <summary>
        /// Toolbar visibility is changed only on the Java side; nothing is stored here.
        /// </summary>
        public void ShowToolBar()
        {
            if (_androidManager != null)
            {
                _androidManager.CallStatic("showToolBar");
            }
        }

        public void HideToolBar()
        {
            if (_androidManager != null)
            {
                _androidManager.CallStatic("hideToolBar");
            }
        }

        /// <summary>
        /// 扫码登录
        /// </summary>
        public void ScanCodeLogin()
        {
            if (_androidManager != null)
            {
                _androidManager.CallStatic("scanCodeLogin");
            }
        }

        /// <summary>
        /// 判读是否有账号中心界面
        /// </summary>
        /// <returns></returns>
        public bool HasUserCenter()
        {
            bool hasMoreGames = false;

            if (_androidManager != null)
            {
                // CallStatic<bool> waits for the Java method and returns its result, unlike the
                // action methods, which report through SolvoRioListener.
                hasMoreGames = _androidManager.CallStatic<bool>("hasUserCenter");
            }
            return hasMoreGames;
        }

        public bool HasSwitchUser()
        {
            bool hasUpdate = false;

            if (_androidManager != null)
            {
                hasUpdate = _androidManager.CallStatic<bool>("hasSwitchUser");
            }
            return hasUpdate;
        }

        /// <summary>
        /// 判断是否支持内部退出游戏
        /// </summary>
        /// <returns></returns>
        public bool HasQuitDialog()
        {
            bool hasQuitDialog = false;

            if (_androidManager != null)
            {
                hasQuitDialog = _androidManager.CallStatic<bool>("hasQuitDialog");
            }

            return hasQuitDialog;
        }

        /// <summary>
        /// NorraVel 内部退出游戏按钮
        /// </summary>
        public void QuitGameBtn()
        {
            if (_androidManager == null)
                return;

            // Like the other action methods, this is silently skipped when the handle is null.
            _androidManager.CallStatic("quitNorraVel");
        }

        /// <summary>
        /// NorraVel  登录
        /// </summary>
        /// <param name="roleID">角色ID</param>
        /// <param name="roleName">角色名称</param>
        /// <param name="roleLevel">角色等级</param>
        /// <param name="zoneId">区号ID</param>
        /// <param name="zoneName">区号名称</param>
        /// <param name="maps">其他的重要信息采用键值方式 例如 maps.add("帮派名称", “光明紫马”)</param>
        public void LoginOkNorraVel(string roleID, string roleName, string roleLevel, string zoneId, string zoneName, Dictionary<string, string> maps)
        {
            // Role reporting stops here without any log when the handle is null.
            if (_androidManager == null)
                return;

            // All extra role fields travel to Java as one string built by SolvoRioUtil.
            string mapStr = SolvoRioUtil.dictionaryToString(maps);
            // Only the six arguments are sent; the map reaches Java solely in the string form
            // produced by SolvoRioUtil.
            _androidManager.CallStatic("loginOkNorraVel", new object[] { roleID, roleName, roleLevel, zoneId, zoneName, mapStr });
        }

        /// <summary>
        /// 创建角色
        /// </summary>
        /// <param name="roleId">角色ID</param>
        /// <param name="roleName">角色名称</param>
        /// <param name="roleLevel">角色等级</param>
        /// <param name="zoneId">区号ID</param>
        /// <param name="zoneName">区号名称</param>
        /// <param name="maps">其他的重要信息采用键值方式 例如 maps.add("帮派名称", “光明紫马”)</param>
        public void CreateRoleNorraVel(string roleId, string roleName, string roleLevel, string zoneId, string zoneName, Dictionary<string, string> maps)
        {
            if (_androidManager == null)
                return;
            string mapStr = SolvoRioUtil.dictionaryToString(maps);
            _androidManager.CallStatic("createRoleNorraVel", new object[] { roleId, roleName, roleLevel, zoneId, zoneName, mapStr });

        }

        /// <summary>
        /// 角色升级
        /// </summary>
        /// <param name="roleId">角色ID</param>
        /// <param name="roleName">角色名称</param>
        /// <param name="zoneId">区号ID</param>
        /// <param name="zoneName">区号名称</param>
        /// <param name="level">角色等级</param>
        /// <param name="maps">其他的重要信息采用键值方式 例如 maps.add("帮派名称", “光明紫马”)</param>
        public void RoleLevelUpNorraVel(string roleId, string roleName, string zoneId, string zoneName, string level, Dictionary<string, string> maps)
        {
            if (_androidManager == null)
                return;
            string mapStr = SolvoRioUtil.dictionaryToString(maps);
            // The three role methods share this shape, but here the level comes after the zone
            // fields instead of after the name, so each array must follow its own Java method.
            _androidManager.CallStatic("roleLevelUpNorraVel", new object[] { roleId, roleName, zoneId, zoneName, level, mapStr });


        }

        /// <summary>
        /// 获取Sdk Id
        /// </summary>
        /// <returns></returns>
        public int GetPlatformId()
        {
            int platformId = 0;
            if (_androidManager != null)
            {
                // Returns 0 when no Java call is made.
                platformId = _androidManager.CallStatic<int>("getPlatformID");
            }
            return platformId;
        }

        /// <summary>
        /// 设置游戏的区 id
        /// </summary>
        /// <param name="id"></param>
        public void SetZoneId(string id)
        {
            if (_androidManager == null)
                return;
            // The id is forwarded as a string without checking for null or empty.
            _androidManager.CallStatic("setZoneId", new object[] { id });
        }

        /// <summary>
        /// 回传游戏Activity
        /// </summary>
        public void SetActivity()
        {
            if (_androidManager == null)
                return;

            _androidManager.CallStatic("setActivity");
        }

        /// <summary>
        /// 是否已经登录
        /// </summary>
        /// <returns></returns>
        public bool IsLogined()
        {
            bool result = false;
            if (_androidManager != null)
                result = _androidManager.CallStatic<bool>("isLogined");

            return result;
        }

        /// <summary>
        /// 是否有离线登录功能
        /// </summary>
        /// <returns></returns>
        public bool HasOfflineLogin()
        {
            bool result = false;

            if (_androidManager != null)
                result = _androidManager.CallStatic<bool>("isHasOffelineLogin");

            return result;
        }

        /// <summary>
        /// 离线登录
        /// </summary>
        public void OfflineLogin()
        {
            if (_androidManager != null)
                _androidManager.CallStatic("offelineLogin");
        }

        /// <summary>
        /// 判断是否支持实名认证
        /// </summary>
        /// <returns></returns>
        public bool HasRealNameAuth()
        {
            bool result = false;

            if (_androidManager != null)
                result = _androidManager.CallStatic<bool>("isHasRealNameAuth");

            return result;
        }

        /// <summary>
        /// 实名认证
        /// </summary>
        public void RealNameAuth()
        {
            if (_androidManager != null)
                _androidManager.CallStatic("realNameAuth");
        }

        //  Unity里面接受回调方法
        void SolvoRioListener(string message)
        {
            // Called by name from Java once registered through SetListener; nothing in C# calls it
            // directly. SolvoRioUtil turns the message text into key/value pairs.
            Dictionary<string, string> stringDictionaryMsg = SolvoRioUtil.stringToDictionary(message);
            // The code, what and msg keys are read without checks: a missing key throws
            // KeyNotFoundException and non-numeric code or what throws FormatException, so nothing
            // is dispatched for that message.
            int code = System.Convert.ToInt32(stringDictionaryMsg["code"]);
            int what = System.Convert.ToInt32(stringDictionaryMsg["what"]);
            string msg = stringDictionaryMsg["msg"];

            // Several what values share one handler: 1, 33, 34 and 25 all report a login result
            // with code and msg. A what value not listed falls through and is ignored.
            switch (what)
            {
                case 1:
                case 33:
                case 34:
                case 25:
                    SolvoRioEngine.LoginResult(code, msg);
                    break;
                case 7:
                    // Passes the constant 7, its own what value; the message's code and msg are
                    // not forwarded.
                    SolvoRioEngine.LogoutResult(7);
                    break;
                case 3:
                    SolvoRioEngine.PayResult(code, msg);
                    break;
                case 8:
                    // Only the code is forwarded for init; msg is read but unused here.
                    SolvoRioEngine.InitResult(code);
                    break;
                case 4:
                    // Passes the constant 4, its what value, in the same way as logout.
                    SolvoRioEngine.QuitGameResult(4);
                    break;
                case 32:
                    // Offline login forwards both code and msg, like the login and pay results.
                    SolvoRioEngine.OfflineLoginResult(code, msg);
                    break;
            }
        }
    }
}
