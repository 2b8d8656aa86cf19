/*
 * A director that shows either nothing or a message box and, once closed, resets GameApp to its
 * default entry director from inside Tick.
 */
using System;
using UnityEngine;
using Brivabex.UI;


namespace Brivabex.App
{
    /// <summary>
    /// 用于重启游戏的导演，关闭后会把游戏应用重置到默认的入口导演。
    /// </summary>
    class ResetDirector : GameDirector
    {
        bool m_close;

        public static ResetDirector Create()
        {
            ResetDirector rd = GameDirector.CreateDefault<ResetDirector>();
            // Already closed, so the first Tick resets straight away.
            rd.m_close = true;
            return rd;
        }

        public static ResetDirector Create(string message, MessageBox.Button button = MessageBox.Button.Ok)
        {
            var director = GameDirector.CreateDefault<ResetDirector>();
            // Any button closes it; the pressed button index is ignored.
            MessageBox.Show(message, button, (i) => { director.m_close = true; });
            return director;
        }

        public static ResetDirector Create(Exception e, MessageBox.Button button = MessageBox.Button.Ok)
        {
            return Create(e.Message, button);
        }

        public override GameDirector Tick()
        {
            if (m_close)
            {
                // Throws if GameApp has no entry director type; returning this keeps the director
                // alive until the reload rebuilds the stack.
                GameApp.Instance.Reset();
            }
            return this;
        }
    }
}
