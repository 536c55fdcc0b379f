/*
 * Defines a WCF service contract whose single operation takes a dataset container, action name,
 * string options and network credentials, serialized with XmlSerializer and faulting with
 * ExternalActivationException detail.
 */
using System.ServiceModel;
using System.Net;
using SerializationTools;
using Velneto.RISr2.Datastore.WebReference;
using r2ExternalActivationInterface.Exceptions;

namespace r2ExternalActivationInterface.Contract {
	[ServiceContract()]
    [XmlSerializerFormat(SupportFaults = true)]

	public interface IExternalActivation {

        [OperationContract]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(ExternalActivationException))]
        void SendRequest(DataSetContainer data, string action, SerializableDictionary<string, string> options, NetworkCredential credentials);
	}
}
