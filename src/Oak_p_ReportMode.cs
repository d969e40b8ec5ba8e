/*
 * Carries report mode between client and service: a set request with the mode and a memory choice,
 * a get request naming only the memory to read, and a response with the mode. Every class pairs a
 * Serialize and a Deserialize that must touch the same fields in the same order. Clone relies on
 * CopyTo to fill the new instance. In both requests VolatileMem is written before the mode value,
 * the reverse of the rate messages.
 */
using System;
using System.Xml.Serialization;
using Microsoft.Dss.Core.Attributes;
using System.ComponentModel;
namespace Robotics.Proxy{
    /// <summary>
    /// The wire form is the VolatileMem byte followed by the mode as a four-byte int, five bytes in
    /// all; persistent with mode 3 is 00 03 00 00 00.
    /// </summary>
    [XmlRoot(Namespace="http://schemas.lanbemex.com/2009/01/oak_p.html", ElementName="SetReportModeQuery")]
    [Description("Set Report Mode")]
    [DataContract(Namespace="http://schemas.lanbemex.com/2009/01/oak_p.html")]
    public class SetReportModeQuery: global::Microsoft.Dss.Core.IDssSerializable, System.ICloneable{
        private bool _VolatileMem;
        private int _ReportMode;
        public SetReportModeQuery ()
        {
        }
        
        [DataMember(Order=-1)]
        [Description("Should the setting be stored in volatile memory")]
        public bool VolatileMem {
            get {
                return _VolatileMem; }
            set {
                _VolatileMem = value;}
        }
        
        [DataMember(Order=-1)]
        [Description("The value of the report mode")]
        public int ReportMode {
            get {
                return _ReportMode; }
            set {
                _ReportMode = value;}
        }
        
        public virtual void CopyTo(global::Microsoft.Dss.Core.IDssSerializable target)
        {
            // Copies both fields onto an existing object; the cast throws if the target is of
            // another message type.
            var typedTarget = (SetReportModeQuery)target;
            typedTarget._VolatileMem = _VolatileMem;
            typedTarget._ReportMode = _ReportMode;
        }
        
        public virtual object Clone()
        {
            var clone = new SetReportModeQuery ();
            CopyTo(clone);
            return clone;
        }
        
        public virtual void Serialize (System.IO.BinaryWriter writer)
        {
            //serialize bool _VolatileMem
            writer.Write(_VolatileMem);
            //serialize int _ReportMode
            writer.Write(_ReportMode);
        }
        
        public virtual object Deserialize (System.IO.BinaryReader reader)
        {
            // Reads the bool first because Serialize writes it first; the int follows.
            _VolatileMem = reader.ReadBoolean ();
            _ReportMode = reader.ReadInt32 ();
            return this;
        }
    }
    
    /// <summary>
    /// A request with no value to set, only which memory to read the mode from; it serializes to
    /// one byte.
    /// </summary>
    [XmlRoot(Namespace="http://schemas.lanbemex.com/2009/01/oak_p.html", ElementName="GetReportModeQuery")]
    [Description("Get Report Mode")]
    [DataContract(Namespace="http://schemas.lanbemex.com/2009/01/oak_p.html")]
    public class GetReportModeQuery: global::Microsoft.Dss.Core.IDssSerializable, System.ICloneable{
        private bool _VolatileMem;
        public GetReportModeQuery ()
        {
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
            var typedTarget = (GetReportModeQuery)target;
            typedTarget._VolatileMem = _VolatileMem;
        }
        
        public virtual object Clone()
        {
            var clone = new GetReportModeQuery ();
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
            // Any nonzero byte reads as true, so only a zero byte selects the non-volatile memory.
            _VolatileMem = reader.ReadBoolean ();
            return this;
        }
    }
    
    /// <summary>
    /// Reply to GetReportModeQuery holding the mode read from the device; it is written as a single
    /// four-byte int.
    /// </summary>
    [XmlRoot(Namespace="http://schemas.lanbemex.com/2009/01/oak_p.html", ElementName="GetReportModeResponse")]
    [Description("Get Report Mode")]
    [DataContract(Namespace="http://schemas.lanbemex.com/2009/01/oak_p.html")]
    public class GetReportModeResponse: global::Microsoft.Dss.Core.IDssSerializable, System.ICloneable{
        private int _ReportMode;
        public GetReportModeResponse ()
        {
        }
        
        [DataMember(Order=-1)]
        public int ReportMode {
            get {
                return _ReportMode; }
            set {
                _ReportMode = value;}
        }
        
        public virtual void CopyTo(global::Microsoft.Dss.Core.IDssSerializable target)
        {
            // Throws InvalidCastException when target is not a GetReportModeResponse.
            var typedTarget = (GetReportModeResponse)target;
            typedTarget._ReportMode = _ReportMode;
        }
        
        public virtual object Clone()
        {
            var clone = new GetReportModeResponse ();
            CopyTo(clone);
            return clone;
        }
        
        public virtual void Serialize (System.IO.BinaryWriter writer)
        {
            //serialize int _ReportMode
            writer.Write(_ReportMode);
        }
        
        public virtual object Deserialize (System.IO.BinaryReader reader)
        {
            // An empty or truncated stream makes ReadInt32 throw EndOfStreamException and leaves
            // the field unchanged.
            _ReportMode = reader.ReadInt32 ();
            return this;
        }
    }
}
