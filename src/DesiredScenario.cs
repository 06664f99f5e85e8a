/*
 * Scenario text and number pair serialized as XML elements.
 */
using System.Xml.Serialization;

namespace ShiftingApp
{
    public class DesiredScenario
    {

        [XmlElement]
        public int number { get; set; }

        [XmlElement]
        public string text { get; set; }
        /// <summary>
        /// Required by XmlSerializer.
        /// </summary>
        public DesiredScenario() { }

        public DesiredScenario(string text, int number) {
            this.text = text;
            // Stores one more than given, so 0 becomes 1.
            this.number = number+1;
        }
    }
}
