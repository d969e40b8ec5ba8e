/*
 * Checks that Contract.CreateService posts one Create carrying Contract.Identifier, the given
 * service and partners, and the very response port it returns. Also checks that
 * CombinedOperationsPort registers a single operations port under Contract.Identifier and passes
 * messages through it as the same instances.
 */
using Microsoft.Dss.Core;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.Services.Constructor;
using Robotics.Proxy;
using Xunit;

namespace Robotics.Proxy.Tests
{
    public class ProxyTests
    {
        [Fact]
        public void CreateServicePostsCreateWithServiceAndPartners()
        {
            var constructorPort = new ConstructorPort();
            var responsePort = Contract.CreateService(constructorPort, "svc", new PartnerType("A", "urn:a"), new PartnerType("B", "urn:b"));

            // Test dequeues the Create, leaving the constructor port empty for later calls.
            Assert.True(constructorPort.Test(out Create create));
            Assert.Equal(Contract.Identifier, create.Body.Contract);
            Assert.Equal("svc", create.Body.Service);
            // Partners keep the order in which they were passed.
            Assert.Equal(new[] { "A", "B" }, create.Body.PartnerList.ConvertAll(p => p.Name));
            Assert.Same(responsePort, create.ResponsePort);
        }

        [Fact]
        public void CreateServiceWithoutServicePassesNullService()
        {
            var constructorPort = new ConstructorPort();
            var responsePort = Contract.CreateService(constructorPort, new PartnerType("A", "urn:a"));

            Assert.True(constructorPort.Test(out Create create));
            Assert.Equal(Contract.Identifier, create.Body.Contract);
            Assert.Null(create.Body.Service);
            Assert.Equal("urn:a", Assert.Single(create.Body.PartnerList).Contract);
            Assert.Same(responsePort, create.ResponsePort);

            // Casting null to PartnerType[] picks the overload without a service; a null partner
            // array produces an empty PartnerList rather than an exception.
            Contract.CreateService(constructorPort, (PartnerType[])null);
            Assert.True(constructorPort.Test(out create));
            Assert.Empty(create.Body.PartnerList);
        }

        [Fact]
        public void CombinedOperationsPortRegistersAndCarriesMessages()
        {
            var port = new CombinedOperationsPort();

            var metadata = Assert.Single(port.Metadata);
            Assert.Same(port.Oak_POperations, metadata.Port);
            Assert.Equal(Contract.Identifier, metadata.Contract);
            Assert.Equal("Oak_POperations", metadata.Name);

            var query = new GetLedModeQuery();
            port.Oak_POperations.Post(query);
            // The message is taken out as the same instance that was posted, not as a copy.
            Assert.True(port.Oak_POperations.Test(out IDssSerializable taken));
            Assert.Same(query, taken);
        }
    }
}
