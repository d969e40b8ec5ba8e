/*
 * Defines the report-rate messages: a get request naming which memory to read, a response with the
 * rate, and a set request with the new rate and the memory to store it in. Each type supports
 * copying through CopyTo and Clone. Each also has a hand-written binary form whose Deserialize
 * mirrors Serialize step by step. The set request puts the rate before the memory flag, the
 * reverse of the mode messages, so its bytes are not interchangeable with theirs.
 */
using System;
using System.Xml.Serialization;
using Microsoft.Dss.Core.Attributes;
using System.ComponentModel;
namespace Robotics.Proxy{
    /// <summary>
    /// Only the memory choice travels; its binary form is the single byte BinaryWriter writes for a
    /// bool.
    /// </summary>
    [XmlRoot(Namespace="http://schemas.lanbemex.com/2009/01/oak_p.html", ElementName="GetReportRateQuery")]
    [Description("Get Report rate")]
    [DataContract(Namespace="http://schemas.lanbemex.com/2009/01/oak_p.html")]
    public class GetReportRateQuery: global::Microsoft.Dss.Core.IDssSerializable, System.ICloneable{
        private bool _VolatileMem;
        public GetReportRateQuery ()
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
            // The cast fails with InvalidCastException for any other message type and leaves
            // target untouched.
            var typedTarget = (GetReportRateQuery)target;
            typedTarget._VolatileMem = _VolatileMem;
        }
        
        public virtual object Clone()
        {
            var clone = new GetReportRateQuery ();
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
            _VolatileMem = reader.ReadBoolean ();
            return this;
        }
    }
    
    /// <summary>
    /// Holds the rate returned for a GetReportRateQuery, written as a four-byte little-endian int;
    /// rate 100 becomes 64 00 00 00.
    /// </summary>
    [XmlRoot(Namespace="http://schemas.lanbemex.com/2009/01/oak_p.html", ElementName="GetReportRateResponse")]
    [Description("The report rate of the device")]
    [DataContract(Namespace="http://schemas.lanbemex.com/2009/01/oak_p.html")]
    public class GetReportRateResponse: global::Microsoft.Dss.Core.IDssSerializable, System.ICloneable{
        private int _ReportRate;
        public GetReportRateResponse ()
        {
        }
        
        [DataMember(Order=-1)]
        public int ReportRate {
            get {
                return _ReportRate; }
            set {
                _ReportRate = value;}
        }
        
        public virtual void CopyTo(global::Microsoft.Dss.Core.IDssSerializable target)
        {
            // Overwrites the target's rate, which is the only field this type has.
            var typedTarget = (GetReportRateResponse)target;
            typedTarget._ReportRate = _ReportRate;
        }
        
        public virtual object Clone()
        {
            var clone = new GetReportRateResponse ();
            CopyTo(clone);
            return clone;
        }
        
        public virtual void Serialize (System.IO.BinaryWriter writer)
        {
            //serialize int _ReportRate
            writer.Write(_ReportRate);
        }
        
        public virtual object Deserialize (System.IO.BinaryReader reader)
        {
            // Returns this after the read so the caller gets the filled instance back.
            _ReportRate = reader.ReadInt32 ();
            return this;
        }
    }
    
    /// <summary>
    /// The layout is the rate followed by the flag; rate 10 with VolatileMem true gives 0A 00 00 00
    /// 01.
    /// </summary>
    [XmlRoot(Namespace="http://schemas.lanbemex.com/2009/01/oak_p.html", ElementName="SetReportRateQuery")]
    [Description("Set report rate")]
    [DataContract(Namespace="http://schemas.lanbemex.com/2009/01/oak_p.html")]
    public class SetReportRateQuery: global::Microsoft.Dss.Core.IDssSerializable, System.ICloneable{
        private int _ReportRate;
        private bool _VolatileMem;
        public SetReportRateQuery ()
        {
        }
        
        [Description("The new value for the report rate")]
        [DataMember(Order=-1)]
        public int ReportRate {
            get {
                return _ReportRate; }
            set {
                _ReportRate = value;}
        }
        
        [Description("Should the setting be stored in volatile memory")]
        [DataMember(Order=-1)]
        public bool VolatileMem {
            get {
                return _VolatileMem; }
            set {
                _VolatileMem = value;}
        }
        
        public virtual void CopyTo(global::Microsoft.Dss.Core.IDssSerializable target)
        {
            var typedTarget = (SetReportRateQuery)target;
            // Assigns the backing fields directly rather than going through the properties, so any
            // logic added to the setters would not run here.
            typedTarget._ReportRate = _ReportRate;
            typedTarget._VolatileMem = _VolatileMem;
        }
        
        public virtual object Clone()
        {
            var clone = new SetReportRateQuery ();
            CopyTo(clone);
            return clone;
        }
        
        public virtual void Serialize (System.IO.BinaryWriter writer)
        {
            //serialize int _ReportRate
            writer.Write(_ReportRate);
            //serialize bool _VolatileMem
            writer.Write(_VolatileMem);
        }
        
        public virtual object Deserialize (System.IO.BinaryReader reader)
        {
            // Rate first, then the flag, matching Serialize; reading the flag first would take the
            // low byte of the rate as the bool.
            _ReportRate = reader.ReadInt32 ();
            _VolatileMem = reader.ReadBoolean ();
            return this;
        }
    }
}
