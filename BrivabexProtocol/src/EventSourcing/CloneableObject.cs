/*
 * Base for objects that wrap one props value given at construction, expose it read-only to
 * subclasses, and must define CreateSnapshot.
 */
namespace Brivabex.Protocol.EventSourcing {
    /// <summary>
    /// 可克隆的对象
    /// </summary>
    /// <typeparam name="TProps">属性类型</typeparam>
    public abstract class CloneableObject<TProps> {
        private TProps m_props;

        public abstract TProps CreateSnapshot();

        protected CloneableObject(TProps props) {
            m_props = props;
        }

        protected TProps Props { get { return m_props; } }
    }
}
