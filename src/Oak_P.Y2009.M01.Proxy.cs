/*
 * Builds requests that ask a DSS constructor service to start the pressure sensor service, and
 * exposes the port clients post operations to. Each CreateService overload creates a fresh
 * response port and wraps the contract identifier, an optional service string and any partners in
 * a ServiceInfoType. It then posts a Create message to the given constructor port and returns the
 * response port, so the caller can wait for the outcome. CombinedOperationsPort owns one
 * operations port and registers it with the DSS combined-port base under the same contract
 * identifier.
 */
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.ServiceModel.Dpws;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.ServiceModel.DsspServiceBase;
using Microsoft.Dss.Runtime;
using Microsoft.Dss.Services.Constructor;
using System.Collections.Generic;
using W3C.Soap;
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Microsoft.Ccr.Core;

namespace Robotics.Proxy
{
    /// <summary>
    /// Oak_P Contract Class
    /// </summary>
    [XmlType(IncludeInSchema=false)]
    [Description("Provides access to the Lanbemex Oak Pressure sensor device")]
    [DisplayName("Lanbemex Oak Pressure")]
    public class Contract {
        /// <summary>
        /// DSS Contract Identifer for Oak_P
        /// </summary>
        public const String Identifier = "http://schemas.lanbemex.com/2009/01/oak_p.html";
                
        /// <summary>
        /// Create Oak_P Service
        /// </summary>
        /// <returns>response port for the create request</returns>
        /// <remarks>Needed protocols/partners can be found from Contract.Identifier and PartnerList as shown in the examples below.
        /// string TheBasicDriveServiceContractIdentifier = Oak_P.Contract.Identifier;
        /// </remarks>
        /// <example>
        /// <code>partnerList.Add(new PartnerType("Alt_AltimeterService", Microsoft.Robotics.Services.Alt_Altimeter.Contract.Identifier));</code>
        /// <code>partnerList.Add(new PartnerType("myPartnerService", "partner-service-contract-identifier-here"));</code>
        ///</example>
        public static DsspResponsePort<CreateResponse> CreateService(ConstructorPort constructorServicePort, string service, params PartnerType[] partners)
        {
            // The caller gets this port back and waits on it for the CreateResponse; posting below
            // does not block, so the result always arrives here later.
            DsspResponsePort<CreateResponse> responsePort = new DsspResponsePort<CreateResponse>();
            // The contract identifier chooses which service type the constructor starts; the
            // service string is passed through unchanged.
            ServiceInfoType serviceInfo = new ServiceInfoType(Identifier, service);

            // A params array is null only when a caller passes null explicitly; with no partners
            // it is empty, so PartnerList becomes an empty list.
            if (partners != null)
                serviceInfo.PartnerList = new List<PartnerType>(partners);
            // Create pairs the service description with the response port, which is where the
            // constructor's reply is delivered.
            Create create = new Create(serviceInfo, responsePort);
            constructorServicePort.Post(create);
            return responsePort;
        }
        
        /// <summary>
        /// Create Oak_P Service
        /// </summary>
        /// <returns>response port for the create request</returns>
        /// <remarks>Needed protocols/partners can be found from Contract.Identifier and PartnerList as shown in the examples below.
        /// string TheBasicDriveServiceContractIdentifier = Oak_P.Contract.Identifier; 
        /// </remarks>
        /// <example>
        /// <code>partnerList.Add(new PartnerType("Alt_AltimeterService", Microsoft.Robotics.Services.Alt_Altimeter.Contract.Identifier));</code>
        /// <code>partnerList.Add(new PartnerType("myPartnerService", "partner-service-contract-identifier-here"));</code>
        ///</example>
        public static DsspResponsePort<CreateResponse> CreateService(ConstructorPort constructorServicePort, params PartnerType[] partners)
        {
            DsspResponsePort<CreateResponse> responsePort = new DsspResponsePort<CreateResponse>();
            // Same steps as the other overload, but the service argument is null instead of a
            // caller-chosen string.
            ServiceInfoType serviceInfo = new ServiceInfoType(Identifier, null);

            if (partners != null)
                serviceInfo.PartnerList = new List<PartnerType>(partners);

            Create create = new Create(serviceInfo, responsePort);
            constructorServicePort.Post(create);
            return responsePort;
        }
    }

    /// <summary>
    /// Oak_P Operations Port
    /// </summary>
    public class Oak_POperations : Port<Microsoft.Dss.Core.IDssSerializable> {
    }

    /// <summary>
    /// Oak_P Main Operations Port
    /// </summary>
    public class CombinedOperationsPort : Microsoft.Dss.Core.DssCombinedOperationsPort {
        /// <summary>
        /// Public field so clients can post requests straight to it; it is assigned once, in the
        /// constructor.
        /// </summary>
        public Oak_POperations Oak_POperations;
        public CombinedOperationsPort()
        {
            Oak_POperations = new Oak_POperations();
            // Must run after the field is assigned, since the metadata takes the port instance and
            // binds it to the contract identifier and the name "Oak_POperations".
            base.Initialize(
            new Microsoft.Dss.Core.DssOperationsPortMetadata(Oak_POperations, Contract.Identifier,"Oak_POperations",""));
        }
    }		
}
