// Stand-in for the outside SerializationTools library: a Dictionary the XmlSerializer can carry.
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace SerializationTools {
    public class SerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>, IXmlSerializable {
        private static readonly XmlSerializer KeySerializer = new XmlSerializer(typeof(TKey));
        private static readonly XmlSerializer ValueSerializer = new XmlSerializer(typeof(TValue));

        public XmlSchema GetSchema() {
            return null;
        }

        public void ReadXml(XmlReader reader) {
            bool empty = reader.IsEmptyElement;
            reader.ReadStartElement();
            if (empty) {
                return;
            }
            while (reader.MoveToContent() == XmlNodeType.Element) {
                reader.ReadStartElement("item");
                TKey key = (TKey) KeySerializer.Deserialize(reader);
                this.Add(key, (TValue) ValueSerializer.Deserialize(reader));
                reader.ReadEndElement();
            }
            reader.ReadEndElement();
        }

        public void WriteXml(XmlWriter writer) {
            foreach (KeyValuePair<TKey, TValue> pair in this) {
                writer.WriteStartElement("item");
                KeySerializer.Serialize(writer, pair.Key);
                ValueSerializer.Serialize(writer, pair.Value);
                writer.WriteEndElement();
            }
        }
    }
}
