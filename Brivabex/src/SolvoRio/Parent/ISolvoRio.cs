using System.Collections.Generic;
using UnityEngine;

namespace SolvoRio.Parent
{
    /// <summary>
    /// Values are fixed callback codes and are not contiguous, so do not renumber or fill the gaps.
    /// </summary>
    public enum SolvoRioType
    {
        NORRAVEL_LOGIN = 1,
        NORRAVEL_PAY = 3,
        NORRAVEL_QUIT = 4,
        NORRAVEL_LOGOUT = 7,
        NORRAVEL_INIT = 8,
        NORRAVEL_SCANCODE_LOGIN = 25,
        NORRAVEL_OFFLINE_LOGIN = 32,
        NORRAVEL_ACCOUNT_BIND = 33,
        NORRAVEL_REALNAME_AUTH = 34,
    }

    /// <summary>
    /// 平台接口类
    /// </summary>
    public interface ISolvoRio
    {
        /// <summary>
        /// 初始化渠道一
        /// </summary>
        /// <param name="gameid">渠道号</param>
        /// <param name="gameName">游戏名称</param>
        /// <param name="isLandScape">true横屏 false竖屏</param>
        void InitGASDK(string gameid, string gameName, bool isLandScape);

        /// <summary>
        /// 登录初始化方法
        /// </summary>
        /// <param name="isAutologin">是否自动登陆 true自动登陆而且不跳转登录界面，false为正常显示登陆界面</param>
        void Login(bool isAutologin);

        /// <summary>
        /// 充值完成调用结果
        /// </summary>
        /// <param name="payinfo">充值详细信息</param>
        void Pay(MirevoPayInfo payinfo);

        /// <summary>
        /// 切换账号
        /// </summary>
        void SwitchUser();

        /// <summary>
        /// 平台用户中心，新版本接入，使用账户管理的方法也要实现这里的用户中心方法
        /// </summary>
        void UserCenter();

        /// <summary>
        /// 接口统计数据
        /// </summary>
        void EnableDebugGA();

        /// <summary>
        /// 显示悬浮窗
        /// </summary>
        void ShowToolBar();

        /// <summary>
        /// 隐藏悬浮窗
        /// </summary>
        void HideToolBar();

        /// <summary>
        /// 扫码登陆
        /// </summary>
        void ScanCodeLogin();

        /// <summary>
        /// 是否显示用户中心方法本地区分能否调用用户中心方法，true为能调用false为不能调用
        /// </summary>
        bool HasUserCenter();

        /// <summary>
        /// 是否实现切换账号功能，true为实现false为不实现
        /// </summary>
        bool HasSwitchUser();

        /// <summary>
        /// 是否已经登陆
        /// </summary>
        bool IsLogined();

        /// <summary>
        /// 是否显示退出游戏对话框
        /// </summary>
        bool HasQuitDialog();

        /// <summary>
        /// 客户端调用该方法退出游戏
        /// </summary>
        void QuitGameBtn();

        /// <summary>
        /// 游戏方上报数据，角色登陆
        /// </summary>
        void LoginOkNorraVel(string roleID, string roleName, string roleLevel, string zoneId, string zoneName,
                           Dictionary<string, string> maps);

        /// <summary>
        /// 游戏方上报数据，角色创建
        /// </summary>
        void CreateRoleNorraVel(string roleId, string roleName, string roleLevel, string zoneId, string zoneName,
                              Dictionary<string, string> maps);

        /// <summary>
        /// 游戏方上报数据，角色等级提升
        /// </summary>
        void RoleLevelUpNorraVel(string roleId, string roleName, string zoneId, string zoneName, string level,
                               Dictionary<string, string> maps);

        /// <summary>
        /// 将渠道id和appid转换为平台id
        /// </summary>
        /// <returns></returns>
        int GetPlatformId();

        /// <summary>
        /// 设置大区
        /// </summary>
        void SetZoneId(string id);

        /// <summary>
        /// The Has* queries below gate the matching actions; check HasOfflineLogin before
        /// OfflineLogin and HasRealNameAuth before RealNameAuth, just as HasSwitchUser and
        /// HasUserCenter gate SwitchUser and UserCenter above. The role report methods take every
        /// value, including levels, as strings, and RoleLevelUpNorraVel puts the level after the
        /// zone name rather than after the role name as in the other two.
        /// </summary>
        void SetActivity();

        /// <summary>
        /// 是否有单机登录
        /// </summary>
        bool HasOfflineLogin();

        /// <summary>
        /// 单机登录
        /// </summary>
        void OfflineLogin();

        /// <summary>
        /// 是否有实名认证
        /// </summary>
        /// <returns></returns>
        bool HasRealNameAuth();

        /// <summary>
        /// 实名认证
        /// </summary>
        void RealNameAuth();
    }
}
