/*
 * Builds a debug menu listing every class in this assembly marked with EntryDirectorAttribute and,
 * when an item is picked, resets the GameApp to that director by its simple type name.
 */
using System;
using System.Linq;
using UnityEngine;


namespace Brivabex.App
{
    /// <summary>
    /// Marks an entry director and names the scene GameApp loads before building the stack for it,
    /// Launcher unless set otherwise.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    class EntryDirectorAttribute : Attribute
    {
        public string DefaultScene = "Launcher";
    }

    public class EntrySwitch : CmBehaviour
    {
        TestMenu m_testMenu;
        Type[] m_directorTypes;

        void Start()
        {
            m_directorTypes = GetType().Assembly.GetTypes()
                .Where(t => t.GetCustomAttributes(typeof(EntryDirectorAttribute), false).Length > 0)
                .ToArray();

            m_testMenu = gameObject.AddComponent<TestMenu>();
            m_testMenu.MenuText = "E-Switch";
            m_testMenu.Items = m_directorTypes.Select(t => t.Name).ToArray();
            m_testMenu.OnMenuItem += OnMenuItem;
        }

        void OnMenuItem(int index)
        {
            // index is valid because TestMenu's Items were built from m_directorTypes in the same
            // order.
            Type directorType = m_directorTypes[index];
            GameApp.Instance.Reset(directorType.Name);
        }
    }
}
