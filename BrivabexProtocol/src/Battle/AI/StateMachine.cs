/*
 * Runs one state at a time for a StatedAI owner. Start enters the initial state, and each Update
 * asks the current state for its successor: it stays, switches with leave and enter, or ends when
 * it gets null. Stop leaves the current state early, and IsEnd reports when no state remains.
 */
using System;

namespace Brivabex.Protocol.Battle.AI
{
    sealed class StateMachine
    {
        private StatedAI m_owner;
        private State m_state;

        public StateMachine(StatedAI owner, State initialState)
        {
            m_owner = owner;
            m_state = initialState;
        }

        public void Start()
        {
            // Initialize must come before OnEnter because Owner is reached through Machine; Start
            // must be called once before any Update.
            m_state.Initialize(this);
            m_state.OnEnter();
        }

        public void Update()
        {
            if (m_state == null) throw new InvalidOperationException("Cannot update after machine ended");
                
            var newState = m_state.OnUpdate();
            // Only a different reference causes a switch. The old state always gets OnLeave first;
            // a null successor is stored as-is, which makes IsEnd true.
            if (!ReferenceEquals(newState, m_state))
            {
                m_state.OnLeave();
                if (newState != null)
                {
                    newState.Initialize(this);
                    newState.OnEnter();
                }
                m_state = newState;
            }
        }

        /// <summary>
        /// Safe to call repeatedly or after the machine ended, since it does nothing once the state
        /// is null.
        /// </summary>
        public void Stop()
        {
            if (m_state != null)
            {
                m_state.OnLeave();
                m_state = null;
            }
        }
        
        public bool IsEnd => m_state == null;

        public abstract class State
        {
            
            // UE4 UStateXXX 没有 ctor 直接通过下面函数初始化
            internal void Initialize(StateMachine machine)
            {
                Machine = machine;
            }

            // 进入状态
            protected internal virtual void OnEnter()
            {
            }

            // 返回null则退出状态, 返回target则留在当前状态, 返回其他则运行新状态并退出
            protected internal virtual State OnUpdate()
            {
                return this;
            }
            
            // 离开状态
            protected internal virtual void OnLeave()
            {
            }
            
            public StateMachine Machine { get; private set; }
            /// <summary>
            /// Valid only after Initialize, since Machine is null until then.
            /// </summary>
            public StatedAI Owner => Machine.m_owner;
        }
    }
}
