// Stand-in for the outside SerializationTools library: a Dictionary the XmlSerializer can carry.
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace SerializationTools {
    public class SerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>, IXmlSerializable {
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
                TKey key = (TKey) new XmlSerializer(typeof(TKey)).Deserialize(reader);
                this.Add(key, (TValue) new XmlSerializer(typeof(TValue)).Deserialize(reader));
                reader.ReadEndElement();
            }
            reader.ReadEndElement();
        }

        public void WriteXml(XmlWriter writer) {
            foreach (KeyValuePair<TKey, TValue> pair in this) {
                writer.WriteStartElement("item");
                new XmlSerializer(typeof(TKey)).Serialize(writer, pair.Key);
                new XmlSerializer(typeof(TValue)).Serialize(writer, pair.Value);
                writer.WriteEndElement();
            }
        }
    }
}
