/*
 * Keeps one CPU200 instance and moves it to and from a file with BinaryFormatter. SavePLC writes
 * the whole object graph and replaces any existing file. LoadPLC then replaces m_PLC with the
 * object read back. When a PLC is already held, LoadPLC first resets the static template list and
 * its loaded flag under Instructions. Reading goes through a binder that accepts only one type
 * name.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;


namespace S7200engine.RunTime
{
    [Serializable]
    public class S7200Simulator
    {
        public CPU200 m_PLC;
        public S7200Simulator()
        {
        
        }
        public void SavePLC(string fileName)
        {
            this.SerializeObject<S7200engine.RunTime.CPU200>(
                m_PLC, fileName);
        }
        public void LoadPLC(string fileName)
        {
            // The static template list outlives any one PLC, so it is reset before a later load
            // replaces the current one; on the first load nothing is reset.
            if (m_PLC != null)
            {
                S7200engine.RunTime.Instructions.cl.m_Templatecls.Clear();
                S7200engine.RunTime.Instructions.cl.m_TemplateclsLoaded = false;
            }

            m_PLC = this.DeSerializeObject<S7200engine.RunTime.CPU200>(fileName);
        }
        // Serialize a obj to file
        private void SerializeObject<T>(T serializableObject, string fileName)
        {
            // A null object writes nothing, so the file is neither created nor truncated.
            if (serializableObject == null) { return; }
               
            using (Stream stream = File.Open(fileName, FileMode.Create))
            {
                BinaryFormatter bFormatter = new BinaryFormatter();
                bFormatter.Serialize(stream, serializableObject);
            }
        }

        // DeSerialize a obj from file; a file that holds another type is refused
        private CPU200 DeSerializeObject<CPU200>(string fileName)
        {
            // A null or empty name returns default(T) without opening any file.
            if (string.IsNullOrEmpty(fileName)) { return default(CPU200); }

            using (FileStream fileStream = new FileStream(fileName, FileMode.Open))
            {
                return (CPU200)new BinaryFormatter { Binder = new OneTypeBinder(typeof(CPU200)) }.Deserialize(fileStream);
            }
        }

        private sealed class OneTypeBinder : SerializationBinder
        {
            private Type m_Type;
            public OneTypeBinder(Type type)
            {
                m_Type = type;
            }
            public override Type BindToType(string assemblyName, string typeName)
            {
                // Only the full type name is compared; the assembly name passed in is ignored, and
                // any other name aborts deserialization.
                if (typeName != m_Type.FullName)
                {
                    throw new SerializationException(string.Format("The file holds a {0}, not a {1}", typeName, m_Type.FullName));
                }
                return m_Type;
            }
        }
    }
}
