using S7200engine.RunTime;

namespace S7200engine
{
    /// <summary>
    /// Holds the one controller the program works on.
    /// </summary>
    public sealed class ProjectManager
    {
        /// <summary>
        /// Built when the type is first used. The controller is created with it, and no shown
        /// member ever replaces it.
        /// </summary>
        private static readonly ProjectManager m_Instance = new ProjectManager();
        private CPU200 m_PLC;

        private ProjectManager()
        {
            m_PLC = new CPU200();
        }

        public static ProjectManager Instance
        {
            get { return m_Instance; }
        }

        public CPU200 PLC
        {
            get { return m_PLC; }
        }
    }
}
