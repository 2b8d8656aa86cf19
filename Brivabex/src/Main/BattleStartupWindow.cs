/*
 * A popup where the player picks a camp and a player count with two toggle groups, reported
 * through OnStart. Each choice is the name of the first switched-on toggle under "Camps/Toggles"
 * or "Players/Toggles", so those child names must match the Camp and Players enum names.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Brivabex.UI;
using Brivabex.App;
using Brivabex.Protocol;
using Brivabex.Protocol.DataAdapters;

namespace Brivabex.Main
{
    class BattleStartupWindow : PopupWindow
    {
        public event Action<Camp, Players> OnStart;

        public enum Camp { Whatever, Cats, Mice };
        public enum Players { Whatever, Small, Medium, Large }


        public static BattleStartupWindow Create()
        {
            return Window.Load<BattleStartupWindow>("Prefabs/UI/BattleStartupWindow.prefab");
        }

        public void Event_OnClickStart()
        {
            if (OnStart == null)
                return;

            // First throws if no toggle in the group is on, and Enum.Parse throws if the toggle
            // name matches no enum member.
            var campStr = transform.Find("Camps/Toggles").Cast<Transform>().Where(t => t.GetComponent<Toggle>().isOn).Select(t => t.name).First();
            var camp = (Camp)Enum.Parse(typeof(Camp), campStr);

            var playersStr = transform.Find("Players/Toggles").Cast<Transform>().Where(t => t.GetComponent<Toggle>().isOn).Select(t => t.name).First();
            var players =  (Players)Enum.Parse(typeof(Players), playersStr);

            OnStart(camp, players);
        }
    }
}
