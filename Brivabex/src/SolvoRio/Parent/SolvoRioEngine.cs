/*
 * Static relay between the platform SDK wrapper and game code. Instance lazily obtains the
 * SolvoRio_Android component through SolvoRioSingletonForMono. Each Result method raises its
 * matching static event, and platform listeners such as SolvoRio_IOS.SolvoRioListener call those
 * methods when a native reply arrives. Game code therefore subscribes to an event before starting
 * the matching SDK call, or the reply is lost.
 */
using UnityEngine;

namespace SolvoRio.Parent
{
	public class SolvoRioEngine{
		private static ISolvoRio _basePlatform;
		public static ISolvoRio Instance {
			get {
				// The first access creates the SolvoRio_Android component and caches it, and later
				// calls return that same object.
				if (_basePlatform==null)
				{
					_basePlatform=SolvoRioSingletonForMono<SolvoRio_Android>.Instance;
				}
				return _basePlatform;
			}
		}

		//初始化完成时的代理 
		public delegate void InitCompleteHandler( int retCode);
		/**
     * 接收到SDK初始化完成后 调用的回调
     * 通知登录模块可以访问
     * @param retCode
     */
		public static event InitCompleteHandler OnInitComplete;
		
		/// <summary>
		/// Raising an event with no subscribers would throw NullReferenceException, so this and
		/// every other Result method checks for a handler first and otherwise drops the result
		/// silently.
		/// </summary>
		public static void InitResult(int retCode)
		{
			if (OnInitComplete!=null)
			{
				OnInitComplete (retCode);
			}
			
		}

		
		public delegate void LoginCompleteHandler(int retCode,string json);
		/**
		 * 登录完成
		 */
		public static event LoginCompleteHandler OnLoginComplete;
		
		/**
		 * 接受接口返回的json
		 */
		public static void LoginResult(int retCode,string json)
		{
			// The json string is forwarded unparsed, so decoding it is left to each subscriber.
			if (OnLoginComplete!=null) {
				OnLoginComplete(retCode,json);
			}
		}


		public delegate void PayCompleteHandler( int retCode,string orderJson);
		
		/**
		 * 充值完成
		 */
		public static event PayCompleteHandler OnPayComplete;
		
		/**
		 * 通用接口返回充值的返回码
		 */
		public static void PayResult(int retCode,string orderJson)
		{
			if (OnPayComplete!=null)
			{
				OnPayComplete(retCode,orderJson);
			}
		} 
		
		public delegate void LogoutCompleteHandler( int retCode);
		/*
		 * 账户登出
		 */
		public static event LogoutCompleteHandler OnLogoutComplete;
		
		/*
		 * 账户登出回调
		 */
		public static void LogoutResult(int retCode)
		{
			if (OnLogoutComplete!=null)
			{
				OnLogoutComplete(retCode);
			}
		}

		public delegate void QuitGameButtonCompleteHandler( int retCode);
		/**
     * 退出游戏需要调用的方法
     */		
		public static event QuitGameButtonCompleteHandler OnQuitGameButtonComplete;
		
		/*
		 * 退出游戏按钮回调
		 */
		public static void QuitGameResult(int retCode)
		{
			if (OnQuitGameButtonComplete!=null)
			{
				OnQuitGameButtonComplete(retCode);
			}
		}
		
		public delegate void OfflineLoginCompleteHandler(int retCode,string json);
		/**
     	 * 单机登录
     	 */
		public static event OfflineLoginCompleteHandler OnOfflineLoginComplete;

		/// <summary>
		/// The iOS listener raises this for the offline-login callback, passing the parsed code and
		/// message unchanged.
		/// </summary>
		public static void OfflineLoginResult(int retCode,string json)
		{
			if(OnOfflineLoginComplete != null)
			{
				OnOfflineLoginComplete(retCode,json);
			}
		}
		
	}

}
