/*
 * Settings asset that AppDirector loads from DataConfig/ClientConfig.asset. It holds the update
 * and source URLs, UI colors, network timeouts, buffer sizes and channel values. Initialize must
 * run before the color string properties are read, or they stay null.
 */
using UnityEngine;

namespace Brivabex.App
{
    [CreateAssetMenu]
    public class ClientConfig : ScriptableObject
    {
        [SerializeField] public string UpdateUrl;
        public Color DefaultCatUIColor = Color.red;
        public Color DefaultMouseUIColor = Color.cyan;

        /// <summary>
        /// Range only limits values set in the inspector; code can still assign other values.
        /// </summary>
        [Range(0, 60)]
        public uint ConnectionTimeoutSeconds = 30;

        [Range(0, 60)]
        public uint DisconnectionTimeoutSeconds = 10;

        [Range(0, 60)]
        public uint RequestTimeoutSeconds = 30;

        [Range(0, 32768)]
        public uint ReceiveBufferSize = 16 * 1024;

        [Range(0, 32768)]
        public uint SendBufferSize = 16 * 1024;

        [Range(0, 32768)]
        public uint SocketReceiveBufferSize = 8 * 1024;

        [Range(0, 32768)]
        public uint SocketSendBufferSize = 8 * 1024;

        public string MirevoChannelGameId = "GAME_ID_PLACEHOLDER";

        public string MirevoChannelGameName = "猫和老鼠";

        public string DevChannelUidPostfix = string.Empty;

        [SerializeField] public string DefaultAppSourceUrl = "http://www.gamepublisher.example";

        public string DefaultCatUIColorString { get; private set; }
        public string DefaultMouseUIColorString { get; private set; }

        public void Initialize()
        {
            // For example, Color.red gives "FF0000" plus "ff", which makes "FF0000ff".
            DefaultCatUIColorString = ColorUtility.ToHtmlStringRGB(DefaultCatUIColor) + "ff";
            DefaultMouseUIColorString = ColorUtility.ToHtmlStringRGB(DefaultMouseUIColor) + "ff";
        }
    }
}
