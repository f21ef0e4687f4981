using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace S7200engine.RunTime
{
    /// <summary>
    /// The simulated controller. It is saved and loaded through its project settings, which carry
    /// the CPU module, the memory and the power switch.
    /// </summary>
    [Serializable]
    public class CPU200 : ISerializable
    {
        internal ProjectSettings m_ProjectSettings;

        public CPU200()
        {
            m_ProjectSettings = new ProjectSettings();
        }

        /// <summary>
        /// Deserialization constructor. The whole controller is rebuilt from its project settings,
        /// matching GetObjectData, which writes only those.
        /// </summary>
        protected CPU200(SerializationInfo info, StreamingContext context)
        {
            m_ProjectSettings = new ProjectSettings(info, context);
        }

        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            m_ProjectSettings.Save(info);
        }

        public CPUModule Cfg_CPU
        {
            get { return m_ProjectSettings.CPU; }
        }

        public bool Powered
        {
            // Marshalled as a single byte when the value crosses into unmanaged code.
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get { return m_ProjectSettings.m_Powered; }
        }

        /// <summary>
        /// Powering up also starts the timers. PowerDown only clears the flag and leaves the timers
        /// running.
        /// </summary>
        public void PowerUp()
        {
            m_ProjectSettings.m_Powered = true;
            m_ProjectSettings.m_Memory.m_Timers.Start();
        }

        public void PowerDown()
        {
            m_ProjectSettings.m_Powered = false;
        }
    }
}
