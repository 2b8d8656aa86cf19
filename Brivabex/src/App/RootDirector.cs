/*
 * The entry director: it pushes a LoginDirector, then on its next Tick pushes whatever director
 * login exposes as NextDirector, and a null NextDirector ends it.
 */
using System.Collections.Generic;


namespace Brivabex.App
{
    /// <summary>
    /// 游戏最顶层的导演，用来管理登录
    /// </summary>
    [EntryDirector]
    class RootDirector : ProcDirector
    {
        protected override IEnumerable<GameDirector> Proc()
        {
            var login = Create<LoginDirector>();
            yield return login;
            var next = login.NextDirector;
            yield return next;
        }
    }
}
