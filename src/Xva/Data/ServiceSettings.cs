/*
 * Holds the service smoothing factor and serializes it by hand to XML. WriteXml writes a localized
 * comment that states the allowed range and default, then a SmoothFactor element. ReadXml reads
 * the first child element's text back as a short. The constructor sets the default of 10, and
 * range checking happens in ServiceSettingsUtils rather than here.
 */
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using ZalnoVex.Language.Properties;

namespace ZalnoVex.Xva.Data
{
    public class ServiceSettings : IXmlSerializable
    {
        public ServiceSettings()
        {
            SmoothFactor = DEFAULT_SMOOTH_FACTOR;
        }

        public const short MIN_SMOOTH_FACTOR = 1;
        public const short MAX_SMOOTH_FACTOR = 50;
        public const short DEFAULT_SMOOTH_FACTOR = 10;

        [XmlElement]
        public short SmoothFactor { get; set; }

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            reader.MoveToContent();
            // Anything unreadable becomes 0, which falls below MIN_SMOOTH_FACTOR and so fails
            // validation.
            SmoothFactor = ReadShort(reader);
        }

        public void WriteXml(XmlWriter writer)
        {
            // The comment is written before the element, so on reading it precedes SmoothFactor.
            string comment = string.Format("\n\t\t{0}\n\t\t{1} {2} - {3}\n\t\t{4} {5}\n",
                            Resources.SMOOTH_FACTOR_DESCRIPTION, Resources.APPLICABLE_RANGE, MIN_SMOOTH_FACTOR, MAX_SMOOTH_FACTOR,
                            Resources.DEFAULT_VALUE, DEFAULT_SMOOTH_FACTOR);
            writer.WriteComment(comment);

            writer.WriteElementString("SmoothFactor", SmoothFactor.ToString());
        }

        private short ReadShort(XmlReader reader)
        {
            short Value = 0;
            // Steps off the wrapper element; IsStartElement then skips the comment and whitespace
            // before testing for the child element.
            reader.Read();
            if (!reader.IsEmptyElement && reader.IsStartElement())
            {
                // Moves to the text node, parses it, and moves on to the end tag; a failed parse
                // leaves Value at 0.
                reader.Read();
                short.TryParse(reader.Value, out Value);
                reader.Read();
                return Value;
            }
            return Value;
        }
    }
}
