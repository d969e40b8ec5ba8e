/*
 * Defines the messages for the device's user-assigned name: a set request with the name and a
 * memory choice, a get request with only the memory choice, and a response with the name. The
 * string fields may be null, so their binary form starts with a presence byte that Deserialize
 * checks before reading the text. The name and bool must be read back in the order Serialize wrote
 * them. Clone fills a new object through CopyTo, which shares the string reference rather than
 * copying its characters.
 */
using System;
using System.Xml.Serialization;
using Microsoft.Dss.Core.Attributes;
using System.ComponentModel;
namespace Robotics.Proxy{
    /// <summary>
    /// Layout: a presence byte, then, if present, the length-prefixed UTF-8 string BinaryWriter
    /// writes, then the VolatileMem byte; "abc" with VolatileMem true is 01 03 61 62 63 01.
    /// </summary>
    [XmlRoot(Namespace="http://schemas.lanbemex.com/2009/01/oak_p.html", ElementName="SetUserDeviceNameQuery")]
    [Description("Set User Device Name")]
    [DataContract(Namespace="http://schemas.lanbemex.com/2009/01/oak_p.html")]
    public class SetUserDeviceNameQuery: global::Microsoft.Dss.Core.IDssSerializable, System.ICloneable{
        private string _UserDeviceName;
        private bool _VolatileMem;
        public SetUserDeviceNameQuery ()
        {
        }
        
        [DataMember(Order=-1)]
        [Description("The user device name")]
        public string UserDeviceName {
            get {
                return _UserDeviceName; }
            set {
                _UserDeviceName = value;}
        }
        
        [DataMember(Order=-1)]
        [Description("Should the setting be stored in volatile memory")]
        public bool VolatileMem {
            get {
                return _VolatileMem; }
            set {
                _VolatileMem = value;}
        }
        
        public virtual void CopyTo(global::Microsoft.Dss.Core.IDssSerializable target)
        {
            var typedTarget = (SetUserDeviceNameQuery)target;
            // Both objects share the same string instance. Because .NET strings are immutable, a
            // later change to either object replaces its reference rather than altering the shared
            // text.
            typedTarget._UserDeviceName = _UserDeviceName;
            typedTarget._VolatileMem = _VolatileMem;
        }
        
        public virtual object Clone()
        {
            var clone = new SetUserDeviceNameQuery ();
            CopyTo(clone);
            return clone;
        }
        
        public virtual void Serialize (System.IO.BinaryWriter writer)
        {
            // serialize _userDeviceName
            if (_UserDeviceName == null) {
                // A null name writes only the 0 flag and no string bytes, because
                // BinaryWriter.Write(string) throws on null.
                writer.Write ((byte)0);} //null
            else {
                writer.Write ((byte)1);
                writer.Write (_UserDeviceName);}
            //serialize bool _VolatileMem
            writer.Write(_VolatileMem);
        }
        
        public virtual object Deserialize (System.IO.BinaryReader reader)
        {
            //check if the value is null
            if (!(reader.ReadByte () == 0))
                _UserDeviceName = reader.ReadString ();
            // Read after the optional string, matching Serialize. When the flag was 0, the name is
            // not assigned and keeps its current value.
            _VolatileMem = reader.ReadBoolean ();
            return this;
        }
    }
    /// <summary>
    /// A request that carries only the memory choice and serializes to one byte.
    /// </summary>
    [XmlRoot(Namespace="http://schemas.lanbemex.com/2009/01/oak_p.html", ElementName="GetUserDeviceNameQuery")]
    [Description("Get User Device Name")]
    [DataContract(Namespace="http://schemas.lanbemex.com/2009/01/oak_p.html")]
    public class GetUserDeviceNameQuery: global::Microsoft.Dss.Core.IDssSerializable, System.ICloneable{
        private bool _VolatileMem;
        public GetUserDeviceNameQuery ()
        {
        }
        
        [DataMember(Order=-1)]
        [Description("Should the setting be retrieved from volatile memory")]
        public bool VolatileMem {
            get {
                return _VolatileMem; }
            set {
                _VolatileMem = value;}
        }
        
        public virtual void CopyTo(global::Microsoft.Dss.Core.IDssSerializable target)
        {
            var typedTarget = (GetUserDeviceNameQuery)target;
            typedTarget._VolatileMem = _VolatileMem;
        }
        
        public virtual object Clone()
        {
            var clone = new GetUserDeviceNameQuery ();
            CopyTo(clone);
            return clone;
        }
        
        public virtual void Serialize (System.IO.BinaryWriter writer)
        {
            //serialize bool _VolatileMem
            writer.Write(_VolatileMem);
        }
        
        public virtual object Deserialize (System.IO.BinaryReader reader)
        {
            // Any nonzero byte reads as true.
            _VolatileMem = reader.ReadBoolean ();
            return this;
        }
    }
    /// <summary>
    /// Reply to GetUserDeviceNameQuery; a null name serializes to the single byte 00, and an empty
    /// string to 01 00.
    /// </summary>
    [XmlRoot(Namespace="http://schemas.lanbemex.com/2009/01/oak_p.html", ElementName="GetUserDeviceNameResponse")]
    [Description("The user name of the device")]
    [DataContract(Namespace="http://schemas.lanbemex.com/2009/01/oak_p.html")]
    public class GetUserDeviceNameResponse: global::Microsoft.Dss.Core.IDssSerializable, System.ICloneable{
        private string _UserDeviceName;
        public GetUserDeviceNameResponse ()
        {
        }
        
        [DataMember(Order=-1)]
        [Description("The user name of the device")]
        public string UserDeviceName {
            get {
                return _UserDeviceName; }
            set {
                _UserDeviceName = value;}
        }
        
        public virtual void CopyTo(global::Microsoft.Dss.Core.IDssSerializable target)
        {
            // The cast throws InvalidCastException unless target is a GetUserDeviceNameResponse.
            var typedTarget = (GetUserDeviceNameResponse)target;
            typedTarget._UserDeviceName = _UserDeviceName;
        }
        
        public virtual object Clone()
        {
            var clone = new GetUserDeviceNameResponse ();
            CopyTo(clone);
            return clone;
        }
        
        public virtual void Serialize (System.IO.BinaryWriter writer)
        {
            // serialize _userDeviceName
            if (_UserDeviceName == null) {
                writer.Write ((byte)0);} //null
            else {
                writer.Write ((byte)1);
                writer.Write (_UserDeviceName);}
        }
        
        public virtual object Deserialize (System.IO.BinaryReader reader)
        {
            //check if the value is null
            if (!(reader.ReadByte () == 0))
                _UserDeviceName = reader.ReadString ();
            // The length prefix tells ReadString how many bytes to take; the flag check above
            // skips the read when the name was null.
            return this;
        }
    }
}
