/*
 * Stand-in for the DSS/CCR robotics runtime, which no package registry serves. It holds only the
 * members this library and its example and tests call: ports are plain in-process queues, the
 * Create message and its service description carry what they are given, and the combined
 * operations port keeps the metadata it is initialized with. No runtime, host or constructor
 * service runs here; the caller takes messages off a port itself.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace Microsoft.Ccr.Core
{
    /// <summary>
    /// A first-in, first-out queue of messages.
    /// </summary>
    public class Port<T>
    {
        private readonly ConcurrentQueue<T> _items = new ConcurrentQueue<T>();

        public void Post(T item)
        {
            _items.Enqueue(item);
        }

        /// <summary>
        /// Takes the oldest message off the port; false when the port is empty.
        /// </summary>
        public bool Test(out T item)
        {
            return _items.TryDequeue(out item);
        }
    }

    /// <summary>
    /// Two ports in one; a message goes to the port of its type.
    /// </summary>
    public class PortSet<T0, T1>
    {
        public Port<T0> P0 { get; } = new Port<T0>();
        public Port<T1> P1 { get; } = new Port<T1>();

        public void Post(T0 item)
        {
            P0.Post(item);
        }

        public void Post(T1 item)
        {
            P1.Post(item);
        }
    }
}

namespace W3C.Soap
{
    public class Fault
    {
    }
}

namespace Microsoft.Dss.Core
{
    public interface IDssSerializable
    {
        void CopyTo(IDssSerializable target);
        void Serialize(System.IO.BinaryWriter writer);
        object Deserialize(System.IO.BinaryReader reader);
    }

    public class DssOperationsPortMetadata
    {
        public DssOperationsPortMetadata(object port, string contract, string name, string tag)
        {
            Port = port;
            Contract = contract;
            Name = name;
            Tag = tag;
        }

        public object Port { get; }
        public string Contract { get; }
        public string Name { get; }
        public string Tag { get; }
    }

    public class DssCombinedOperationsPort
    {
        /// <summary>
        /// What Initialize registered, in the order given.
        /// </summary>
        public DssOperationsPortMetadata[] Metadata { get; private set; }

        protected void Initialize(params DssOperationsPortMetadata[] metadata)
        {
            Metadata = metadata;
        }
    }
}

namespace Microsoft.Dss.Core.Attributes
{
    [AttributeUsage(AttributeTargets.Class)]
    public class DataContractAttribute : Attribute
    {
        public string Namespace { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class DataMemberAttribute : Attribute
    {
        public int Order { get; set; }
    }
}

namespace Microsoft.Dss.ServiceModel.Dssp
{
    /// <summary>
    /// Where a request's answer arrives: its response on P0, or a Fault on P1.
    /// </summary>
    public class DsspResponsePort<T> : Microsoft.Ccr.Core.PortSet<T, W3C.Soap.Fault>
    {
    }

    public class PartnerType
    {
        public PartnerType(string name, string contract)
        {
            Name = name;
            Contract = contract;
        }

        public string Name { get; }
        public string Contract { get; }
    }

    /// <summary>
    /// Describes a service to start: its contract, an optional service string and its partners.
    /// </summary>
    public class ServiceInfoType
    {
        public ServiceInfoType(string contract, string service)
        {
            Contract = contract;
            Service = service;
        }

        public string Contract { get; }
        public string Service { get; }
        public List<PartnerType> PartnerList { get; set; } = new List<PartnerType>();
    }

    public class CreateResponse
    {
    }
}

namespace Microsoft.Dss.Services.Constructor
{
    /// <summary>
    /// A request to a constructor service: the service to start and the port to answer on.
    /// </summary>
    public class Create
    {
        public Create(Microsoft.Dss.ServiceModel.Dssp.ServiceInfoType body,
            Microsoft.Dss.ServiceModel.Dssp.DsspResponsePort<Microsoft.Dss.ServiceModel.Dssp.CreateResponse> responsePort)
        {
            Body = body;
            ResponsePort = responsePort;
        }

        public Microsoft.Dss.ServiceModel.Dssp.ServiceInfoType Body { get; }
        public Microsoft.Dss.ServiceModel.Dssp.DsspResponsePort<Microsoft.Dss.ServiceModel.Dssp.CreateResponse> ResponsePort { get; }
    }

    public class ConstructorPort : Microsoft.Ccr.Core.Port<Create>
    {
    }
}

// Named by the library's usings; nothing in them is called.
namespace Microsoft.Dss.ServiceModel.Dpws { }
namespace Microsoft.Dss.ServiceModel.DsspServiceBase { }
namespace Microsoft.Dss.Runtime { }
