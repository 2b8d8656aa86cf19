using Brivabex.Physics;
using System;
using System.Collections.Generic;

namespace Brivabex.Protocol.Battle
{
    /// <summary>
    /// 存放位置的路线快照。
    /// </summary>
    public class PositionRouteSnapshot
    {
        /// <summary>
        /// 当前的位置。
        /// </summary>
        public Vector2D Position;

        /// <summary>
        /// 存放这份快照的时间。
        /// </summary>
        public uint Time;
    }

    /// <summary>
    /// 视图管理器。
    /// </summary>
    public sealed class ViewManager : BattleComponent
    {
        /// <inheritdoc/>
        protected override void OnInitialize()
        {
            base.OnInitialize();

            if (IsServer)
            {
                // Starting at the current time makes the first late update record a route at once.
                m_nextSavingTime = Simulator.Time;
            }

            IsLateUpdateEnabled = true;
        }

        /// <inheritdoc/>
        protected override void OnLateUpdate()
        {
            base.OnLateUpdate();

            if (IsServer)
            {
                // 每帧都遍历会耗费大量的资源，所以加上了时间间隔控制。
                while (m_nextSavingTime <= Simulator.Time)
                {
                    foreach (var cat in Scene.Cats) SavingRoute(cat);
                    foreach (var mouse in Scene.Mice) SavingRoute(mouse);

                    // Advancing from the previous deadline instead of from now keeps samples on a
                    // fixed grid, which FindPositionRoute depends on; after a long frame the missed
                    // grid slots are all saved in this update so the grid catches up at once.
                    m_nextSavingTime += DataConfig.Battle.PositionRouteSavingInterval;
                }
            }
        }

        /// <summary>
        /// 每个角色的变换记录的级联表。
        /// </summary>
        private Dictionary<Transform, List<PositionRouteSnapshot>> m_transformRoutes = new Dictionary<Transform, List<PositionRouteSnapshot>>();

        /// <summary>
        /// 下一次保存路径的时间。
        /// </summary>
        private uint m_nextSavingTime;

        /// <summary>
        /// 保存路径。
        /// </summary>
        /// <param name="characterRole"></param>
        private void SavingRoute(CharacterRole characterRole)
        {
            var routes = CreateOrFindPositionRoutes(characterRole.Transform);
            routes.Add(new PositionRouteSnapshot
            {
                Position = characterRole.Transform.Position,
                Time = m_nextSavingTime,
            });
            // Only one old entry is removed per save, so the list holds about
            // PositionRouteExpireTime / PositionRouteSavingInterval plus one entries.
            if (routes[routes.Count - 1].Time - routes[0].Time > DataConfig.Battle.PositionRouteExpireTime) routes.RemoveAt(0);
        }

        /// <summary>
        /// 创建或者找到路径集合。
        /// </summary>
        /// <param name="transform"></param>
        /// <returns></returns>
        private List<PositionRouteSnapshot> CreateOrFindPositionRoutes(Transform transform)
        {
            if (!m_transformRoutes.TryGetValue(transform, out var routes))
            {
                routes = new List<PositionRouteSnapshot>();
                m_transformRoutes.Add(transform, routes);
            }

            return routes;
        }

        /// <summary>
        /// 在位置集合中找到指定的快照。
        /// </summary>
        /// <param name="routes"></param>
        /// <param name="time"></param>
        /// <returns></returns>
        private PositionRouteSnapshot FindPositionRoute(List<PositionRouteSnapshot> routes, uint time)
        {
            // Index assumes evenly spaced samples from routes[0]; e.g. first sample at 1000,
            // interval 100, query 1260 gives index 3 (round of 2.6). Times outside the window
            // clamp to the first or last sample.
            var index = (int)Math.Round(((double)time - routes[0].Time) / DataConfig.Battle.PositionRouteSavingInterval);
            // Callers must pass a non-empty list; routes[0] above throws otherwise.
            return routes[MathUtils.Clamp(index, 0, routes.Count - 1)];
        }

        #region 实现

        /// <summary>
        /// 查询两位置之间的距离。
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <param name="time"></param>
        /// <returns></returns>
        internal float? QueryDistance(Transform a, Transform b, uint time)
        {
            // Lookups add an empty entry for unknown transforms, so querying never fails but grows
            // the table.
            var routesA = CreateOrFindPositionRoutes(a);
            var routesB = CreateOrFindPositionRoutes(b);
            // Null means at least one side has no sample yet, not zero distance.
            if (routesA.Count == 0 || routesB.Count == 0) return null;

            var positionA = FindPositionRoute(routesA, time);
            var positionB = FindPositionRoute(routesB, time);

            return (positionA.Position - positionB.Position).Length();
        }

        #endregion
    }
}
