/*
 * Holds one process-wide instance of shared application state, such as paths, license flags, a
 * DataSet, version, offset and port values and remote settings, reached through GetSingleton. When
 * serialized, the instance records only a helper type. On deserialization the helper's
 * GetRealObject hands back the live instance, so callers keep sharing one object.
 */
using System;
using System.Runtime.Serialization; 

namespace DrareDor
{
    [Serializable] 
    public sealed class Singleton: ISerializable 
    { 
        /// <summary>
        /// The static initializer creates the instance eagerly, so it exists before any caller
        /// reaches GetSingleton.
        /// </summary>
        private static readonly Singleton theOneObject = new Singleton(); 
        public string appPath;
        public string userPath;

        public string[] impFilenames;

        public bool License = false;
        public bool licenseEnterprise = false;
        public bool licenseExpert = false;
        public bool licenseOracle = false;

        public string[] userProtocol;
        public string[] userPort;

        public System.Data.DataSet ds = new System.Data.DataSet();

        public int OracleVersion = 0;
        public int OracleOffset1 = 0;
        public int OracleOffset2 = 0;
        public string OraclePort = "0000";

        public bool refreshCaptureTree = false;

        public string remoteControl;
        public string remoteAddress;
        public string remoteTag;
        public string remoteSid;
        public string remoteSegment;

        /// <summary>
        /// A private constructor keeps other code from making more instances.
        /// </summary>
        private Singleton()
        {
        }

        public static Singleton GetSingleton()
        {
            return theOneObject;
        }

        #region -- Custom Serialization support --

        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // No field data is written, so the deserialized result reflects the current process's
            // state, not the saved one.
            info.SetType(typeof(SingletonSerializationHelper));
        }

        #endregion

    }

    // The dummy class used for serialization

    [Serializable]
    internal sealed class SingletonSerializationHelper : IObjectReference 

    {

        public object GetRealObject(StreamingContext context)

        {

            // Through IObjectReference the formatter replaces the helper with this returned
            // object.
            return Singleton.GetSingleton();

        }

    }
}
