/*
 * Defines the channel-name requests: a set request with a channel index, a name and a memory
 * choice, and a get request with the index and the memory choice. Both copy through CopyTo and
 * clone through that copy. Both write their fields to a binary stream that Deserialize must read
 * in the same order. The name may be null, so it travels behind a presence byte.
 */
using System;
using System.Xml.Serialization;
using Microsoft.Dss.Core.Attributes;
using System.ComponentModel;
namespace Robotics.Proxy{
    /// <summary>
    /// Layout is the four-byte channel, the presence byte, the optional length-prefixed name, then
    /// the VolatileMem byte; channel 2, name "T", persistent gives 02 00 00 00 01 01 54 00.
    /// </summary>
    [XmlRoot(Namespace="http://schemas.lanbemex.com/2009/01/oak_p.html", ElementName="SetUserChannelNameQuery")]
    [Description("Set User Channel Name")]
    [DataContract(Namespace="http://schemas.lanbemex.com/2009/01/oak_p.html")]
    public class SetUserChannelNameQuery: global::Microsoft.Dss.Core.IDssSerializable, System.ICloneable{
        /// <summary>
        /// The channel index is passed on as given; nothing here checks its range.
        /// </summary>
        private int _Channel;
        private string _UserChannelName;
        private bool _VolatileMem;
        public SetUserChannelNameQuery ()
        {
        }
        
        [DataMember(Order=-1)]
        [Description("The index of the channel")]
        public int Channel {
            get {
                return _Channel; }
            set {
                _Channel = value;}
        }
        
        [DataMember(Order=-1)]
        [Description("The user device name")]
        public string UserChannelName {
            get {
                return _UserChannelName; }
            set {
                _UserChannelName = value;}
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
            var typedTarget = (SetUserChannelNameQuery)target;
            typedTarget._Channel = _Channel;
            typedTarget._UserChannelName = _UserChannelName;
            typedTarget._VolatileMem = _VolatileMem;
        }
        
        public virtual object Clone()
        {
            var clone = new SetUserChannelNameQuery ();
            CopyTo(clone);
            return clone;
        }
        
        public virtual void Serialize (System.IO.BinaryWriter writer)
        {
            //serialize int _Channel
            writer.Write(_Channel);
            // serialize _UserChannelName
            if (_UserChannelName == null) {
                // Null writes only the 0 flag, since BinaryWriter.Write(string) does not accept
                // null.
                writer.Write ((byte)0);} //null
            else {
                writer.Write ((byte)1);
                writer.Write (_UserChannelName);}
            //serialize bool _VolatileMem
            writer.Write(_VolatileMem);
        }
        
        public virtual object Deserialize (System.IO.BinaryReader reader)
        {
            // Channel must be read first; the flag byte after it decides whether a string follows
            // before the final bool.
            _Channel = reader.ReadInt32 ();
            //check if the value is null
            if (!(reader.ReadByte () == 0))
                _UserChannelName = reader.ReadString ();
            // On a 0 flag the name stays unassigned, so a fresh instance keeps null.
            _VolatileMem = reader.ReadBoolean ();
            return this;
        }
    }
    /// <summary>
    /// A get request that names the channel and the memory; it serializes to five bytes, channel
    /// then flag, with no name field.
    /// </summary>
    [XmlRoot(Namespace="http://schemas.lanbemex.com/2009/01/oak_p.html", ElementName="GetUserChannelNameQuery")]
    [Description("Get User Channel Name")]
    [DataContract(Namespace="http://schemas.lanbemex.com/2009/01/oak_p.html")]
    public class GetUserChannelNameQuery: global::Microsoft.Dss.Core.IDssSerializable, System.ICloneable{
        private int _Channel;
        private bool _VolatileMem;
        public GetUserChannelNameQuery ()
        {
        }
        
        [DataMember(Order=-1)]
        [Description("The index of the channel")]
        public int Channel {
            get {
                return _Channel; }
            set {
                _Channel = value;}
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
            var typedTarget = (GetUserChannelNameQuery)target;
            // Copies both value fields; the cast throws for any other message type.
            typedTarget._Channel = _Channel;
            typedTarget._VolatileMem = _VolatileMem;
        }
        
        public virtual object Clone()
        {
            var clone = new GetUserChannelNameQuery ();
            CopyTo(clone);
            return clone;
        }
        
        public virtual void Serialize (System.IO.BinaryWriter writer)
        {
            //serialize int _Channel
            writer.Write(_Channel);
            //serialize bool _VolatileMem
            writer.Write(_VolatileMem);
        }
        
        public virtual object Deserialize (System.IO.BinaryReader reader)
        {
            // Int then bool, as written by Serialize; channel 1 with VolatileMem true reads from
            // 01 00 00 00 01.
            _Channel = reader.ReadInt32 ();
            _VolatileMem = reader.ReadBoolean ();
            return this;
        }
    }
}
