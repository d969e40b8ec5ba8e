/*
 * Groups the sample-rate messages: a set request carrying a rate and a memory choice, a get
 * request carrying only the memory choice, and the response with the rate. Clone always goes
 * through CopyTo. Each Deserialize reads exactly the fields Serialize writes, in the same order,
 * so adding a field means editing CopyTo, Serialize and Deserialize together. As with the report
 * rate, the set request writes the int before the bool.
 */
using System;
using System.Xml.Serialization;
using Microsoft.Dss.Core.Attributes;
using System.ComponentModel;
namespace Robotics.Proxy{
    /// <summary>
    /// Five bytes on the wire; SampleRate 50 with VolatileMem false is 32 00 00 00 00.
    /// </summary>
    [XmlRoot(Namespace="http://schemas.lanbemex.com/2009/01/oak_p.html", ElementName="SetSampleRateQuery")]
    [Description("Set Sample rate")]
    [DataContract(Namespace="http://schemas.lanbemex.com/2009/01/oak_p.html")]
    public class SetSampleRateQuery: global::Microsoft.Dss.Core.IDssSerializable, System.ICloneable{
        private int _SampleRate;
        private bool _VolatileMem;
        public SetSampleRateQuery ()
        {
        }
        
        [DataMember(Order=-1)]
        [Description("The sample rate of the device")]
        public int SampleRate {
            get {
                return _SampleRate; }
            set {
                _SampleRate = value;}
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
            // A null target passes the cast and then throws NullReferenceException on the first
            // assignment.
            var typedTarget = (SetSampleRateQuery)target;
            typedTarget._SampleRate = _SampleRate;
            typedTarget._VolatileMem = _VolatileMem;
        }
        
        public virtual object Clone()
        {
            var clone = new SetSampleRateQuery ();
            CopyTo(clone);
            return clone;
        }
        
        public virtual void Serialize (System.IO.BinaryWriter writer)
        {
            //serialize int _SampleRate
            writer.Write(_SampleRate);
            //serialize bool _VolatileMem
            writer.Write(_VolatileMem);
        }
        
        public virtual object Deserialize (System.IO.BinaryReader reader)
        {
            // Order matters: int then bool, as Serialize writes them. A short stream throws
            // EndOfStreamException partway, leaving SampleRate already set but VolatileMem
            // unchanged.
            _SampleRate = reader.ReadInt32 ();
            _VolatileMem = reader.ReadBoolean ();
            return this;
        }
    }
    
    /// <summary>
    /// A get request with just the memory flag; its Description attribute says true reads from
    /// volatile memory.
    /// </summary>
    [XmlRoot(Namespace="http://schemas.lanbemex.com/2009/01/oak_p.html", ElementName="GetSampleRateQuery")]
    [Description("Get Sample rate")]
    [DataContract(Namespace="http://schemas.lanbemex.com/2009/01/oak_p.html")]
    public class GetSampleRateQuery: global::Microsoft.Dss.Core.IDssSerializable, System.ICloneable{
        private bool _VolatileMem;
        public GetSampleRateQuery ()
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
            var typedTarget = (GetSampleRateQuery)target;
            // Copies the single flag; the cast throws InvalidCastException for any other type.
            typedTarget._VolatileMem = _VolatileMem;
        }
        
        public virtual object Clone()
        {
            var clone = new GetSampleRateQuery ();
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
    /// Answer to GetSampleRateQuery; the rate travels alone as four bytes.
    /// </summary>
    [XmlRoot(Namespace="http://schemas.lanbemex.com/2009/01/oak_p.html", ElementName="GetSampleRateResponse")]
    [Description("The sample rate of the device")]
    [DataContract(Namespace="http://schemas.lanbemex.com/2009/01/oak_p.html")]
    public class GetSampleRateResponse: global::Microsoft.Dss.Core.IDssSerializable, System.ICloneable{
        private int _SampleRate;
        public GetSampleRateResponse ()
        {
        }
        
        [DataMember(Order=-1)]
        public int SampleRate {
            get {
                return _SampleRate; }
            set {
                _SampleRate = value;}
        }
        
        public virtual void CopyTo(global::Microsoft.Dss.Core.IDssSerializable target)
        {
            // Only the rate needs copying, and an int carries no shared reference.
            var typedTarget = (GetSampleRateResponse)target;
            typedTarget._SampleRate = _SampleRate;
        }
        
        public virtual object Clone()
        {
            var clone = new GetSampleRateResponse ();
            CopyTo(clone);
            return clone;
        }
        
        public virtual void Serialize (System.IO.BinaryWriter writer)
        {
            //serialize int _SampleRate
            writer.Write(_SampleRate);
        }
        
        public virtual object Deserialize (System.IO.BinaryReader reader)
        {
            // Reads the four bytes Serialize wrote and returns this; for example, 32 00 00 00
            // yields 50.
            _SampleRate = reader.ReadInt32 ();
            return this;
        }
    }
}
