/*
 * Defines the three messages for LED mode: a set request carrying the mode and a memory choice, a
 * get request carrying only the memory choice, and a response carrying the mode. Each class copies
 * itself field by field through CopyTo and builds clones through that copy. Each writes its fields
 * to a binary stream in a fixed order, which its Deserialize reads back in the same order. The
 * VolatileMem flag chooses between volatile and persistent memory for the setting.
 */
using System;
using System.Xml.Serialization;
using Microsoft.Dss.Core.Attributes;
using System.ComponentModel;
namespace Robotics.Proxy{
    /// <summary>
    /// The binary layout is one bool byte followed by a four-byte little-endian int; VolatileMem
    /// true with LedMode 2 gives 01 02 00 00 00.
    /// </summary>
    [XmlRoot(Namespace="http://schemas.lanbemex.com/2009/01/oak_p.html", ElementName="SetLedModeQuery")]
    [Description("Set LED mode")]
    [DataContract(Namespace="http://schemas.lanbemex.com/2009/01/oak_p.html")]
    public class SetLedModeQuery: global::Microsoft.Dss.Core.IDssSerializable, System.ICloneable{
        private bool _VolatileMem;
        private int _LedMode;
        public SetLedModeQuery ()
        {
        }
        
        [Description("Should the setting be stored in volatile memory")]
        [DataMember(Order=-1)]
        public bool VolatileMem {
            get {
                return _VolatileMem; }
            set {
                _VolatileMem = value;}
        }
        
        [Description("The value of the LED mode")]
        [DataMember(Order=-1)]
        public int LedMode {
            get {
                return _LedMode; }
            set {
                _LedMode = value;}
        }
        
        public virtual void CopyTo(global::Microsoft.Dss.Core.IDssSerializable target)
        {
            // A wrong target type throws InvalidCastException, and a null target throws
            // NullReferenceException on the next line.
            var typedTarget = (SetLedModeQuery)target;
            typedTarget._VolatileMem = _VolatileMem;
            typedTarget._LedMode = _LedMode;
        }
        
        public virtual object Clone()
        {
            var clone = new SetLedModeQuery ();
            CopyTo(clone);
            return clone;
        }
        
        public virtual void Serialize (System.IO.BinaryWriter writer)
        {
            //serialize bool _VolatileMem
            writer.Write(_VolatileMem);
            //serialize int _LedMode
            writer.Write(_LedMode);
        }
        
        public virtual object Deserialize (System.IO.BinaryReader reader)
        {
            // Reads must follow the write order in Serialize; swapping them would take the first
            // mode byte as the bool and shift every later field.
            _VolatileMem = reader.ReadBoolean ();
            _LedMode = reader.ReadInt32 ();
            return this;
        }
    }
    /// <summary>
    /// Carries only the memory choice, so it serializes to a single byte: 1 when VolatileMem is
    /// true, 0 otherwise.
    /// </summary>
    [XmlRoot(Namespace="http://schemas.lanbemex.com/2009/01/oak_p.html", ElementName="GetLedModeQuery")]
    [Description("Request LED mode")]
    [DataContract(Namespace="http://schemas.lanbemex.com/2009/01/oak_p.html")]
    public class GetLedModeQuery: global::Microsoft.Dss.Core.IDssSerializable, System.ICloneable{
        private bool _VolatileMem;
        public GetLedModeQuery ()
        {
        }
        
        [Description("Should the setting be retrieved from volatile memory")]
        [DataMember(Order=-1)]
        public bool VolatileMem {
            get {
                return _VolatileMem; }
            set {
                _VolatileMem = value;}
        }
        
        public virtual void CopyTo(global::Microsoft.Dss.Core.IDssSerializable target)
        {
            var typedTarget = (GetLedModeQuery)target;
            typedTarget._VolatileMem = _VolatileMem;
        }
        
        public virtual object Clone()
        {
            var clone = new GetLedModeQuery ();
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
            // ReadBoolean returns true for any nonzero byte, so a value other than 0 or 1 still
            // reads as volatile.
            _VolatileMem = reader.ReadBoolean ();
            return this;
        }
    }
    /// <summary>
    /// Answer to GetLedModeQuery; its wire form is just the four-byte mode, so mode 1 is written as
    /// 01 00 00 00.
    /// </summary>
    [XmlRoot(Namespace="http://schemas.lanbemex.com/2009/01/oak_p.html", ElementName="GetLedModeResponse")]
    [Description("The LED mode")]
    [DataContract(Namespace="http://schemas.lanbemex.com/2009/01/oak_p.html")]
    public class GetLedModeResponse: global::Microsoft.Dss.Core.IDssSerializable, System.ICloneable{
        private int _LedMode;
        public GetLedModeResponse ()
        {
        }
        
        [DataMember(Order=-1)]
        public int LedMode {
            get {
                return _LedMode; }
            set {
                _LedMode = value;}
        }
        
        public virtual void CopyTo(global::Microsoft.Dss.Core.IDssSerializable target)
        {
            // Same cast rule as the other CopyTo methods: the target must be a GetLedModeResponse.
            var typedTarget = (GetLedModeResponse)target;
            typedTarget._LedMode = _LedMode;
        }
        
        public virtual object Clone()
        {
            var clone = new GetLedModeResponse ();
            CopyTo(clone);
            return clone;
        }
        
        public virtual void Serialize (System.IO.BinaryWriter writer)
        {
            //serialize int _LedMode
            writer.Write(_LedMode);
        }
        
        public virtual object Deserialize (System.IO.BinaryReader reader)
        {
            _LedMode = reader.ReadInt32 ();
            return this;
        }
    }
}
