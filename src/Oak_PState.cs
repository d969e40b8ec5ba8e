/*
 * Holds the latest device state (a user-assigned name plus temperature, pressure and frame number
 * readings) and moves it between instances and across a binary stream. Clone builds a fresh object
 * and fills it through CopyTo. Deserialize reads the fields back in exactly the order Serialize
 * wrote them, so the two must always change together.
 */
using System;
using System.Xml.Serialization;
using Microsoft.Dss.Core.Attributes;
namespace Robotics.Proxy{
    [XmlRoot(Namespace="http://schemas.lanbemex.com/2009/01/oak_p.html", ElementName="Oak_PState")]
    [DataContract(Namespace="http://schemas.lanbemex.com/2009/01/oak_p.html")]
    public class Oak_PState: global::Microsoft.Dss.Core.IDssSerializable, System.ICloneable{
        private string _UserDeviceName;
        private float _Temperature;
        private float _Pressure;
        /// <summary>
        /// Kept as a float, so it is written and read in the same four-byte single format as the
        /// two readings.
        /// </summary>
        private float _FrameNumber;
        public Oak_PState ()
        {
        }
        
        [DataMember(Order=-1)]
        public string UserDeviceName {
            get {
                return _UserDeviceName; }
            set {
                _UserDeviceName = value;}
        }
        
        [DataMember(Order=-1)]
        public float Temperature {
            get {
                return _Temperature; }
            set {
                _Temperature = value;}
        }
        
        [DataMember(Order=-1)]
        public float Pressure {
            get {
                return _Pressure; }
            set {
                _Pressure = value;}
        }
        
        [DataMember(Order=-1)]
        public float FrameNumber {
            get {
                return _FrameNumber; }
            set {
                _FrameNumber = value;}
        }
        
        public virtual void CopyTo(global::Microsoft.Dss.Core.IDssSerializable target)
        {
            // Throws InvalidCastException if target is another IDssSerializable type, and
            // NullReferenceException on the first assignment if target is null.
            var typedTarget = (Oak_PState)target;
            typedTarget._UserDeviceName = _UserDeviceName;
            typedTarget._Temperature = _Temperature;
            typedTarget._Pressure = _Pressure;
            typedTarget._FrameNumber = _FrameNumber;
        }
        
        public virtual object Clone()
        {
            var clone = new Oak_PState ();
            CopyTo(clone);
            return clone;
        }
        
        public virtual void Serialize (System.IO.BinaryWriter writer)
        {
            // serialize _userDeviceName
            if (_UserDeviceName == null) {
                // Presence flag: 0 marks a null name and 1 a present one, because
                // BinaryWriter.Write(string) throws on null. A state named "ab" takes 1 flag byte
                // + 1 length byte + 2 text bytes + 3 floats of 4 bytes = 16 bytes; a null name
                // takes 13.
                writer.Write ((byte)0);} //null
            else {
                writer.Write ((byte)1);
                writer.Write (_UserDeviceName);}
            //serialize float _Temperature
            writer.Write(_Temperature);
            //serialize float _Pressure
            writer.Write(_Pressure);
            //serialize float _FrameNumber
            writer.Write(_FrameNumber);
        }
        
        public virtual object Deserialize (System.IO.BinaryReader reader)
        {
            //check if the value is null
            if (!(reader.ReadByte () == 0))
                _UserDeviceName = reader.ReadString ();
            // The flag check above treats any nonzero byte as present. On a zero flag the name is
            // not assigned, so a fresh instance keeps null while a reused one keeps its earlier
            // name.
            _Temperature = reader.ReadSingle ();
            _Pressure = reader.ReadSingle ();
            _FrameNumber = reader.ReadSingle ();
            // Returns the same instance so a caller can fill a new object and use it in one
            // expression.
            return this;
        }
    }
}
