/*
 * Implements ISolvoRio for desktop builds with no native code: most calls only write a "PC Event"
 * log line, and the query methods return fixed values. Nothing here calls a SolvoRioEngine result
 * handler, so init, login, pay and logout results never arrive from this class. Callers that wait
 * for those results must not rely on them on desktop.
 */
using System.Collections.Generic;
using UnityEngine;  

namespace SolvoRio.Parent
{
	/// <summary>
	/// It has no SetListener and no reply method, unlike the iOS class, because no native layer
	/// sends messages back.
	/// </summary>
	public class SolvoRio_PC:SolvoRioSingletonForMono<SolvoRio_PC> ,ISolvoRio
	{
		public void InitGASDK (string gameid,string gameName,bool isLandScape)
		{
			Debug.Log ("PC Event InitIXTAVIA!");
		}
		public void Login(bool isAutologin)
		{
			Debug.Log ("PC Event Login!");
		}
		public void Pay(MirevoPayInfo payinfo)
		{
			Debug.Log ("PC Event Pay!");
		}		
		public void SwitchUser()
		{
			Debug.Log ("PC Event SwitchUser!");
		}	
		public void UserCenter()
		{
			Debug.Log ("PC Event UserCenter!");
		}	
		public void EnableDebugGA()
		{
			Debug.Log ("PC Event EnableDebugGA!");
		}
		/// <summary>
		/// The toolbar and scan-code calls do nothing at all, not even logging.
		/// </summary>
		public void ShowToolBar()
		{
		}
		public void HideToolBar()
		{
		}
		public void ScanCodeLogin()
		{
		}
		
		public bool HasUserCenter()
		{
			Debug.Log ("PC Event HasUserCenter!");
			// This reports true so user-centre and switch-account UI can run without the native
			// service.
			return true; 
		}
		public bool HasSwitchUser()
		{
			Debug.Log ("PC Event HasSwitchUser!");
			return true; 
		}
		/// <summary>
		/// This returns false, as the iOS class does, so callers see no quit dialog on this
		/// platform.
		/// </summary>
		public bool HasQuitDialog()
		{
			Debug.Log ("PC Event HasQuitDialog!");
			return false;
		}
		public void QuitGameBtn()
		{
			Debug.Log ("PC Event QuitGameDialog!");
		}	
				
		/// <summary>
		/// Role and zone data passed to the three role events is ignored, including the maps
		/// dictionary.
		/// </summary>
		public void LoginOkNorraVel(string roleID, string roleName, string roleLevel, string zoneId, 
			string zoneName, Dictionary<string,string> maps)
		{
			Debug.Log ("PC Event LoginOkNorraVel!");
		}		
		
		public void CreateRoleNorraVel(string roleId, string roleName, string roleLevel, string zoneId, string zoneName, Dictionary<string,string> maps)
		{
			Debug.Log ("PC Event CreateRoleNorraVel!");
		}
		
		public void RoleLevelUpNorraVel(string roleId, string roleName, string zoneId, string zoneName, string level, Dictionary<string,string> maps)
		{
			Debug.Log ("PC Event RoleLevelUpNorraVel!");
		}

		/// <summary>
		/// This returns 0, the same id the iOS class reports.
		/// </summary>
		public int GetPlatformId()
		{
			Debug.Log ("PC Event GetPlatformId!");
			return 0;
		}
		
		/// <summary>
		/// The id is discarded, so later calls cannot read it back.
		/// </summary>
		public void SetZoneId(string id)
		{
			Debug.Log ("PC Event SetZoneId!");
		}
		
		public void SetActivity()
		{
			Debug.Log ("PC Event SetActivity!");
		}
		
		public bool IsLogined()
		{
			Debug.Log ("PC Event IsLogined!");
			// This always reports logged in, so login-gated flows proceed without any login reply.
			return true;
		}
		
		public bool HasOfflineLogin()
		{
			// Offline login and real-name checks are always off on desktop.
			bool ret = false;
			Debug.Log ("PC Event HasOfflineLogin!");
			return ret;
		}
		
		public void OfflineLogin()
		{
			Debug.Log ("PC Event OfflineLogin!");
		}
		
		public bool HasRealNameAuth()
		{
			bool ret = false;
			Debug.Log ("PC Event HasRealNameAuth!");
			return ret;
		}
		
		public void RealNameAuth()
		{
			Debug.Log ("PC Event RealNameAuth!");
		}
		
	}
}
