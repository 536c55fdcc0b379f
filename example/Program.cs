/*
 * Runs a WCF service and its client in one process. Main hosts Program at args[0] over
 * BasicHttpBinding and builds options from the KEY=VALUE arguments after args[1]. It then calls
 * its own endpoint through a ChannelFactory proxy with action args[1]. SendRequest prints the
 * action, caller and options, or rejects an unlisted action with a typed fault that Main catches
 * and prints. The host must be open before the call and is closed after the factory.
 */
using System;
using System.Net;
using System.ServiceModel;
using SerializationTools;
using Velneto.RISr2.Datastore.WebReference;
using r2ExternalActivationInterface.Contract;
using r2ExternalActivationInterface.Exceptions;
using r2ExternalActivationInterface.Utils;

namespace Example {
    /// <summary>Hosts itself at URL args[0] and sends it action args[1] with KEY=VALUE options.</summary>
    public class Program : IExternalActivation {
        public void SendRequest(DataSetContainer data, string action, SerializableDictionary<string, string> options, NetworkCredential credentials) {
            // Array.IndexOf gives -1 when no element equals the action, so matching is exact and
            // case-sensitive.
            if (Array.IndexOf(AvailableActions.GetAvailableCommandsAsArray(), action) < 0) {
                // The typed fault carries its detail back to the caller, where code 1 arrives as
                // e.Detail.Code.
                throw new FaultException<ExternalActivationException>(new ExternalActivationException("Unknown action " + action, 1));
            }
            Console.WriteLine("{0} from {1}", action, credentials.UserName);
            foreach (var option in options) {
                Console.WriteLine("{0}={1}", option.Key, option.Value);
            }
        }

        public static void Main(string[] args) {
            var host = new ServiceHost(typeof(Program));
            host.AddServiceEndpoint(typeof(IExternalActivation), new BasicHttpBinding(), args[0]);
            host.Open();
            var options = new SerializableDictionary<string, string>();
            for (int i = 2; i < args.Length; i++) {
                // A count of 2 keeps later '=' signs in the value: "A=b=c" gives key "A" and value
                // "b=c"; an argument with no '=' leaves pair[1] out of range.
                string[] pair = args[i].Split(new[] {'='}, 2);
                options.Add(pair[0], pair[1]);
            }
            var factory = new ChannelFactory<IExternalActivation>(new BasicHttpBinding(), args[0]);
            try {
                // The credential travels as an ordinary contract argument, which the service reads
                // as credentials.UserName.
                factory.CreateChannel().SendRequest(new DataSetContainer(), args[1], options, new NetworkCredential("user", "password"));
            } catch (FaultException<ExternalActivationException> e) {
                Console.WriteLine("Fault {0}: {1}", e.Detail.Code, e.Detail.Message);
            }
            factory.Close();
            host.Close();
        }
    }
}
