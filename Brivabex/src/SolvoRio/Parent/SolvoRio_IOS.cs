/*
 * Implements ISolvoRio on iOS by calling native functions linked into the app through __Internal
 * imports. InitGASDK first registers this component's GameObject name and the SolvoRioListener
 * method name with the native side, then starts initialisation. Native replies come back as one
 * text message, which SolvoRioListener parses with SolvoRioUtil.stringToDictionary and routes to
 * the static Result methods of SolvoRioEngine. Several interface members, such as role reporting,
 * quit handling and SetActivity, do nothing here or return fixed values.
 */
using System.Collections.Generic;
using UnityEngine;  
using System.Runtime.InteropServices;
using System;

namespace SolvoRio.Parent
{
	/// <summary>
	/// iOS implementation of ISolvoRio. Each method forwards to the native plugin linked into the
	/// app, and replies come back as strings through SolvoRioListener.
	/// </summary>
	public class SolvoRio_IOS:SolvoRioSingletonForMono<SolvoRio_IOS> ,ISolvoRio
	{
		//连接
		[DllImport("__Internal")]  
		private static extern void _IOSTorvoLia_Connect(string unityGameObjectName, string unityMethodName);
		//初始化
		[DllImport("__Internal")]  
		private static extern void _IOSTorvoLia_InitGame(string gameId, string gameName,bool isLandScape);
		//登录
		[DllImport("__Internal")]  
		private static extern void _IOSTorvoLia_LoginGame(bool isAutoLogin);
		//充值
		[DllImport("__Internal")]
		private static extern void _IOSTorvoLia_Pay(string zoneId,string productID,string productName,int amount,int exchangeRatio,string extra);	
			
		//切换账号
		[DllImport("__Internal")]
		private static extern void _IOSTorvoLia_SwitchAccount();
		//个人中心
		[DllImport("__Internal")]
		private static extern void _IOSTorvoLia_UserCenter();
		//显示悬浮球
		[DllImport("__Internal")]  
		private static extern void _IOSTorvoLia_showToolbarNorraVel();
		//隐藏悬浮球
		[DllImport("__Internal")]  
		private static extern void _IOSTorvoLia_hideToolbarNorraVel();
		//注销登陆
		[DllImport("__Internal")]  
		private static extern void _IOSTorvoLia_LogoutGame();	
		//开启debug模式
		[DllImport("__Internal")]
		private static extern void _IOSTorvoLia_EnableDebugMode();	
		//设置区ID
		[DllImport("__Internal")]
		private static extern void _IOSTorvoLia_SetZoneID(string zoneID);		
		//查询是否已经登录
		[DllImport("__Internal")]
		private static extern bool _IOSTorvoLia_IsLogined();
		//查询是否有切换账号
		[DllImport("__Internal")]  
		private static extern bool _IOSTorvoLia_isHasSwitchAccount();
		//查询是否有个人中心
		[DllImport("__Internal")]  
		private static extern bool _IOSTorvoLia_isHasUserCenter();

		[DllImport("__Internal")]  
		private static extern bool _IOSTorvoLia_scanCodeLogin();
		
		[DllImport("__Internal")]  
		private static extern bool _IOSTorvoLia_isHasOffelineLogin();
		[DllImport("__Internal")]  
		private static extern bool _IOSTorvoLia_isHasRealNameAuth();
		[DllImport("__Internal")]  
		private static extern void _IOSTorvoLia_offlineLogin();
		[DllImport("__Internal")]  
		private static extern void _IOSTorvoLia_realNameAuth();


		/// <summary>
		/// The object name is the singleton's GameObject name, which lets the native side address
		/// this component, and functionName must name a method on it.
		/// </summary>
		public void SetListener(string functionName)
		{
			_IOSTorvoLia_Connect(gameObject.name,functionName);
		}

		public void InitGASDK (string gameid,string gameName,bool isLandScape)
		{
			//设置回调
			SetListener("SolvoRioListener");
			// An empty game ID is only logged, and the native init call still runs with it.
			if (string.IsNullOrEmpty(gameid))
			{
				Debug.Log ("IXTAVIA 传入游戏ID 为空");
			}
			_IOSTorvoLia_InitGame(gameid,gameName,isLandScape);
		}

		public void Login(bool isAutologin)
		{
			_IOSTorvoLia_LoginGame(isAutologin);
		}

		public void Pay(MirevoPayInfo payinfo)
		{
			// These checks only write warnings, and the order is sent to the native side with
			// whatever values it holds. A null payinfo would throw on the first field access.
			if (string.IsNullOrEmpty(payinfo.zoneId))
			{
				Debug.Log ("IXTAVIA 支付传入 区ID 为空");
			}
			if (payinfo.productPrice==0)
			{
				Debug.Log ("IXTAVIA 支付传入 产品价格 为0");
			}
			if (string.IsNullOrEmpty(payinfo.productId))
			{
				Debug.Log ("IXTAVIA 支付传入 产品ID 为空");
			}
			if (string.IsNullOrEmpty(payinfo.productName))
			{
				Debug.Log ("IXTAVIA 支付传入 产品名字 为空");
			}
			_IOSTorvoLia_Pay (payinfo.zoneId, payinfo.productId, payinfo.productName, payinfo.productPrice, payinfo.exchangeRate, payinfo.extra);
		}		

		public void SwitchUser()
		{
			_IOSTorvoLia_SwitchAccount();
		}

		public void UserCenter()
		{
			_IOSTorvoLia_UserCenter();
		}

		public void EnableDebugGA()
		{
			_IOSTorvoLia_EnableDebugMode();
		}

		public void ShowToolBar()
		{
			_IOSTorvoLia_showToolbarNorraVel();
		}

		public void HideToolBar()
		{
			_IOSTorvoLia_hideToolbarNorraVel();
		}
		public void ScanCodeLogin()
		{
			_IOSTorvoLia_scanCodeLogin();
		}
		
		public bool HasUserCenter()
		{
			return _IOSTorvoLia_isHasUserCenter();
		}

		/// <summary>
		/// Callers can check HasSwitchUser and HasUserCenter before calling SwitchUser or
		/// UserCenter, which forward unconditionally.
		/// </summary>
		public bool HasSwitchUser()
		{
			return _IOSTorvoLia_isHasSwitchAccount();
		}
		/// <summary>
		/// Reports no quit dialog on this platform, and QuitGameBtn below does nothing. An exit
		/// result reaches QuitGameResult only through the listener's exit case.
		/// </summary>
		public bool HasQuitDialog()
		{
			return false;
		}
		public void QuitGameBtn()
		{
		}
			
		/// <summary>
		/// Role reporting hooks are empty on iOS, so calls are accepted and discarded.
		/// </summary>
		public void LoginOkNorraVel(string roleID,string roleName,string roleLevel,string zoneId,string zoneName,Dictionary<string,string> maps)
		{
			
		}

		public void CreateRoleNorraVel(string roleId,string roleName,string roleLevel,string zoneId,string zoneName,Dictionary<string,string> maps)
		{
			
		}

		public void RoleLevelUpNorraVel(string roleId,string roleName,string zoneId,string zoneName,string level,Dictionary<string,string> maps)
		{
			
		}

		public int GetPlatformId()
		{
			return 0;
		}

		public void SetZoneId(string id)
		{
			_IOSTorvoLia_SetZoneID(id);
		}

		public void SetActivity()
		{
			
		}
		
		/// <summary>
		/// Queries the native state on every call, and nothing is cached on the C# side.
		/// </summary>
		public bool IsLogined()
		{
			return _IOSTorvoLia_IsLogined();
		}
		
		public bool HasOfflineLogin()
		{
			return _IOSTorvoLia_isHasOffelineLogin();
		}
		
		public void OfflineLogin()
		{
			_IOSTorvoLia_offlineLogin();
		}
		
		public bool HasRealNameAuth()
		{
			return _IOSTorvoLia_isHasRealNameAuth();
		}
		
		public void RealNameAuth()
		{
			_IOSTorvoLia_realNameAuth();
		}
		
		//Unity端回调的回调方法
		
		/// <summary>
		/// 游戏接收 SDK 调用回调的方法
		/// </summary>
		/// <param name="message">消息.</param>
		void SolvoRioListener(string message)
		{
			// Expects text like "what=3&code=0&msg=...". A missing key, or a code or what value
			// that is not an integer, throws here, and the reply is not dispatched.
			Dictionary<string,string> json=SolvoRioUtil.stringToDictionary(message);			
			int retCode = Convert.ToInt32 (json["code"]);
			int what = Convert.ToInt32 (json["what"]);
			string msg = json["msg"];

			// Four login-related actions all report through LoginResult. Login subscribers
			// therefore also receive view-destroy, guest-login and main-show replies, and can tell
			// them apart only by retCode and msg.
			switch (what) {
			case (int)SDKActionDefine.ACTION_CALLBACK_LOGIN:
			case (int)SDKActionDefine.ACTION_CALLBACK_VIEW_DESTROY:
			case (int)SDKActionDefine.ACTION_CALLBACK_GUEST_LOGIN:
			case (int)SDKActionDefine.ACTION_CALLBACK_MAIN_SHOW:
				SolvoRioEngine.LoginResult (retCode, msg);
				break;
			case (int)SDKActionDefine.ACTION_CALLBACK_PAY:
				SolvoRioEngine.PayResult (retCode, msg);
				break;
			case (int)SDKActionDefine.ACTION_CALLBACK_INIT:
				SolvoRioEngine.InitResult (retCode);
				break;
			case (int)SDKActionDefine.ACTION_CALLBACK_LOGOUT:
				SolvoRioEngine.LogoutResult ((int)SDKActionDefine.ACTION_CALLBACK_LOGOUT);
				break;
			case (int)SDKActionDefine.ACTION_CALLBACK_EXIT:
				SolvoRioEngine.QuitGameResult ((int)SDKActionDefine.ACTION_CALLBACK_EXIT);
				break;
			// Any other what value matches no case, and the message is dropped.
			case (int)SDKActionDefine.ACTION_CALLBACK_OFFLINE_LOGIN:
				SolvoRioEngine.OfflineLoginResult(retCode,msg);
				break;
			}
		}
	}
}
