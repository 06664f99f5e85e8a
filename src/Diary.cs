/*
 * Holds a diary entry's title and text for XmlSerializer, which builds instances through the
 * parameterless constructor.
 */
using System.Xml.Serialization;

namespace ShiftingApp
{
    public class Diary
    {
        [XmlElement ()]
        public string Title { get; set; } = null;
        [XmlElement ()]
        public string Text { get; set; } = null;

        public Diary ()
        {

        }

        /// <summary>
        /// Leaves Text null until it is assigned.
        /// </summary>
        public Diary (string title)
        {
            Title = title;
        }


    }
}
