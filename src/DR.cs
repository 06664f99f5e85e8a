using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace ShiftingApp
{
    /// <summary>
    /// Represents a '<c>DR</c>' that is to be start with one or multiple <see cref="Diary"/>.
    /// </summary>
    [Serializable]
    public class DR
    {
        /// <summary>
        /// True if selected.
        /// </summary>
        public bool selected;
        /// <summary>
        /// True if deleted.
        /// </summary>
        [XmlElement]
        public bool deleted;

        /// <summary>
        /// The name  of the <c>DR</c> as prefix. Always ending with <c>DR</c>.
        /// </summary>
        [XmlAttribute]
        public string Name { get; set; }

        /// <summary>
        /// The displayed name of the <c>DR</c>.
        /// </summary>
        [XmlAttribute]
        public string DisplayedName { get; set; }

        /// <summary>
        /// The animation to go with the chosen icon.
        /// </summary>
        [XmlAttribute]
        public Animation SelectedAnimation { get; set; }

        /// <summary>
        /// Displayed <see cref="Icon"/>.
        /// </summary>
        [XmlAttribute]
        public Icon DisplayedIcon { get; set; }

        /// <summary>
        /// The script of the <see cref="Diary"/>.
        /// </summary>
        [XmlAttribute]
        public string Script { get; set; }

        /// <summary>
        /// The specific Id.
        /// </summary>
        [XmlAttribute]
        public int Id { get; set;}

        /// <summary>
        /// <see cref="Icon"/>'s.
        /// </summary>
        public enum Icon { Snake, Wings, Hammer, ShiftingSymbol}

        /// <summary>
        /// <see cref="Animation"/>'s
        /// </summary>
        public enum Animation { AcceptanceLetter, MilleniumFalcon, MysticFalls, ShiftingSymbol, ThorsHammer}

        /// <summary>
        /// A list of all <see cref="Diary"/> entries.
        /// </summary>
        [XmlElement]
        public List<Diary> diarys { get; set; }

        /// <summary>
        /// A list of used <see cref="Character"/>.
        /// </summary>
        [XmlIgnore]
        public List<Character> characters { get; set; }

        /// <summary>
        /// A %List of <see cref="DesiredScenario"/> that can be sent.
        /// </summary>
        [XmlElement]
        public List<DesiredScenario> desiredScenarios { get; set; }
        /// <summary>
        /// An empty constructor for the XML serializer. The characters list is not saved, so it
        /// starts empty here.
        /// </summary>
        public DR() { characters = new List<Character>(); }

        /// <summary>
        /// Create the <c>DR</c> with a specific constructor.
        /// </summary>
        /// <param name="name">The old %name of the <c>DR</c> with a 'DR' as postfix (taken from the users dream).</param>
        /// <param name="animation">The <see cref="Animation"/> (taken from the users dream).</param>
        /// <param name="displayed">The displayed name of the <c>DR</c>, preferably without a 'DR' as postfix.</param>
        /// <param name="icon">The <see cref="Icon"/> (taken from the users dream).</param>
        public DR(string name, Animation animation, string displayed, Icon icon)
        {
            // The id is one past the current count of DataContainer.DRs, so with three entries the
            // new DR gets 4. It is taken at construction time, so the count must not change
            // between building and adding a DR, and ids are unique only while no DR is ever taken
            // out of the list.
            Id = DataContainer.DRs.Count() + 1;
            Name = name;
            SelectedAnimation = animation;
            DisplayedName = displayed;
            DisplayedIcon = icon;
            // Every list starts empty rather than null, so callers can add entries at once.
            diarys = new List<Diary>();
            characters = new List<Character>();
            desiredScenarios = new List<DesiredScenario>();
        }

        /// <summary>
        /// Creates the <c>DR</c> with a specific constructor and an id
        /// </summary>
        /// <param name="id">Specific id</param>
        /// <param name="name">The old name of the <c>DR</c> with a 'DR as postfix (taken from the users dream)</param>
        /// <param name="animation">The <see cref="Animation"/> (taken from the users dream).</param>
        /// <param name="displayed">The displayed name of the <c>DR</c>, preferably without a 'DR' as postfix.</param>
        /// <param name="icon">The <see cref="Icon"/> (taken from the users dream).</param>
        public DR(int id, string name, Animation animation, string displayed, Icon icon)
        {
            // The caller chooses the id here, and nothing checks that it is unique among the other
            // DRs.
            Id = id;
            Name = name;
            SelectedAnimation = animation;
            DisplayedName = displayed;
            DisplayedIcon = icon;
            diarys = new List<Diary>();
            // The characters list is marked XmlIgnore, so it is never saved.
            characters = new List<Character>();
            desiredScenarios = new List<DesiredScenario>();
        }

        /// <summary>
        /// Returns the image path to the specific <see cref="Icon"/>.
        /// </summary>
        /// <param name="icon">Selected <see cref="Icon"/>.</param>
        /// <returns>The image path to the icon as string.</returns>
        public static string GetImagePathToIcon(Icon icon)
        {
            // Each icon maps to an image resource name without a file extension. Any value outside
            // the enum falls back to the shifting icon.
            switch (icon)
            {
                case Icon.Snake:
                    return "Slytherin_icon";
                case Icon.Wings:
                    return "Jedi_icon";
                case Icon.Hammer:
                    return "ThorsHammer_icon";
                case Icon.ShiftingSymbol:
                    return "Shifting_icon";
                default:
                    return "Shifting_icon";
            }
        }

        /// <summary>
        /// Returns the right <see cref="Icon"/> to the string.
        /// </summary>
        /// <param name="s">Selected <see cref="Icon"/> as <c>string</c></param>
        /// <returns>The <see cref="Icon"/>.</returns>
        public static Icon GetIconToText(string s)
        {
            // The match is exact and case-sensitive against the enum member names, so "snake" or
            // "Snake " returns ShiftingSymbol. Null and unknown text do the same, so a typo is
            // never reported.
            switch (s)
            {
                case "Snake":
                    return Icon.Snake;
                case "Wings":
                    return Icon.Wings;
                case "Hammer":
                    return Icon.Hammer;
                case "ShiftingSymbol":
                    return Icon.ShiftingSymbol;
                default:
                    return Icon.ShiftingSymbol;
            }
        }

        /// <summary>
        /// Returns the <see cref="Animation"/> for the <see cref="Name"/>.
        /// </summary>
        /// <param name="s"><see cref="Name"/> of the <c>DR</c></param>
        /// <returns>The right <see cref="Animation"/>.</returns>
        public static Animation GetAnimationToText(string s)
        {
            // The input must be spelled exactly like an Animation member, including
            // "MilleniumFalcon". Any other text, null, or a different case gives ShiftingSymbol.
            switch (s)
            {
                case "AcceptanceLetter":
                    return Animation.AcceptanceLetter;
                case "MilleniumFalcon":
                    return Animation.MilleniumFalcon;
                case "MysticFalls":
                    return Animation.MysticFalls;
                case "ShiftingSymbol":
                    return Animation.ShiftingSymbol;
                case "ThorsHammer":
                    return Animation.ThorsHammer;
                // Because this fallback equals a real member, the caller cannot tell a failed
                // lookup from an actual "ShiftingSymbol" input.
                default:
                    return Animation.ShiftingSymbol;
            }
        }
    }
}
