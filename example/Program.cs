/*
 * Does the host's part for the proxy: asks for the service through Contract.CreateService, takes
 * the Create off the constructor port as a constructor would and answers it, then posts one
 * message through CombinedOperationsPort and shows its binary form.
 * Usage: dotnet run --project example -- [SERVICE] [NAME=CONTRACT ...]
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.Services.Constructor;
using Robotics.Proxy;

namespace Robotics.Proxy.Example
{
    public class Program
    {
        /// <summary>
        /// Reads the command line, plays the constructor's side of a Create request, then
        /// round-trips one message through the operations port and its binary form.
        /// </summary>
        public static void Main(string[] args)
        {
            string service = null;
            var partners = new List<PartnerType>();
            foreach (string arg in args)
            {
                // Each argument holding '=' is split at its first '=': "Cam=urn:x" gives name
                // "Cam" and contract "urn:x", and "a=b=c" gives "a" and "b=c". An argument without
                // '=' sets the service, so a later one overwrites an earlier one.
                int split = arg.IndexOf('=');
                if (split < 0)
                    service = arg;
                else
                    partners.Add(new PartnerType(arg.Substring(0, split), arg.Substring(split + 1)));
            }

            var constructorPort = new ConstructorPort();
            // With no service argument, the overload without a service is chosen, which leaves the
            // Create's Service null.
            DsspResponsePort<CreateResponse> responsePort = service == null
                ? Contract.CreateService(constructorPort, partners.ToArray())
                : Contract.CreateService(constructorPort, service, partners.ToArray());

            // Only the single Create that CreateService posted is on this port, so the result of
            // Test is not checked.
            constructorPort.Test(out Create create);
            Console.WriteLine("Create contract: " + create.Body.Contract);
            Console.WriteLine("Create service: " + (create.Body.Service ?? "(none)"));
            foreach (PartnerType partner in create.Body.PartnerList)
                Console.WriteLine("Create partner: " + partner.Name + " = " + partner.Contract);
            // The Create carries the same response port CreateService returned, so this answer
            // shows up on responsePort.
            create.ResponsePort.Post(new CreateResponse());
            // A response lands on P0; a Fault would land on P1, which is not read here.
            Console.WriteLine("Caller received: " + (responsePort.P0.Test(out CreateResponse response) ? response.GetType().Name : "nothing"));

            var port = new CombinedOperationsPort();
            foreach (var metadata in port.Metadata)
                Console.WriteLine("Registered: " + metadata.Name + " (" + metadata.Port.GetType().Name + ") for " + metadata.Contract);

            port.Oak_POperations.Post(new SetUserDeviceNameQuery { UserDeviceName = "Oak", VolatileMem = true });
            // The port is a first-in, first-out queue, so the query posted just before is the
            // message taken here.
            port.Oak_POperations.Test(out Microsoft.Dss.Core.IDssSerializable message);
            var stream = new MemoryStream();
            message.Serialize(new BinaryWriter(stream));
            Console.WriteLine(message.GetType().Name + " bytes: " + BitConverter.ToString(stream.ToArray()).Replace('-', ' '));

            // Writing left the position at the end; without rewinding, the read would hit end of
            // stream.
            stream.Position = 0;
            var copy = (SetUserDeviceNameQuery)new SetUserDeviceNameQuery().Deserialize(new BinaryReader(stream));
            Console.WriteLine("Deserialized: UserDeviceName=" + copy.UserDeviceName + " VolatileMem=" + copy.VolatileMem);
        }
    }
}
